/*
 * Request that sends a captcha answer string together with a picture signature string, both under
 * required Jce tags 0 and 1.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class VerifyCaptchaReq : JceStruct
	{
		public VerifyCaptchaReq()
		{
		}
		
		public string strCode
		{
			get
			{
				return _strCode;
			}
			set
			{
				_strCode = value;
			}
		}
		
		public string strPicSig
		{
			get
			{
				return _strPicSig;
			}
			set
			{
				_strPicSig = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(strCode, 0);
			_os.Write(strPicSig, 1);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Both strings start empty, but each tag is required here. A decoded request therefore
			// holds values sent by the peer for both tags, never the empty defaults.
			strCode = (string) _is.Read(strCode, 0, true);
			strPicSig = (string) _is.Read(strPicSig, 1, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(strCode, "strCode");
			_ds.Display(strPicSig, "strPicSig");
		}
		
		private string _strCode = "";
		private string _strPicSig = "";
	}
}
