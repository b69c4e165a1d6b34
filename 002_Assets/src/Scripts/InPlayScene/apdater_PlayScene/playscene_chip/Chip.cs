/*
 * A single chip image with an alpha that can be tweened. CreateChip instantiates the prefab held
 * by the ChipSprites singleton and returns null when no ChipSprites exists. SetMoney picks the
 * chip's sprite. TweenToParent reparents the chip, then fades it and moves it to the new parent's
 * local origin over the same duration, and calls the callback when the move finishes.
 */
using UnityEngine;
using UnityEngine.UI;
using IxlaRio;

namespace TelroNor {
  public class Chip : MonoBehaviour {
    public float alpha {
      get {
        return m_alpha;
      }
      set {
        // Clamping keeps alpha in 0..1, so 1.5 becomes 1. Only the alpha channel of the Image
        // colour changes.
        m_alpha = Mathf.Clamp(value, 0, 1);
        var image = gameObject.GetComponent<Image>();
        image.color = new Color(image.color.r, image.color.g, image.color.b, m_alpha
        );
      }
    }

    float m_alpha = 1;

    static public GameObject CreateChip() {
      if (ChipSprites.instance == null) {
        return null;
      }

      var chipPrefab = ChipSprites.instance.chipPrefab;
      var chipGO = Instantiate(chipPrefab, new Vector3(0, 0, 0),
        Quaternion.identity) as GameObject;

      return chipGO;
    }

    public void SetMoney(long money) {
      var sprite = ChipSprites.instance.GetSprite(money);
      gameObject.GetComponent<Image>().sprite = sprite;
    }

    public void TweenToParent(Transform trans, float time, TKCallback.FunVoid fCallback = null) {
      // SetParent keeps the world position by default, so the move below animates from where the
      // chip was to the parent's origin.
      gameObject.transform.SetParent(trans);
      // The fade ends at 0.2, so the chip stays faintly visible when it arrives.
      iTween.ValueTo(this.gameObject, iTween.Hash(
        "from", 1f,
        "to", 0.2f,
        "time", time,
        "easetype", iTween.EaseType.easeOutQuad,
        "onupdate", TKCallback.CreateAction(x => {
          this.alpha = (float)x;
        })
        ));
      iTween.MoveTo(this.gameObject, iTween.Hash(
        "position", Vector3.zero,
        "islocal", true,
        "time", time,
        "easetype", iTween.EaseType.easeOutQuad,
        "oncomplete", TKCallback.CreateAction(fCallback)
        ));
    }

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

  }
}
