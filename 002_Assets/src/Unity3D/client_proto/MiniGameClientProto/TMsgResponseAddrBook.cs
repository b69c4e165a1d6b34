/*
 * Carries two TFriendProfile lists, a TGroupProfile list and an int iUpdateTime. WriteTo emits
 * them at Jce tags 0 to 3 in declaration order. ReadFrom reads the same tags with every field
 * optional, each falling back to the value passed in. Display lists the fields in the same order.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

using System.Collections.Generic;

namespace MiniGameClientProto
{
    /// <summary>
    /// Message structure, expresses the struct variable of Jce
    /// </summary>
    public sealed class TMsgResponseAddrBook : JceStruct
    {
        public TMsgResponseAddrBook()
        {
        }

        /// <summary>
        /// The three list properties are auto-properties with no initializer, so they are null on a
        /// new instance until they are assigned or read.
        /// </summary>
        public List<TFriendProfile> vecFriendsList
        {
            get;
            set;
        }

        public List<TFriendProfile> vecNewFriendsList
        {
            get;
            set;
        }

        public List<TGroupProfile> vecGroupList
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as a 32-bit int at tag 3, unlike the long lReqTime fields in other messages here;
        /// starts at 0.
        /// </summary>
        private int _iUpdateTime = new int();
        public int iUpdateTime
        {
            get { return _iUpdateTime; }
            set { _iUpdateTime = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(vecFriendsList, 0);
            _os.Write(vecNewFriendsList, 1);
            _os.Write(vecGroupList, 2);
            _os.Write(iUpdateTime, 3);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            vecFriendsList = (List<TFriendProfile>)_is.Read<List<TFriendProfile>>(vecFriendsList, 0, false);
            vecNewFriendsList = (List<TFriendProfile>)_is.Read<List<TFriendProfile>>(vecNewFriendsList, 1, false);
            vecGroupList = (List<TGroupProfile>)_is.Read<List<TGroupProfile>>(vecGroupList, 2, false);
            iUpdateTime = (int)_is.Read(iUpdateTime, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display<TFriendProfile>(vecFriendsList, "vecFriendsList");
            _ds.Display<TFriendProfile>(vecNewFriendsList, "vecNewFriendsList");
            _ds.Display<TGroupProfile>(vecGroupList, "vecGroupList");
            _ds.Display(iUpdateTime, "iUpdateTime");
        }
    }

}
