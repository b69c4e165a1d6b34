/*
 * Animates a status text by appending one, two, then three dots, changing every 0.2 s and looping;
 * setTips replaces the base text and restarts at one dot.
 */
using UnityEngine;

public class LoginTips : MonoBehaviour {
	private UnityEngine.UI.Text text;
	private string desces;
	private int index;
	string[] dot = { ".", "..", "..." };
	//0.2秒
	private float waitForStartTime;
	public void setTips(string tips)
	{
		desces = tips;
		index = 0;
	}
	void Start () {
		text = GetComponent<UnityEngine.UI.Text>();

	}
	
	//Update is called once per frame
	void Update () {

		waitForStartTime += Time.deltaTime;
		if (waitForStartTime > 0.2f) {
			//重置为0秒
			waitForStartTime = 0f;
			if (index >= dot.Length) {
				index = 0;
			}
			text.text = desces + dot [index];
			index++;
		}
	}
}
