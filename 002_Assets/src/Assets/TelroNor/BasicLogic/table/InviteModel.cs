/*
 * A lazily created singleton that holds the group id of the current table invitation; the value
 * stays as last set until it is changed.
 */
namespace TelroNor
{
    // 被邀请进入牌局时的邀请信息
    public class InviteModel
    {
        private static InviteModel m_Instance;

        public static InviteModel instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new InviteModel();
                }
                return m_Instance;
            }
        }

        // 邀请所在的群，0 表示不是群邀请
        public int groupId { get; set; }
    }
}
