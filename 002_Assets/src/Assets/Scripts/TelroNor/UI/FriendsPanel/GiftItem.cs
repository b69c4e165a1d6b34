/*
 * A row showing one gift sender's nickname, avatar and gift description. Data arrives through
 * setData or through the grid's data in UpdateView. Pressing receive fires a onRecvGif event
 * carrying the stored sender, which GiftViewPanel handles to claim the gift.
 */
using UnityEngine.UI;
using IxlaRio;
using System;
using FriendGiftProto;
namespace TelroNor
{
    public class GiftItem : ItemRender
    {

        public Text name;
        public Text desc;
        public Button recvButton;

        public HeadIcon headIcon;
        TSenderInfo m_tTSenderInfo;

        void Start()
        {
            recvButton.onClick.AddListener(() =>{
                // The sender stored at the moment of the click is sent, so the row must have data
                // set first.
                EventDispatcherManager.instance.FireEvent(ModelEvent.onRecvGif, m_tTSenderInfo, null);
            });
        }

        void Update()
        {

        }

        public TSenderInfo tTSenderInfo
        {
            get{
                return m_tTSenderInfo;
            }
        }
        public void setData(TSenderInfo tTSenderInfo)
        {
            m_tTSenderInfo = tTSenderInfo;
            // setData reads stSenderProfile straight away, so both the sender and its profile must
            // be non-null.
            String nameText = tTSenderInfo.stSenderProfile.sNickName;

            
            UIUtils.SetCutText(name, nameText, tTSenderInfo.stSenderProfile.lUin.ToString(),244);
            
            headIcon.UpdateHeadUrl(tTSenderInfo.stSenderProfile.sPicture);
            // When no description is found for lGiftID, desc keeps whatever text it had before,
            // which matters for reused rows.
            TGiftDesc tGiftDesc = FriendGiftModel.instance.GetGiftDescByGiftID(tTSenderInfo.lGiftID);
            if(tGiftDesc != null)
            {
                desc.text = tGiftDesc.sPromptMsgTemplate;
            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            // Data of another type sets the stored sender to null and skips setData, leaving the
            // old display in place.
            m_tTSenderInfo = data as TSenderInfo;
            if(m_tTSenderInfo != null)
            {
                setData(m_tTSenderInfo);
            }

        }
        void OnDestroy()
        {
            base.OnDestroy();
            // The sender reference is dropped after the base cleanup.
            m_tTSenderInfo = null;
        }
    }
}
