/*
 * Reply to a captcha check, holding an int return code and a message string.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class VerifyCaptchaRsp : JceStruct
	{
		public VerifyCaptchaRsp()
		{
		}
		
		public int iRet
		{
			get
			{
				return _iRet;
			}
			set
			{
				_iRet = value;
			}
		}
		
		public string strMsg
		{
			get
			{
				return _strMsg;
			}
			set
			{
				_strMsg = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iRet, 0);
			// The message travels under tag 2, and nothing is written under tag 1. ReadFrom also
			// reads tag 2, and a peer must use the same number.
			_os.Write(strMsg, 2);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			iRet = (int) _is.Read(iRet, 0, true);
			// Both tags are required, so a reply without a message fails to decode.
			strMsg = (string) _is.Read(strMsg, 2, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iRet, "iRet");
			_ds.Display(strMsg, "strMsg");
		}
		
		private int _iRet;
		private string _strMsg = "";
	}
}
