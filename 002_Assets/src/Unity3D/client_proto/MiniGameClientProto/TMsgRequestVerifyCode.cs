/*
 * Serializes a request made of a short operation code and two byte lists with the Jce tagged
 * format. WriteTo emits the three fields under tags 0, 1 and 2. ReadFrom reads them back under the
 * same tags as required fields. Display renders them as text into a StringBuilder at the given
 * indent level.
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
    public sealed class TMsgRequestVerifyCode : JceStruct
    {
        public TMsgRequestVerifyCode()
        {
        }

        /// <summary>
        /// Starts at 0 on a new instance; the two byte lists have no initializer and start as null.
        /// </summary>
        private short _nOperation = new short();
        public short nOperation
        {
            get { return _nOperation; }
            set { _nOperation = value; }
        }

        public List<byte> vecSid
        {
            get;
            set;
        }

        public List<byte> vecVerifyCode
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // Tags 0 to 2 are the wire contract: they must match ReadFrom and the peer's layout,
            // so renumbering or reordering them breaks decoding.
            _os.Write(nOperation, 0);
            _os.Write(vecSid, 1);
            _os.Write(vecVerifyCode, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // All three reads pass true, so each of tags 0 to 2 is required in the incoming data.
            nOperation = (short)_is.Read(nOperation, 0, true);
            vecSid = (List<byte>)_is.Read<List<byte>>(vecSid, 1, true);
            vecVerifyCode = (List<byte>)_is.Read<List<byte>>(vecVerifyCode, 2, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nOperation, "nOperation");
            _ds.Display<byte>(vecSid, "vecSid");
            _ds.Display<byte>(vecVerifyCode, "vecVerifyCode");
        }
    }

}
