/*
 * Response with two required ints, iResult on tag 0 and iGiftNum on tag 1. Unlike the gift-list
 * response, the result code here is an int.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetReceivedGiftNumRsp : JceStruct
	{
		public TGetReceivedGiftNumRsp()
		{
		}

		int _iResult = (int)0;
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		/// <summary>
		/// Zero on a fresh instance, and WriteTo sends 0 if the field is never set.
		/// </summary>
		int _iGiftNum = (int)0;
		public int iGiftNum
		{
			get { return _iGiftNum; }
			set { _iGiftNum = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iResult, 0);
			_os.Write(iGiftNum, 1);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			iResult = _is.Read(iResult, 0, true);
			iGiftNum = _is.Read(iGiftNum, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iResult, "iResult");
			_ds.Display(iGiftNum, "iGiftNum");
		}
	}
}
