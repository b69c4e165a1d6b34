/*
 * Shows the grid of normal faces. The first InitUI wires grid child i to face name i. A click
 * reveals that child's image, sends "/" plus the name as a table chat message and closes the
 * panel.
 */
using UnityEngine;
using System;
using IxlaRio;
using UnityEngine.UI;
namespace TelroNor
{
    public class FacePanel : BaseBoxInPlayScene
    {
        public RectTransform faceContainerGrid;
        /// <summary>
        /// This flag stops a later InitUI from adding a second listener to each button.
        /// </summary>
        private bool isInitFace = false;

        protected override void InitUI()
        {
            base.InitUI();
            if (!isInitFace)
            {
                InitFace();
            }
        }

        void InitFace()
        {
            isInitFace = true;
            for (int i = 0; i < FaceMananger.instance.NormalFaces.Length; i++)
            {
                // This copy is made inside each loop pass, so each listener captures its own name.
                string tmpFaceStr = FaceMananger.instance.NormalFaces[i];
                // The grid needs at least as many children as there are names, and each child
                // needs an Image as its first child.
                var gameObj = faceContainerGrid.GetChild(i).GetChild(0).GetComponent<Image>();
                gameObj.gameObject.SetActive(false);
                Button button = faceContainerGrid.GetChild(i).GetComponent<Button>();
                button.onClick.AddListener(() =>{
                    gameObj.gameObject.SetActive(true);
                    OnFaceClick(tmpFaceStr);
                });
            }
        }

        public void OnFaceClick(string faceStr)
        {
            for (int i = 0; i < FaceMananger.instance.NormalFaces.Length; i++)
            {
                // Only names in the list are sent. Any other string just closes the panel.
                if (faceStr.Equals(FaceMananger.instance.NormalFaces[i]))
                {
                    ChatModel.instance.sendTMsgRequestTalkOnTable("/" + faceStr);
                    FadeOut();
                    return;
                }
            }
            FadeOut();
        }
    }
}
