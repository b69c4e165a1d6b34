/*
 * Wraps a list of TMsgResponseAddrBookChat entries as a single Jce field at tag 0, so each element
 * carries only its own int result. ReadFrom treats the list as optional. Display prints it with
 * the element type given.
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
    public sealed class TMsgResponseAddrBookChatOfflineMsg : JceStruct
    {
        public TMsgResponseAddrBookChatOfflineMsg()
        {
        }

        /// <summary>
        /// Null on a new instance until it is assigned or read.
        /// </summary>
        public List<TMsgResponseAddrBookChat> vecChatOfflineMsg
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(vecChatOfflineMsg, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            vecChatOfflineMsg = (List<TMsgResponseAddrBookChat>)_is.Read<List<TMsgResponseAddrBookChat>>(vecChatOfflineMsg, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display<TMsgResponseAddrBookChat>(vecChatOfflineMsg, "vecChatOfflineMsg");
        }
    }

}
