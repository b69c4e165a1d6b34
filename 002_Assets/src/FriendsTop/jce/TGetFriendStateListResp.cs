/*
 * Carries an int result code, a list of TFriendStateInfo entries, a long timestamp, a total count
 * and a begin index under tags 0 to 4. Tags 0 to 3 are required on read and tag 4 is optional,
 * while WriteTo emits all five. Each list entry is decoded by TFriendStateInfo's own ReadFrom.
 */
namespace FriendsTopProto
{
    using Wup.Jce;
    using System.Collections.Generic;
    using System.Text;

    public sealed class TGetFriendStateListResp : JceStruct
    {
        /// <summary>
        /// Held as an int, unlike the short result codes of TGetReceivedGiftListRsp and
        /// TSendGiftToFriendRsp.
        /// </summary>
        private int _eResult;
        private long _lTimeStamp;
        private int _iTotalFriendsNum;
        private int _iBeginIdx;

        public TGetFriendStateListResp()
        {
        }

        public int eResult
        {
            get
            {
                return this._eResult;
            }
            set
            {
                this._eResult = value;
            }
        }

        /// <summary>
        /// Starts null and is replaced by the list decoded from the required tag 1.
        /// </summary>
        public List<TFriendStateInfo> vecFriendStateList { get; set; }

        public long lTimeStamp
        {
            get
            {
                return this._lTimeStamp;
            }
            set
            {
                this._lTimeStamp = value;
            }
        }

        public int iTotalFriendsNum
        {
            get
            {
                return this._iTotalFriendsNum;
            }
            set
            {
                this._iTotalFriendsNum = value;
            }
        }

        public int iBeginIdx
        {
            get
            {
                return this._iBeginIdx;
            }
            set
            {
                this._iBeginIdx = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.eResult, "eResult");
            displayer.Display<TFriendStateInfo>(this.vecFriendStateList, "vecFriendStateList");
            displayer.Display(this.lTimeStamp, "lTimeStamp");
            displayer.Display(this.iTotalFriendsNum, "iTotalFriendsNum");
            displayer.Display(this.iBeginIdx, "iBeginIdx");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.eResult = _is.Read(this.eResult, 0, true);
            this.vecFriendStateList = (List<TFriendStateInfo>)_is.Read<List<TFriendStateInfo>>(this.vecFriendStateList, 1, true);
            this.lTimeStamp = _is.Read(this.lTimeStamp, 2, true);
            this.iTotalFriendsNum = _is.Read(this.iTotalFriendsNum, 3, true);
            // Tag 4 is optional, so a reply without it leaves iBeginIdx at the value passed in,
            // which is 0 on a fresh instance; the list and the total are still required.
            this.iBeginIdx = _is.Read(this.iBeginIdx, 4, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.eResult, 0);
            // The list is written under tag 1, after the result, and each entry writes its own
            // tags inside it.
            _os.Write(this.vecFriendStateList, 1);
            _os.Write(this.lTimeStamp, 2);
            _os.Write(this.iTotalFriendsNum, 3);
            _os.Write(this.iBeginIdx, 4);
        }
    }
}
