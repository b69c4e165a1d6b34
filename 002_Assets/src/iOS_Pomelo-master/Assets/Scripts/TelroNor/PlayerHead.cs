/*
 * Draws a turn timer around a player's head icon. startCountDown records a start timestamp, Update
 * turns elapsed time into the fraction remaining, and SetThinking draws that fraction as a ring
 * fill that shifts from green through yellow to red while a marker travels around the head's
 * outline. Pause and resume shift the start time by the paused span, and stopCountDown clears the
 * timer state. When time runs out the callback fires once, and past half time an optional sound
 * and vibration play once.
 */
using UnityEngine;
using System;
using IxlaRio;
using UnityEngine.UI;

namespace TelroNor
{
	public class PlayerHead : MonoBehaviour
	{
		public GameObject countDown;
		public HeadIcon headIcon;
		public GameObject mBgImage;

		/// <summary>
		/// Green, yellow and red stops for the ring colour.
		/// </summary>
		private Color32[] colors = new Color32[]{
			new Color32(31, 255, 110, 255),
			new Color32(255, 221, 31, 255),
			new Color32(255, 61, 35, 255)
		};
		public int count_second = 12;

		private float orangeColorValue = 0.5f;
		private float redColorValue = 0.2f;

		private float mCountSecend = 1f;
		private long mBegingTime = 0;
		private TKCallback.FunVoid mFCallback = null;
		private bool mIsPlayHalfSound = false;
		

		private long m_paseTime = 0;
		private bool m_bPause = false;

		void Start ()
		{
		}

		private void SetThinking(float percent) {
			countDown.SetActive (true);
			mBgImage.SetActive (true);

			Image image = countDown.GetComponent<Image> ();
			image.fillAmount =  percent;
			// From 1 to 0.5 the colour blends green to yellow and then yellow to red, reaching
			// full red at 0.25 because Lerp clamps t; below 0.2 it is set red directly.
			if (percent >= orangeColorValue) {
				image.color = Color32.Lerp (colors[0], colors[1], (1 - percent) / 0.5f);
			} else if (percent >= redColorValue) {
				image.color = Color32.Lerp (colors[1], colors[2], (0.5f - percent) / 0.25f);
			} else {
				image.color = colors[2];
			}


			// Each eighth of percent moves the marker 53 units across and each quarter 140 units
			// vertically, tracing the outline clockwise from top centre: 1 gives (0, 76), 0.875
			// gives (53, 69), 0.5 gives (0, -76) and 0 returns to (0, 76).
			if (percent >= 0.875) {
				float x = 424 * (1 - percent);
				float y;
				if (x > 46) {
					y = 76 - (x - 46);
				} else {
					y = 76;
				}
				mBgImage.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(x, y, 0);
			} else if (percent >= 0.625) {
				mBgImage.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(53, (float)(70 - 560 * (0.875 - percent)), 0);
			} else if (percent >= 0.375) {
				float x = (float)(53 - 424 * (0.625 - percent));
				float y = -76;
				if (x > 46) {
					y = -76 + (x - 46);
				} else if (x < -46) {
					y = -76 - (x + 46);
				}
				mBgImage.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(x, y, 0);
			} else if (percent >= 0.125) {
				mBgImage.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(-53, (float)(-70 + (0.375 - percent) * 560), 0);
			} else {
				float x= (float)(-53 + 424 * (0.125 - percent));
				float y;
				if (x < - 46) {
					y = 70 + (x + 53);
				} else {
					y = 76;
				}
				mBgImage.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(x, y, 0);
			}

		}


		public void UpdateHeadUrl(string headUrl)
		{
			headIcon.UpdateHeadUrl(headUrl);
		}

		public void startCountDown(float countSecond, TKCallback.FunVoid fCallback, bool bPlayHalfSound) {
			m_paseTime = 0;
			m_bPause = false;
			mBegingTime = TKUtils.GetTimestamp (DateTime.Now);
			mCountSecend = countSecond;
			mFCallback = fCallback;
			mIsPlayHalfSound = bPlayHalfSound;

			// The marker shrinks from 3.5 to 1 times its size over half a second when the timer
			// starts.
			iTween.ValueTo(
					gameObject, 
					iTween.Hash (
					"from", 3.5f, 
					"to", 1.0f, 
					"time", 0.5f, 
					"easetype", iTween.EaseType.linear,
					"onupdate", TKCallback.CreateAction((object x)=>{
						float scaleP = (float)x;
						mBgImage.GetComponent<RectTransform>().localScale = new Vector3(scaleP, scaleP, scaleP);
					}
					)
					)
					);
		}

		public void pauseCountDown() {
			// Only a running timer can be paused.
			if (mBegingTime > 0) {
				m_bPause = true;
				m_paseTime = TKUtils.GetTimestamp (DateTime.Now);
			}
		}
		public void resumeCountDown() {
			if (mBegingTime > 0 && m_paseTime > 0) {
				m_bPause = false;
				long tcurrent = TKUtils.GetTimestamp (DateTime.Now);
				// Moving the start later by the paused span keeps the elapsed fraction where it
				// stopped.
				mBegingTime += (tcurrent - m_paseTime);
			}
		}

		public void stopCountDown() {
			mBegingTime = 0;
			countDown.SetActive (false);
			mBgImage.SetActive (false);
			countDown.GetComponent<Image>().fillAmount = 1.0f;
			mFCallback = null;
			mIsPlayHalfSound = false;
			m_paseTime = 0;
			m_bPause = false;
		}

		void Update ()
		{
			if (mBegingTime > 0 && !m_bPause) {
				long tCurrent = TKUtils.GetTimestamp (DateTime.Now);
				// The arithmetic treats timestamps as milliseconds: with countSecond 12, 6000 ms
				// elapsed gives f 0.5.
				float f = ((tCurrent - mBegingTime) * 1.0f) / (1000 * mCountSecend);
				if (f > 1) {
					f = 1;
					// Zeroing the start time stops later frames from counting, so the callback
					// runs once.
					mBegingTime = 0;
					if (mFCallback != null) {
						mFCallback ();
					}
				}
					else if (f > 0.5 && mIsPlayHalfSound) {
						PlayScene.instance.PlaySound ("half_time");
						mIsPlayHalfSound = false;
						Handheld.Vibrate ();
					}
					SetThinking (1 - f);
		

			}
		}
	}
}
