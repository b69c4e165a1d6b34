/*
 * Static device helpers: one reads battery charge from a Linux sysfs file, returning half charge
 * if the read or parse fails; the other shows or hides the Android status bar through a Java
 * class.
 */
using UnityEngine;
using System.IO;       // For file IO.

namespace IxlaRio
{
	public class SystemCommon
	{
		public SystemCommon()
		{
		}


		//
		// Return battery level as fraction of maximum, 0..1
		//
		static public float getBatteryLevel()
		{
			float	fLevel = 0.5f;

			try {
				string	sPerc = File.ReadAllText("/sys/class/power_supply/battery/capacity");
				// A file holding "87\n" parses to 87 and yields 0.87.
				fLevel = ((float)int.Parse(sPerc))/100.0f;
			}

			catch (System.Exception e) {
				Debug.Log("Failed to read battery power; " + e.Message);
			}

			return fLevel;
		}


		static public void setStatusBar(bool bShow){
			// On other platforms this does nothing.
			if (Application.platform == RuntimePlatform.Android) {
				AndroidJavaClass jo = new AndroidJavaClass("com.tencent.androidsysutils.StatusBarManagerAndroid");
				jo.CallStatic("setStatusBar", bShow);
			}
		}
	}
}
