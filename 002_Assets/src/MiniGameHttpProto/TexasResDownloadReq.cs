/*
 * Request carrying a mobile type code and a CRC value, written under Jce tags 0 and 1.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TexasResDownloadReq : JceStruct
	{
		public TexasResDownloadReq()
		{
		}
		
		public int iMobileType
		{
			get
			{
				return _iMobileType;
			}
			set
			{
				_iMobileType = value;
			}
		}
		
		public int iCrc
		{
			get
			{
				return _iCrc;
			}
			set
			{
				_iCrc = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iMobileType, 0);
			_os.Write(iCrc, 1);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Both tags are required, so a stream lacking either one fails to decode instead of
			// defaulting the value to 0.
			iMobileType = (int) _is.Read(iMobileType, 0, true);
			iCrc = (int) _is.Read(iCrc, 1, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iMobileType, "iMobileType");
			_ds.Display(iCrc, "iCrc");
		}
		
		private int _iMobileType;
		private int _iCrc;
	}
}
