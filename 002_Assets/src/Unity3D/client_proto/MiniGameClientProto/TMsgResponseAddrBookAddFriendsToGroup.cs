/*
 * Holds the reply to adding address-book friends to a group, a short result code plus a group
 * profile, and converts it to and from the Jce tagged format. WriteTo, ReadFrom and Display all
 * handle the fields in tag order 0 then 1.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// Message structure, expresses the struct variable of Jce
    /// </summary>
    public sealed class TMsgResponseAddrBookAddFriendsToGroup : JceStruct
    {
        public TMsgResponseAddrBookAddFriendsToGroup()
        {
        }

        private short _nResultID = new short();
        public short nResultID
        {
            get { return _nResultID; }
            set { _nResultID = value; }
        }

        public TGroupProfile stGroupProfile
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResultID, 0);
            _os.Write(stGroupProfile, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Tag 0 is read as required; the current value is passed in as the default.
            nResultID = (short)_is.Read(nResultID, 0, true);
            // Tag 1 is optional, so a reply without a profile keeps the current stGroupProfile.
            stGroupProfile = (TGroupProfile)_is.Read<TGroupProfile>(stGroupProfile, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nResultID, "nResultID");
            _ds.Display<TGroupProfile>(stGroupProfile, "stGroupProfile");
        }
    }

}
