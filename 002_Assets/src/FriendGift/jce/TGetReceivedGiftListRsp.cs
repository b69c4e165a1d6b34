/*
 * Carries a reply with a result code, a list of TSenderInfo entries, a map from long keys to
 * TGiftDesc entries and four int counters, and moves it to and from the JCE wire format. WriteTo
 * emits each field under a fixed numeric tag from 0 to 6. ReadFrom reads the same tags back in the
 * same order, and Display prints the fields as labelled text. Nested TSenderInfo and TGiftDesc
 * values read and write themselves through the same stream.
 */
namespace FriendGiftProto
{
    using Wup.Jce;
    using System.Collections.Generic;
    using System.Text;

    public sealed class TGetReceivedGiftListRsp : JceStruct
    {
        /// <summary>
        /// Held as a short, while TGetReceivedGiftNumRsp holds its iResult as an int.
        /// </summary>
        private short _iResult;
        private int _iEffectiveDays;
        private int _iMaxGetGiftNum;
        private int _iMaxSendGiftNum;
        private int _iDayAlreadySendNum;

        public TGetReceivedGiftListRsp()
        {
        }

        public short iResult
        {
            get
            {
                return this._iResult;
            }
            set
            {
                this._iResult = value;
            }
        }

        /// <summary>
        /// Has no initializer, so it stays null until it is assigned or filled by ReadFrom; the
        /// same holds for mapGiftDesc.
        /// </summary>
        public List<TSenderInfo> vecSendInfo { get; set; }

        public Dictionary<long, TGiftDesc> mapGiftDesc { get; set; }

        public int iEffectiveDays
        {
            get
            {
                return this._iEffectiveDays;
            }
            set
            {
                this._iEffectiveDays = value;
            }
        }

        public int iMaxGetGiftNum
        {
            get
            {
                return this._iMaxGetGiftNum;
            }
            set
            {
                this._iMaxGetGiftNum = value;
            }
        }

        public int iMaxSendGiftNum
        {
            get
            {
                return this._iMaxSendGiftNum;
            }
            set
            {
                this._iMaxSendGiftNum = value;
            }
        }

        public int iDayAlreadySendNum
        {
            get
            {
                return this._iDayAlreadySendNum;
            }
            set
            {
                this._iDayAlreadySendNum = value;
            }
        }

        /// <summary>
        /// Produces text only and plays no part in serialization; the fields are printed in tag
        /// order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.iResult, "iResult");
            displayer.Display<TSenderInfo>(this.vecSendInfo, "vecSendInfo");
            displayer.Display<long, TGiftDesc>(this.mapGiftDesc, "mapGiftDesc");
            displayer.Display(this.iEffectiveDays, "iEffectiveDays");
            displayer.Display(this.iMaxGetGiftNum, "iMaxGetGiftNum");
            displayer.Display(this.iMaxSendGiftNum, "iMaxSendGiftNum");
            displayer.Display(this.iDayAlreadySendNum, "iDayAlreadySendNum");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Each Read passes the current field value and a tag number, and the true flag marks
            // tags 0 through 5 as required by the stream.
            this.iResult = _is.Read(this.iResult, 0, true);
            this.vecSendInfo = (List<TSenderInfo>)_is.Read<List<TSenderInfo>>(this.vecSendInfo, 1, true);
            this.mapGiftDesc = (Dictionary<long, TGiftDesc>)_is.Read<Dictionary<long, TGiftDesc>>(this.mapGiftDesc, 2, true);
            this.iEffectiveDays = _is.Read(this.iEffectiveDays, 3, true);
            this.iMaxGetGiftNum = _is.Read(this.iMaxGetGiftNum, 4, true);
            this.iMaxSendGiftNum = _is.Read(this.iMaxSendGiftNum, 5, true);
            // Tag 6 is read with false, so a payload without it leaves iDayAlreadySendNum at the
            // value passed in, which is 0 on a fresh instance.
            this.iDayAlreadySendNum = _is.Read(this.iDayAlreadySendNum, 6, false);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // These tag numbers must stay equal to those in ReadFrom; renumbering one side makes
            // the other side read the wrong field or miss it.
            _os.Write(this.iResult, 0);
            _os.Write(this.vecSendInfo, 1);
            _os.Write(this.mapGiftDesc, 2);
            _os.Write(this.iEffectiveDays, 3);
            _os.Write(this.iMaxGetGiftNum, 4);
            _os.Write(this.iMaxSendGiftNum, 5);
            _os.Write(this.iDayAlreadySendNum, 6);
        }
    }
}
