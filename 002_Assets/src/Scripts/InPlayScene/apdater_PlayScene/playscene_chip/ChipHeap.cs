/*
 * Flies a heap of chips to a target one at a time and then destroys the heap. The coroutine walks
 * chips from index 4 down to 0 and starts each one 0.1 seconds after the previous. Only chip 0
 * carries a completion callback, which clears the heap and then calls the caller's callback.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using IxlaRio;
namespace TelroNor {
  public class ChipHeap : MonoBehaviour {
    public Chip[] chips;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }


    public void TweenToParent(Transform trans, float time, TKCallback.FunVoid fCallback = null) {
      StartCoroutine(FlyChip(trans, time, fCallback));
    }

    IEnumerator FlyChip(Transform trans, float time, TKCallback.FunVoid fCallback = null) {
      // The fixed range means chips must hold at least five entries.
      for (int i = 4; i >= 0; i--) {
        if (chips != null) {
          var chip = chips[i];
          if (i == 0) {
            chip.TweenToParent(trans, time, () => {
              this.ClearChip();
              if (fCallback != null)
                fCallback();
            });
          } else {
            chip.TweenToParent(trans, time);
          }
        }

        // With this stagger, chip 0 starts 0.4 seconds after chip 4.
        yield return new WaitForSeconds(0.1f);
      }

    }

    public void ClearChip() {
      for (var i = 0; i < chips.Length; i++) {
        Destroy(chips[i].gameObject);
      }
      chips = null;
      // Destroys the heap object itself, along with each chip above.
      Destroy(this.gameObject);
    }
  }
}
