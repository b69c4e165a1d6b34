/*
 * Holds a request of three numeric fields and moves them through the Jce tagged format at tags 0,
 * 1 and 2: a 64-bit lUin and the 32-bit iRoomId and iTableId. Every read is optional, and each one
 * passes the field's current value as its fallback; on a new instance that value is 0.
 */
using System.Text;
using Wup.Jce;


namespace MiniGameClientProto
{
    /// <summary>
    /// Message structure, expresses the struct variable of Jce
    /// </summary>
    public sealed class TMsgRequestWXVoice : JceStruct
    {
        public TMsgRequestWXVoice()
        {
        }

        private long _lUin = new long();
        public long lUin
        {
            get { return _lUin; }
            set { _lUin = value; }
        }

        private int _iRoomId = new int();
        public int iRoomId
        {
            get { return _iRoomId; }
            set { _iRoomId = value; }
        }

        private int _iTableId = new int();
        public int iTableId
        {
            get { return _iTableId; }
            set { _iTableId = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // The tags follow declaration order and must stay in step with ReadFrom.
            _os.Write(lUin, 0);
            _os.Write(iRoomId, 1);
            _os.Write(iTableId, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Passes false, unlike the required reads in most messages here, so this tag is not
            // demanded.
            lUin = (long)_is.Read(lUin, 0, false);
            iRoomId = (int)_is.Read(iRoomId, 1, false);
            iTableId = (int)_is.Read(iTableId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lUin, "lUin");
            _ds.Display(iRoomId, "iRoomId");
            _ds.Display(iTableId, "iTableId");
        }
    }

}
