/*
 * Carries a time string, an income value and two lists as a Jce struct. WriteTo and ReadFrom must
 * use the same tags, 0 to 3, or the other side cannot decode it. Display prints the same fields
 * for logging.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGameRecord : JceStruct
	{
		public TGameRecord()
		{
		}

		string _strTime = string.Empty;
		public string strTime
		{
			get { return _strTime; }
			set { _strTime = value; }
		}

		long _uIncome = (long)0;
		public long uIncome
		{
			get { return _uIncome; }
			set { _uIncome = value; }
		}

		/// <summary>
		/// vecCard and vecBuf have no initializer, so both are null on a new instance until they
		/// are assigned or filled by ReadFrom.
		/// </summary>
		public List<int> vecCard { get; set; }

		public List<byte> vecBuf { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(strTime, 0);
			_os.Write(uIncome, 1);
			_os.Write((object)vecCard, 2);
			_os.Write((object)vecBuf, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			strTime = _is.Read(strTime, 0, true);
			uIncome = _is.Read(uIncome, 1, true);
			vecCard = (List<int>)_is.Read(vecCard, 2, true);
			vecBuf = (List<byte>)_is.Read(vecBuf, 3, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(strTime, "strTime");
			_ds.Display(uIncome, "uIncome");
			_ds.Display(vecCard, "vecCard");
			_ds.Display(vecBuf, "vecBuf");
		}

	}

}
