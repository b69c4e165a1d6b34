/*
 * Scene-persistent singleton that routes card creation and sprite lookup to one of two style
 * components. Style code 2 selects PokerCardStyleA and 1 selects PokerCardStyleB. A forceStyle of
 * 0 defers to the current style, which is saved in PlayerPrefs whenever it is set and reloaded in
 * Start.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor
{
	public class PokerCardFactory : MonoBehaviour
	{
		private static PokerCardFactory m_Instance;

		public PokerCardStyleA styleA;
		public PokerCardStyleB styleB;

		private string pokerStyleToggleKey = "pokerStyleToggleKey";

		/// <summary>
		/// The serialized default of 1 (style B) applies until Start reads a saved value.
		/// </summary>
		[SerializeField]
		private int _currPokerStyle = 1;
		public int currPokerStyle {
			get {
				return _currPokerStyle;
			}
			set {
				_currPokerStyle = value;
				PlayerPrefs.SetInt (pokerStyleToggleKey, value);
			}
		}

		public static PokerCardFactory instance {
			get {
				return m_Instance;
			}
		}

		void Awake ()
		{
			DontDestroyOnLoad (gameObject);
			// The static instance is overwritten by whichever factory woke last.
			m_Instance = this;
		}

		void Start ()
		{
			if (PlayerPrefs.HasKey (pokerStyleToggleKey)) {
				_currPokerStyle = PlayerPrefs.GetInt (pokerStyleToggleKey);
			}

		}

		public GameObject CreatePokerCard (Transform transform, int forceStyle = 0)
		{
			if (forceStyle == 2) {
				return styleA.CreatePokerCard (transform);
			} else if (forceStyle == 1) {
				return styleB.CreatePokerCard (transform);
			}
			// Any current style other than 1 or 2 falls back to style A.
			if (_currPokerStyle == 2) {
				return styleA.CreatePokerCard (transform);
			} else if (_currPokerStyle == 1) {
				return styleB.CreatePokerCard (transform);
			} else {
				return styleA.CreatePokerCard (transform);
			}
		}

		public Sprite[] GetSprites (MiniGameProtoTexas.PokerType aNum, MiniGameProtoTexas.PokerColor aSuit, int forceStyle = 0)
		{
			if (forceStyle == 2) {
				return styleA.GetSprite (aNum, aSuit);
			} else if (forceStyle == 1) {
				return styleB.GetSprite (aNum, aSuit);
			}
			if (_currPokerStyle == 2) {
				return styleA.GetSprite (aNum, aSuit);
			} else if (_currPokerStyle == 1) {
				return styleB.GetSprite (aNum, aSuit);
			} else {
				return styleA.GetSprite (aNum, aSuit);
			}
		}
	}
}
