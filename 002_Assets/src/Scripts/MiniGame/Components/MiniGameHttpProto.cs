/*
 * Maps a command id to a server module string through a switch over MiniGameHttpProto.CMDID.
 */
namespace MiniGameClientProto
{
    internal class HttpProtoConfig
    {

        public HttpProtoConfig()
        {
        }

        public static string GetSvrModuleByCmdId(int nCmdId)
        {
            string sModule = string.Empty;

            // The int is cast to the enum without validation, so an id with no matching case lands
            // in default and returns an empty string. For example, CMDID_GET_GAME_BALLANCE yields
            // "/getgameinfo", the same as CMDID_GET_GAME_RICH_INFO.
            switch ((MiniGameHttpProto.CMDID) nCmdId)
            {
                case MiniGameHttpProto.CMDID.CMDID_GET_TASK_LIST:
                    // Unlike the other two entries, this module string has no leading slash.
                    sModule = "task";
                    break;

                case MiniGameHttpProto.CMDID.CMDID_GET_GAME_RICH_INFO:
                    sModule = "/getgameinfo";
                    break;
                case MiniGameHttpProto.CMDID.CMDID_GET_GAME_BALLANCE:
                    sModule = "/getgameinfo";
                    break;
                default:
                    sModule = string.Empty;	
                    break;
            }
            return sModule;
        }
    }
}
