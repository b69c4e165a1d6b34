// Game server stand-in: a user the server knows, made at the first login of an open id.
namespace GameServer
{
    public class User
    {
        public uint Uin;
        public string OpenId;
        public string AccessToken;
    }
}
