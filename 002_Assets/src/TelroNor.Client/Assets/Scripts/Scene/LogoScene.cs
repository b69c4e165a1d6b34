/*
 * Records the canvas size into AppConfig and then loads the login scene. The coroutine runs to its
 * first wait inside StartCoroutine, so the size is stored before the short wait ends and the scene
 * changes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using IxlaRio;

namespace TelroNor
{
	public class LogoScene : MonoBehaviour {

		// Use this for initialization
		void Start () {			
			StartCoroutine(GoToLoginScene());
			
			var go = UIUtils.GetCanvas();
			RectTransform t = go.GetComponent<RectTransform>();
			AppConfig.screenWidth = (int)t.sizeDelta.x;
			AppConfig.screenHeight = (int)t.sizeDelta.y;
		}

		IEnumerator GoToLoginScene()
		{
			yield return new WaitForSeconds(0.001f);
			
			SceneManager.instance.GotoScene("LoginScene_ugui");
			
			TKLog.Debug("entern loginScene!");
		}
		
		// Update is called once per frame
		void Update () {
			   
		}
	} 
}
