/*
 * Renders one playing card in a UI card view. A card number or a suit/type pair becomes sprites
 * from PokerCardFactory, tinted by suit, while Cover and Uncover switch between the back images
 * and the face images. PlayShowCard only raises a flag, and Update plays the animation on the next
 * frame, after Start has cached the Animator. The static helpers convert between text codes,
 * numbers 0–51 and the suit/type enums, all using the layout number = rank slot × 4 + suit.
 */
using UnityEngine;
using UnityEngine.UI;
using IxlaRio;

namespace TelroNor
{
	public class PokerCard : MonoBehaviour
	{

		public Image frontFace;
		public Image backFace;
		public Image backFaceSmall;
		public Image number;
		public Image suitSmall;
		public Image shade;

		private Animator m_animator;
		/// <summary>
		/// Set by PlayShowCard and cleared by Update once the animation has been started.
		/// </summary>
		private bool needPlay = false;
		private bool m_interactable = false;
		private float m_alpha = 1;
			
		void Start ()
		{
			m_animator = GetComponent<Animator> ();
		}

		void Update ()
		{
			// Deferring to Update means a call made right after instantiation, before Start has
			// run, still finds m_animator assigned.
			if (needPlay) {
				m_animator.Play ("CoverPokerCard");
				needPlay = false;
			}
		}

		/// <summary>
		/// Maps a text code, suit letter then rank, to (rank - 2) × 4 + suit; for example "HA"
		/// gives (14-2)*4+2 = 50 and "D10" gives (10-2)*4+3 = 35. An unrecognised suit letter
		/// leaves suit 0.
		/// </summary>
		public static int toCardCode(string code) {
			int type = 0;
			int value = 0;
			switch(code[0]) {
			case 'S':
			case 's':
				type = 0;
				break;
			case 'C':
			case 'c':
				type = 1;
				break;
			case 'H':
			case 'h':
				type = 2;
				break;
			case 'D':
			case 'd':
				type = 3;
				break;
			}
			switch(code[1]) {
			case 'A':
				value = 14;
				break;
			case 'K':
				value = 13;
				break;
			case 'Q':
				value = 12;
				break;
			case 'J':
				value = 11;
				break;
			default:
				// Only two-character codes parse the digit; any longer code with a non-face rank
				// is taken as ten.
				if (code.Length < 3) {
					value = int.Parse(code[1].ToString());
				} else {
					value = 10;
				}
				break;
			}
			return (value-2)*4 + type;
		}

		public static bool NumToTypeColor(short pNum, out MiniGameProtoTexas.PokerType pType, out MiniGameProtoTexas.PokerColor pColor)
		{
			// For example 50 gives suit 50 % 4 = 2 and type 48, the number with its suit part
			// removed.
			if (pNum >=0 && pNum <=51) {
				int mod = pNum % 4;
				pColor = (MiniGameProtoTexas.PokerColor)mod; 
				pType = (MiniGameProtoTexas.PokerType)(pNum - mod);
				return true;
			}
			// Out-of-range numbers report false and yield POKER_A of SPADE.
			pType = MiniGameProtoTexas.PokerType.POKER_A;
			pColor = MiniGameProtoTexas.PokerColor.SPADE;
			return false;
		}

		public void SetCard(short nCardNum, int forceStyle = 0)
		{
			MiniGameProtoTexas.PokerType pokerType;
			MiniGameProtoTexas.PokerColor pokerColor;
			// The result is not checked, so a number outside 0–51 is drawn as those defaults.
			NumToTypeColor (nCardNum, out pokerType, out pokerColor);
			SetCard (pokerType, pokerColor, forceStyle);
		}

		public void SetShadeShow(bool bShow) {
			shade.gameObject.SetActive(bShow);
		}

		public virtual void SetCard (MiniGameProtoTexas.PokerType aNum, MiniGameProtoTexas.PokerColor aSuit, int forceStyle = 0)
		{
			// Slot 0 is the rank sprite and slot 1 the small suit; forceStyle picks the sprite set
			// as in PokerCardFactory.GetSprites.
			Sprite[] num = PokerCardFactory.instance.GetSprites (aNum, aSuit, forceStyle);
			number.sprite = num [0];
			suitSmall.sprite = num [1];
			// Hearts are red, diamonds blue, clubs green and anything else black.
			if (aSuit == MiniGameProtoTexas.PokerColor.HEART) {
				number.color = new Color (202.0f / 255, 4.0f / 255, 26.0f / 255);
			} else if (aSuit == MiniGameProtoTexas.PokerColor.DIAMOND) {
				number.color = new Color (11.0f / 255, 87.0f / 255, 219.0f / 255);
			} else if (aSuit == MiniGameProtoTexas.PokerColor.CLUB) {
				number.color = new Color (16.0f / 255, 128.0f / 255, 0.0f);
			} else {
				number.color = Color.black;
			}
		}

		public virtual float alpha {
			get {
				return m_alpha;
			}
			set {
				// Every image is set to white with this alpha, which replaces the suit tint that
				// SetCard put on the number.
				m_alpha = Mathf.Clamp (value, 0, 1.0f);
				frontFace.color = new Color (1.0f, 1.0f, 1.0f, m_alpha);
				number.color = new Color (1.0f, 1.0f, 1.0f, m_alpha);
				suitSmall.color = new Color (1.0f, 1.0f, 1.0f, m_alpha);
				shade.color = new Color (1.0f, 1.0f, 1.0f, m_alpha);
			}
		}


		public void TweenToParent(Transform trans, float time, TKCallback.FunVoid fCallback = null, bool autoDestroy = true) {
			// Reparenting first makes the tween target, local zero, the new parent's origin.
			gameObject.transform.SetParent (trans);
			iTween.MoveTo (gameObject, iTween.Hash (
				"position", Vector3.zero,
				"islocal", true,
				"time", time,
				"easetype", iTween.EaseType.easeOutCubic,
				"oncomplete", TKCallback.CreateAction(()=>{
					// With the default autoDestroy the card is destroyed before the callback runs.
					if (autoDestroy) {
						GameObject.Destroy(gameObject);
					}
					if(fCallback != null){
					fCallback();
				}
				})
				));
		}
			
		public virtual void Uncover ()
		{
			backFace.gameObject.SetActive (false);
			backFaceSmall.gameObject.SetActive (false);
			frontFace.gameObject.SetActive (true);
			number.gameObject.SetActive (true);
			suitSmall.gameObject.SetActive (true);
		}

		/// <summary>
		/// The parameter chooses which back image is shown: the small one when true, the full one
		/// otherwise.
		/// </summary>
		public virtual void Cover (bool bShowSmallBackFace = false)
		{
			backFace.gameObject.SetActive (!bShowSmallBackFace);
			backFaceSmall.gameObject.SetActive (bShowSmallBackFace);
			frontFace.gameObject.SetActive (false);
			number.gameObject.SetActive (false);
			suitSmall.gameObject.SetActive (false);
		}

		public void onAniCoverEnd ()
		{
		}
			
		public void PlayShowCard ()
		{
			needPlay = true;
		}



		public bool interactable {
			get {
				return m_interactable;
			}
			set {
				m_interactable = value;
			}
		}


	}
}
