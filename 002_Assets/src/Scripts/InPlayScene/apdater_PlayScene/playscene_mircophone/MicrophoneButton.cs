/*
 * Hold-to-talk button. Pressing creates the VoiceSprite from Resources the first time, places it
 * under the play scene root and shows it. Releasing tells it to stop recording. The same
 * VoiceSprite is reused for later presses.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using IxlaRio;
using UnityEngine.UI;

namespace TelroNor
{
    public class MicrophoneButton : UIBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        private VoiceSprite voiceSprite;

        protected override void Start()
        {
        }

        public void OnMicroClick()
        {
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            // The sprite is created only once, then kept in the field.
            if (voiceSprite == null)
            {
                GameObject gameObj = Resources.Load("Voice/VoiceSprite") as GameObject;
                var go = Instantiate(gameObj, Vector3.zero, Quaternion.identity) as GameObject;
                // Passing false keeps the local position, rotation and scale values set below,
                // instead of the world placement.
                go.transform.SetParent(PlayScene.instance.gameObject.transform, false);
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = Vector3.one;
                voiceSprite = go.GetComponent<VoiceSprite>();
            }
            voiceSprite.Show();
        }
        public void OnPointerUp(PointerEventData eventData)
        {
            // This relies on OnPointerDown having created voiceSprite first.
            voiceSprite.StopRecordVoice();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
        }
    }
}
