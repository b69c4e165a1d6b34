/*
 * Pairs a friend's profile with a privilege-info struct. Both are written and read as nested
 * structs under tags 0 and 1, and Display prints each.
 */
using System.Text;
using Wup.Jce;

namespace UserProfileClient
{
    public sealed class TFriendProfileExt : JceStruct
    {
        public TFriendProfileExt()
        {
        }

        /// <summary>
        /// Both nested properties start null. ReadFrom passes each one as the first argument to
        /// Read and casts the returned object back to the property's type.
        /// </summary>
        public TFriendProfile stProfile { get; set; }
        public TQQPriviInfo stQQPriviInfo { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(stProfile, 0);
            _os.Write(stQQPriviInfo, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            stProfile = (TFriendProfile)_is.Read(stProfile, 0, true);
            stQQPriviInfo = (TQQPriviInfo)_is.Read(stQQPriviInfo, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(stProfile, "stProfile");
            _ds.Display(stQQPriviInfo, "stQQPriviInfo");
        }
    }
}
