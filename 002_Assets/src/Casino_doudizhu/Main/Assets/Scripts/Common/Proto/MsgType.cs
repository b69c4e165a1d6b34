/*
 * Names the request message type, taking its value from MSGTYPE.
 */
namespace MiniGameClientProto
{
    // TMsgHead.nMsgType
    public enum MsgType
    {
        ClientToServer = (int)MSGTYPE.MSGTYPE_REQUEST
    }
}
