/*
 * Carries a typed update under Jce tags 0 to 2, all required on read: a value type code, the uin
 * it applies to and a byte payload.
 */
#region Using directives

using System.Text;
using Wup.Jce;
using System.Collections.Generic;

#endregion

namespace MiniGameClientProto
{
	public sealed class TValueUpdateMsg : JceStruct
	{
		
		private int _valueType = 0;
		private long _updateUin = 0L;
		
		public TValueUpdateMsg()
		{
		}
		
		public int valueType
		{
			get
			{
				return _valueType;
			}
			set
			{
				_valueType = value;
			}
		}
		
		public long updateUin
		{
			get
			{
				return _updateUin;
			}
			set
			{
				_updateUin = value;
			}
		}
		
		/// <summary>
		/// Raw payload bytes at tag 2, stored without being interpreted here. There is no
		/// initializer, so the list is null on a fresh instance.
		/// </summary>
		public List<byte> updateData {
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(valueType, 0);
			_os.Write(updateUin, 1);
			_os.Write(updateData, 2);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			valueType = _is.Read(valueType, 0, true);
			updateUin = _is.Read(updateUin, 1, true);
			this.updateData = (List<byte>)_is.Read<List<byte>>(updateData, 2, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(valueType, "valueType");
			_ds.Display(updateUin, "updateUin");
			_ds.Display<byte>(updateData, "updateData");
		}

	}
}
