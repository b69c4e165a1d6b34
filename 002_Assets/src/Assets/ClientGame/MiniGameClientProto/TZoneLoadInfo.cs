/*
 * Carries only a zone's ID, online count and capacity under Jce tags 0 to 2, all required on read.
 */
#region Using directives

using System.Text;
using Wup.Jce;

#endregion

namespace MiniGameClientProto
{
	public sealed class TZoneLoadInfo : JceStruct
	{
		
		/// <summary>
		/// Here iZoneID is tag 0, while TZoneInfo writes its iZoneID under tag 1, so the two
		/// records do not share a layout.
		/// </summary>
		private short _iZoneID = 0;
		private int _iOnline = 0;
		private int _iCapacity = 0;
		
		public TZoneLoadInfo()
		{
		}
		
		public short iZoneID
		{
			get
			{
				return _iZoneID;
			}
			set
			{
				_iZoneID = value;
			}
		}
		
		public int iOnline
		{
			get
			{
				return _iOnline;
			}
			set
			{
				_iOnline = value;
			}
		}
		
		public int iCapacity
		{
			get
			{
				return _iCapacity;
			}
			set
			{
				_iCapacity = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iZoneID, 0);
			_os.Write(iOnline, 1);
			_os.Write(iCapacity, 2);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			iZoneID = _is.Read(iZoneID, 0, true);
			iOnline = _is.Read(iOnline, 1, true);
			iCapacity = _is.Read(iCapacity, 2, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iZoneID, "iZoneID");
			_ds.Display(iOnline, "iOnline");
			_ds.Display(iCapacity, "iCapacity");
		}

	}
}
