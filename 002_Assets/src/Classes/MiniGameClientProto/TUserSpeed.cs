/*
 * Pairs an int uin with an int speed under Jce tags 0 and 1, both required on read, and prints
 * them by name.
 */
#region Using directives

using System.Text;
using Wup.Jce;

#endregion

namespace MiniGameClientProto
{
	public sealed class TUserSpeed : JceStruct
	{
		
		private int _iUin = 0;
		private int _iSpeed = 0;
		
		public TUserSpeed()
		{
		}
		
		public int iUin
		{
			get
			{
				return _iUin;
			}
			set
			{
				_iUin = value;
			}
		}
		
		public int iSpeed
		{
			get
			{
				return _iSpeed;
			}
			set
			{
				_iSpeed = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iUin, 0);
			_os.Write(iSpeed, 1);
		}

		/// <summary>
		/// Neither tag is optional, so an input must carry both values.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			iUin = _is.Read(iUin, 0, true);
			iSpeed = _is.Read(iSpeed, 1, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iUin, "iUin");
			_ds.Display(iSpeed, "iSpeed");
		}

	}
}
