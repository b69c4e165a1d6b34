/*
 * Keeps the address book as three lists: friends, new friends and groups. Each call to
 * OnResponAddressBook replaces all three with the response contents and then fires OnAddressBook.
 * The singleton registers as a listener for five address-book message ids. Its OnFireEvent handler
 * returns false for every event, and its priority is 0 for every key.
 */
using System.Collections.Generic;
using IxlaRio;
using MiniGameClientProto;


namespace TelroNor
{
    public class ContactModel : IEventListener
    {

        #region 単例模式
        static ContactModel m_Instance;

        public long preUpdateTime = 0;

        private ContactModel()
        {

            // Registration happens once, when the singleton is first accessed.
            EventDispatcherManager.instance.AttachListener(this, MSGID.MSGID_ADDRESSBOOK_CREATEGROUP, true);
            EventDispatcherManager.instance.AttachListener(this, MSGID.MSGID_ADDRESSBOOK_ADDFRIENDSTOGROUP, true);
            EventDispatcherManager.instance.AttachListener(this, MSGID.MSGID_ADDRESSBOOK_DELFRIENDSFROMGROUP, true);
            EventDispatcherManager.instance.AttachListener(this, MSGID.MSGID_ADDRESSBOOK_FRIENDRETREATGROUP, true);
            EventDispatcherManager.instance.AttachListener(this, MSGID.MSGID_ADDRESSBOOK_CHAT, true);
        }

        public static ContactModel instance
        {
            get
            {
                if (m_Instance == null)
                    m_Instance = new ContactModel();
                return m_Instance;
            }
        }
        #endregion

        public List<TFriendProfile> friends = new List<TFriendProfile>();

        public List<TFriendProfile> newFriends = new List<TFriendProfile>();

        public List<TGroupProfile> groupList = new List<TGroupProfile>();

        public void OnResponAddressBook(TMsgResponseAddrBook tResponeAddrBook)
        {
            // Each list is cleared before it is refilled, so entries missing from the new response
            // disappear.
            friends.Clear();
            friends.AddRange(tResponeAddrBook.vecFriendsList);

            newFriends.Clear();
            newFriends.AddRange(tResponeAddrBook.vecNewFriendsList);

            groupList.Clear();
            groupList.AddRange(tResponeAddrBook.vecGroupList);
            // Fired only after all three lists are replaced, so listeners see a consistent address
            // book.
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnAddressBook);
        }

        #region 群组的相关操作
        public bool OnFireEvent(uint dispatcherId, uint key, object param1, object param2)
        {
           
            // Returns false for every dispatched event without reading the parameters.
            return false;
        }
        #endregion

        #region JCE响应服务器数据规则
        public int GetListenerPriority(uint eventKey)
        {
            return 0;
        }
        #endregion
    }
}
