/*
 * Lets a winner effect live for 2.4 seconds and then destroys its own GameObject.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor
{
    public class SelfWinnerAni : MonoBehaviour
    {

        private float playTime;
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            playTime += Time.deltaTime;
            // Time keeps adding up from frame deltas, so time-scale changes stretch or shrink the
            // wait.
            if (playTime > 2.4f)
            {
                playTime = 0;
                OnPlayEndCallback();
            }
        }

        /// <summary>
        /// Can be called directly to end the effect early; it destroys the whole GameObject.
        /// </summary>
        public void OnPlayEndCallback()
        {
            TKLog.Debug("winner play end!");
            GameObject.Destroy(this.gameObject);
        }
    }
}
