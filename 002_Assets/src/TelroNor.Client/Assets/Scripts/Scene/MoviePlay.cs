/*
 * Decides at startup whether to play the intro movie before the login screen. Only on mobile, and
 * while the telronorMoviePlayed preference is still 0, does it hide the login scene, start the
 * movie and set the mark to 1. Either way ShowCanvas reactivates the login scene and calls
 * autoLogin.
 */
using UnityEngine;
using System.Collections;
using IxlaRio;

namespace TelroNor
{
	public class MoviePlay : MonoBehaviour {
		#region xml object
		public LoginScene loginScene;
		
		#endregion
		
	
		public static string MoviePlayMark = "telronorMoviePlayed";
		
		void Start () {
			if(PlayerPrefs.GetInt(MoviePlayMark) == 0 && TKUtils.IsMobilePlatform())  //播裂先让登陆模块不显示
			{
				loginScene.gameObject.SetActive(false);
				StartCoroutine(PlayMovie());
				ShowCanvas();
				PlayerPrefs.SetInt(MoviePlayMark, 1);
			}
			else 
			{
				ShowCanvas();
			}

			//动画没有播放过。播放动画.
		}
		
		IEnumerator PlayMovie()
		{
			TKLog.Debug("play start movie~!");

			Handheld.PlayFullScreenMovie("telronor_login.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			yield return new WaitForEndOfFrame();


		}

		void ShowCanvas()
		{
			loginScene.gameObject.SetActive(true);
			loginScene.autoLogin();
		}
		
	}
}
