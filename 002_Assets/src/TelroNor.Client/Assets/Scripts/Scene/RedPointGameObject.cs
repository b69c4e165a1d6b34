/*
 * The text property passes straight through to mText, which must be assigned before either
 * accessor is used.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
	// 红点：显示未读数
	public class RedPointGameObject : MonoBehaviour
	{
		public Text mText;

		public string text
		{
			get
			{
				return mText.text;
			}
			set
			{
				mText.text = value;
			}
		}
	}
}
