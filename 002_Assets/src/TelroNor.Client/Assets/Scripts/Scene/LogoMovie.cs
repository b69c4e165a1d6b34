/*
 * Plays a full-screen movie when the scene starts and logs when it counts as finished. PlayMovie
 * stores 1 under the hadPlay preference, waits for the end of the frame and sets isMoviePlaying,
 * which the next Update clears through Stop.
 */
using UnityEngine;
using System.Collections;
using IxlaRio;

public class LogoMovie : MonoBehaviour {

	private bool isMoviePlaying = false;
	
	// Use this for initialization
	void Start () {
		StartCoroutine (PlayMovie ("loginMovie.mp4"));
	}

	IEnumerator PlayMovie(string videoName)
	{
		TKLog.Debug("Movie is playing " + videoName);
		int hadPlay = 0;
		if (hadPlay == 0) {
			Handheld.PlayFullScreenMovie(videoName, Color.black, FullScreenMovieControlMode.CancelOnInput);
		} 
		hadPlay = 1;
		PlayerPrefs.SetInt("hadPlay" , hadPlay);
		yield return new WaitForEndOfFrame();
		isMoviePlaying = true;
		
	}
	
	void Stop()
	{
		isMoviePlaying = false;
		TKLog.Debug("Movie is stop");
	}
	
	// Update is called once per frame
	void Update () {
	
		if(isMoviePlaying)
		{
			Stop();
		}
	} 
}
