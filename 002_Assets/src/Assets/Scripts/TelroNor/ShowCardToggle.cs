/*
 * A Toggle that, once switched on, sends a request to show the player's private cards when the
 * round is over and pots exist, then resets and hides itself.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor
{
    public class ShowCardToggle : UnityEngine.UI.Toggle
    {
        // Use this for initializations
        void Start()
        {
            // Always starts off, whatever state the prefab was saved with.
            this.isOn = false;

        }

        // Update is called once per frame
        void Update()
        {
            // Checked every frame, so a toggle switched on mid-round waits until the round ends
            // with at least one pot.
            if (!TableModel.instance.isRoundGoing && TableModel.instance.vecPots.Count > 0 && this.isOn)
            {
                // After the request the toggle resets to off and hides, so the request is sent
                // only once.
                TableModel.instance.RequestShowPrivateCards(0);
                this.isOn = false;
                this.gameObject.SetActive(false);

            }
        }
    }
}
