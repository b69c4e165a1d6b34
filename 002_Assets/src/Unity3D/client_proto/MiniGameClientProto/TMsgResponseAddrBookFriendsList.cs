/*
 * Wraps a single list of TFriendProfile as one Jce field at tag 0, optional on read. It uses the
 * same element type as the friends lists in TMsgResponseAddrBook.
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
    public sealed class TMsgResponseAddrBookFriendsList : JceStruct
    {
        public TMsgResponseAddrBookFriendsList()
        {
        }

        /// <summary>
        /// Null on a new instance until it is assigned or read from the stream.
        /// </summary>
        public List<TFriendProfile> vecFriendsList
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // The whole list goes out as one tagged field at tag 0.
            _os.Write(vecFriendsList, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            vecFriendsList = (List<TFriendProfile>)_is.Read<List<TFriendProfile>>(vecFriendsList, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display<TFriendProfile>(vecFriendsList, "vecFriendsList");
        }
    }

}
