/*
 * Holds the chip prefab and chip sprites for the scene. They are reached through a static instance
 * that is set in Awake and cleared in OnDestroy.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor {
  public class ChipSprites : MonoBehaviour {
    public GameObject chipPrefab;
    public static ChipSprites instance = null;

    public Sprite[] chipSprites;

    public Sprite GetSprite(long money) {
      // Every amount maps to the first sprite.
      return chipSprites[0];
    }

    void Awake() {
      instance = this;
    }
    
    // Update is called once per frame
    void Update () {
    
    }

    void OnDestroy() {
      instance = null;
    }
  }
}
