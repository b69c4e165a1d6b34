namespace MiniGameProtoTexas
{
	// 录像里的 SoMsg.nCmd，与 CmdType 同值
	public enum EventCode : byte
	{
		PushStartGame = (byte)CmdType.CMD_NOTIFY_GAME_START,
		ViewInfo = (byte)CmdType.CMD_NOTIFY_VIEW_INFO,
	}
}
