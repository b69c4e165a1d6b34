/*
 * Response holding one short iResult on tag 0, required on read and 0 on a fresh instance. It has
 * the same layout as TGetFriendGiftAndSendBackRsp, and Display prints it under the name iResult.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetFriendGiftRsp : JceStruct
	{
		public TGetFriendGiftRsp()
		{
		}

		short _iResult = (short)0;
		public short iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iResult, 0);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			iResult = _is.Read(iResult, 0, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iResult, "iResult");
		}
	}
}
