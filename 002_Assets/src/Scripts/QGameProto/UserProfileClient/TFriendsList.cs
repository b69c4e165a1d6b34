/*
 * Holds a list of friend profiles plus an integer update time. WriteTo encodes them under tags 0
 * and 1, and ReadFrom reads them back the same way.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace UserProfileClient
{
    public sealed class TFriendsList : JceStruct
    {
        public TFriendsList()
        {
        }

        public List<TFriendProfile> vecFriendsList { get; set; }
        private int _iUpdateTime = (int)0;
        public int iUpdateTime
        {
            get
            {
                return _iUpdateTime;
            }
            set
            {
                _iUpdateTime = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(vecFriendsList, 0);
            _os.Write(iUpdateTime, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Read returns an object for the list, which is cast to List<TFriendProfile>. The list
            // property is null before this call unless it was assigned.
            vecFriendsList = (List<TFriendProfile>)_is.Read(vecFriendsList, 0, true);
            iUpdateTime = _is.Read(iUpdateTime, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(vecFriendsList, "vecFriendsList");
            _ds.Display(iUpdateTime, "iUpdateTime");
        }
    }
}
