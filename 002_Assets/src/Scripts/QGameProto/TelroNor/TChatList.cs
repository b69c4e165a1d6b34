/*
 * Bundles a list of history messages with a table ID and a table password string into a JCE
 * struct. WriteTo and ReadFrom both use tags 0, 1 and 2 for these fields.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace TelroNor
{
    public sealed class TChatList : JceStruct
    {
        public TChatList()
        {
        }

        /// <summary>
        /// This has no initializer, so it is null until it is assigned or read.
        /// </summary>
        public List<THistoryMsg> mChatList { get; set; }
        private int _iTableId = (int)0;
        public int iTableId
        {
            get
            {
                return _iTableId;
            }
            set
            {
                _iTableId = value;
            }
        }
        private string _sTablePwd = string.Empty;
        public string sTablePwd
        {
            get
            {
                return _sTablePwd;
            }
            set
            {
                _sTablePwd = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(mChatList, 0);
            _os.Write(iTableId, 1);
            _os.Write(sTablePwd, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Read returns an object for the list, which is cast back to List<THistoryMsg>.
            mChatList = (List<THistoryMsg>)_is.Read(mChatList, 0, true);
            iTableId = _is.Read(iTableId, 1, true);
            // The password is the only read in this struct that passes false as the third
            // argument, unlike the list and the table ID.
            sTablePwd = _is.Read(sTablePwd, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(mChatList, "mChatList");
            _ds.Display(iTableId, "iRoomId");
            _ds.Display(sTablePwd, "sTablePwd");
        }
    }
}
