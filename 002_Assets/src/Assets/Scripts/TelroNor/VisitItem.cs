/*
 * Shows a visitor's avatar in the visitor grid and dims it when the visitor is not in the game.
 */
using UnityEngine;
using IxlaRio;

namespace TelroNor
{

    public class VisitItem : ItemRender
    {
        public HeadIcon headIcon;
        // Use this for initialization

        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
        protected override void UpdateView()
        {
            base.UpdateView();
            PlayerData playerData = data as PlayerData;
            UpdateWithPlayerData(playerData);
        }

        public void UpdateWithPlayerData(PlayerData playerData)
        {
            Debug.Log(playerData.headUrl);
            // Mask is applied before the URL update, so it holds even if the image loads later.
            this.headIcon.maskHead(!playerData.bInGame);
            this.headIcon.UpdateHeadUrl(playerData.headUrl);
        }
    }
}
