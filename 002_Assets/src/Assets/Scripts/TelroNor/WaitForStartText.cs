/*
 * Picks a random line from desces when it starts and again every three seconds while the table
 * waits to start.
 */
using UnityEngine;
using IxlaRio;
using System;

namespace TelroNor
{
    public class WaitForStartText : MonoBehaviour
    {


        private UnityEngine.UI.Text text;

        /// <summary>
        /// Needs at least one entry. The integer Random.Range excludes its upper bound, so the
        /// index is always 0 to Length−1.
        /// </summary>
        public string[] desces;
        private float waitForStartTime = 0;
        // Use this for initializations
        void Start()
        {
            text = this.GetComponent<UnityEngine.UI.Text>();
            text.text = desces[Mathf.RoundToInt(UnityEngine.Random.Range(0, desces.Length))];
        }

        // Update is called once per frame
        void Update()
        {
            waitForStartTime += Time.deltaTime;
            // Time adds up from frame deltas and resets to zero after each change, so a line can
            // repeat back to back.
            if (waitForStartTime > 3.0f)
            {
                waitForStartTime = 0;
                text.text = desces[Mathf.RoundToInt(UnityEngine.Random.Range(0, desces.Length))];
            }
        }
    }
}
