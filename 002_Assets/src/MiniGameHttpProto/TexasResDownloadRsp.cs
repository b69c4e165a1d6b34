/*
 * Reply carrying config file content as a string, a CRC, a source file size and a short result
 * code, all required under Jce tags 0 to 3. WriteTo and ReadFrom pair each property with the same
 * tag.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TexasResDownloadRsp : JceStruct
	{
		public TexasResDownloadRsp()
		{
		}
		
		public string strCfgFileContent
		{
			get
			{
				return _strCfgFileContent;
			}
			set
			{
				_strCfgFileContent = value;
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
		
		public int iSrcFileSize
		{
			get
			{
				return _iSrcFileSize;
			}
			set
			{
				_iSrcFileSize = value;
			}
		}
		
		public short nResult
		{
			get
			{
				return _nResult;
			}
			set
			{
				_nResult = value;
			}
		}
		
		/// <summary>
		/// Values are written in tag order, not in the declaration order of the backing fields
		/// below. The tag number alone decides where each value lands on the wire.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(strCfgFileContent, 0);
			_os.Write(iCrc, 1);
			_os.Write(iSrcFileSize, 2);
			_os.Write(nResult, 3);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			strCfgFileContent = (string) _is.Read(strCfgFileContent, 0, true);
			iCrc = (int) _is.Read(iCrc, 1, true);
			iSrcFileSize = (int) _is.Read(iSrcFileSize, 2, true);
			// nResult is declared short, so this unboxing cast and the value written under tag 3
			// have to stay short together. Changing one without the other would break the round
			// trip.
			nResult = (short) _is.Read(nResult, 3, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(strCfgFileContent, "strCfgFileContent");
			_ds.Display(iCrc, "iCrc");
			_ds.Display(iSrcFileSize, "iSrcFileSize");
			_ds.Display(nResult, "nResult");
		}
		
		private int _iCrc;
		private int _iSrcFileSize;
		private short _nResult = 0;
		/// <summary>
		/// The content string starts empty rather than null, so WriteTo on an unfilled reply still
		/// has a string to write.
		/// </summary>
		private string _strCfgFileContent = "";
	}
}
