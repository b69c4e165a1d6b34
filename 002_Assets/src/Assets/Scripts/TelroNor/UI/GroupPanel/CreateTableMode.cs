/*
 * Gives readable names to the group-related table creation modes, backed by SITDOWN_MODE values,
 * for the sit-down request's mode.
 */
using MiniGameClientProto;

namespace TelroNor
{
    /// <summary>
    /// 组局时的坐下模式（TMsgRequestSitDown.nMode）
    /// </summary>
    public enum CreateTableMode
    {
        create_table_no_need_certainly_in_group = SITDOWN_MODE.SITMODE_TELRONOR_CREATE_TABLE,   // 创建私密局
        create_table_in_group_id_whocreate_board = SITDOWN_MODE.SITMODE_TELRONOR_GROUP_OPENGAME, // 在群里开局
    }
}
