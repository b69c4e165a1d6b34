/*
 * Wraps one nested TUserProfile from the UserProfileClient namespace as Jce tag 0, its only field.
 */
using System.Text;
using Wup.Jce;
using UserProfileClient;

namespace MiniGameClientProto
{
    /// <summary>
    /// 更新玩家属性
    /// </summary>
    public sealed class TMsgRequestUserProfileModify : JceStruct
    {
        public TMsgRequestUserProfileModify()
        {
        }

        /// <summary>
        /// Auto-property with no initializer, so it is null until assigned.
        /// </summary>
        public TUserProfile stUserProfile { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write((JceStruct)this.stUserProfile, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // WriteTo always writes tag 0, but the read marks it optional, passing the current
            // profile as the fallback.
            this.stUserProfile = (TUserProfile)_is.Read<TUserProfile>((JceStruct)this.stUserProfile, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display<TUserProfile>(this.stUserProfile, "stUserProfile");
        }
    }
}
