/*
 * Holds two ints, success and getCoin, as a Jce struct on tags 0 and 1. Both are required on read,
 * and a fresh instance writes zeros.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetDailyAwardReq : JceStruct
	{
		public TGetDailyAwardReq()
		{
		}

		int _success = (int)0;
		public int success
		{
			get { return _success; }
			set { _success = value; }
		}

		int _getCoin = (int)0;
		public int getCoin
		{
			get { return _getCoin; }
			set { _getCoin = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(success, 0);
			_os.Write(getCoin, 1);
		}

		/// <summary>
		/// Each Read is given the field's current value, so the field's type decides which Read
		/// overload decodes the tag.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			success = _is.Read(success, 0, true);
			getCoin = _is.Read(getCoin, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(success, "success");
			_ds.Display(getCoin, "getCoin");
		}
	}
}
