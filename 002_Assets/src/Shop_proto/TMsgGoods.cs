/*
 * Wraps a sub-message ID and a byte-list payload, together with a client version and an open ID
 * string, serialized under Jce tags 0 to 3. When decoding, tags 0 to 2 are required and tag 3 is
 * optional.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TMsgGoods : JceStruct
    {
        int _iSubMsgID;
        public int iSubMsgID
        {
            get { return _iSubMsgID; }
            set { _iSubMsgID = value; }
        }
        /// <summary>
        /// The bytes are carried as a List&lt;byte&gt; and are not interpreted here; nothing in
        /// this class ties iSubMsgID to their contents. The list is null on a new instance until it
        /// is set or read.
        /// </summary>
        public List<byte> vecMsgData { get; set; }

        int _iClientVersion;
        public int iClientVersion
        {
            get { return _iClientVersion; }
            set { _iClientVersion = value; }
        }

        string _sOpenID = string.Empty;
        public string sOpenID
        {
            get { return _sOpenID; }
            set { _sOpenID = value; }
        }

        public TMsgGoods()
        {
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iSubMsgID, 0);
            _os.Write((object)vecMsgData, 1);
            _os.Write(iClientVersion, 2);
            _os.Write(sOpenID, 3);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iSubMsgID = _is.Read(iSubMsgID, 0, true);
            vecMsgData = (List<byte>)_is.Read(vecMsgData, 1, true);
            iClientVersion = _is.Read(iClientVersion, 2, true);
            // Because sOpenID is optional, an absent tag 3 leaves it at its current value, which
            // is an empty string on a new instance.
            sOpenID = _is.Read(sOpenID, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iSubMsgID, "iSubMsgID");
            _ds.Display(vecMsgData, "vecMsgData");
            _ds.Display(iClientVersion, "iClientVersion");
            _ds.Display(sOpenID, "sOpenID");
        }
    }
}
