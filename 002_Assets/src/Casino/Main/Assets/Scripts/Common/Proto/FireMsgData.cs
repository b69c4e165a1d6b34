/*
 * Holds one message id, its message type and a private copy of the payload bytes taken at
 * construction.
 */
namespace MiniGameClientProto
{
    public class FireMsgData
    {
        public int msgId;
        public FireMsgType msgType;
        public byte[] buffer;

        public FireMsgData(int id, byte[] data, FireMsgType type)
        {
            msgId = id;
            msgType = type;
            buffer = new byte[data.Length];
            data.CopyTo(buffer, 0);
        }
    }
}
