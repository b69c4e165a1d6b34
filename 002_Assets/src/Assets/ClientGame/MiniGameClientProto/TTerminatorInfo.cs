/*
 * Carries client build and device details as a Jce record: game version, channel strings, device
 * identifiers, OS type and version, model, carrier, network type, screen size and coordinates.
 * WriteTo places the fifteen values under tags 0 to 14, ReadFrom reads each of those tags as
 * required, and Display prints them in the same order under their property names. Strings start as
 * empty strings and numbers at zero, so an instance written before any property is set carries
 * those defaults.
 */
#region Using directives

using System.Text;
using Wup.Jce;

#endregion

namespace MiniGameClientProto
{
	public sealed class TTerminatorInfo : JceStruct
	{
		
		private int _iGameVersion = 0;
		private string _sSubChannel = string.Empty;
		private string _sMacAddr = string.Empty;
		private string _sIMEI = string.Empty;
		private int _iOSType = 0;
		private string _sOSVersion = string.Empty;
		private string _sPhoneModel = string.Empty;
		private string _sTeleComOper = string.Empty;
		private int _iNetworkType = 0;
		/// <summary>
		/// The name is spelled iScreenHight everywhere, including the Display label, so any lookup
		/// by name must use that spelling.
		/// </summary>
		private int _iScreenHight = 0;
		private int _iScreenWidth = 0;
		private string _sChannel1 = string.Empty;
		/// <summary>
		/// The coordinates are doubles written under tags 12 and 13, and nothing here checks their
		/// range.
		/// </summary>
		private double _dLongitude = 0;
		private double _dLatitude = 0;
		private string _QIMEI = string.Empty;
		
		public TTerminatorInfo()
		{
		}
		
		public int iGameVersion
		{
			get
			{
				return _iGameVersion;
			}
			set
			{
				_iGameVersion = value;
			}
		}
		
		public string sSubChannel
		{
			get
			{
				return _sSubChannel;
			}
			set
			{
				_sSubChannel = value;
			}
		}
		
		public string sMacAddr
		{
			get
			{
				return _sMacAddr;
			}
			set
			{
				_sMacAddr = value;
			}
		}
		
		public string sIMEI
		{
			get
			{
				return _sIMEI;
			}
			set
			{
				_sIMEI = value;
			}
		}
		
		public int iOSType
		{
			get
			{
				return _iOSType;
			}
			set
			{
				_iOSType = value;
			}
		}
		
		public string sOSVersion
		{
			get
			{
				return _sOSVersion;
			}
			set
			{
				_sOSVersion = value;
			}
		}
		
		public string sPhoneModel
		{
			get
			{
				return _sPhoneModel;
			}
			set
			{
				_sPhoneModel = value;
			}
		}
		
		public string sTeleComOper
		{
			get
			{
				return _sTeleComOper;
			}
			set
			{
				_sTeleComOper = value;
			}
		}
		
		public int iNetworkType
		{
			get
			{
				return _iNetworkType;
			}
			set
			{
				_iNetworkType = value;
			}
		}
		
		public int iScreenHight
		{
			get
			{
				return _iScreenHight;
			}
			set
			{
				_iScreenHight = value;
			}
		}
		
		public int iScreenWidth
		{
			get
			{
				return _iScreenWidth;
			}
			set
			{
				_iScreenWidth = value;
			}
		}
		
		public string sChannel1
		{
			get
			{
				return _sChannel1;
			}
			set
			{
				_sChannel1 = value;
			}
		}
		
		public double dLongitude
		{
			get
			{
				return _dLongitude;
			}
			set
			{
				_dLongitude = value;
			}
		}
		
		public double dLatitude
		{
			get
			{
				return _dLatitude;
			}
			set
			{
				_dLatitude = value;
			}
		}
		
		public string QIMEI
		{
			get
			{
				return _QIMEI;
			}
			set
			{
				_QIMEI = value;
			}
		}

		/// <summary>
		/// The tags here must stay paired with ReadFrom. For example, swapping iScreenHight (tag 9)
		/// and iScreenWidth (tag 10) in only one method would quietly exchange height and width on
		/// the receiving side, since both are ints.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iGameVersion, 0);
			_os.Write(sSubChannel, 1);
			_os.Write(sMacAddr, 2);
			_os.Write(sIMEI, 3);
			_os.Write(iOSType, 4);
			_os.Write(sOSVersion, 5);
			_os.Write(sPhoneModel, 6);
			_os.Write(sTeleComOper, 7);
			_os.Write(iNetworkType, 8);
			_os.Write(iScreenHight, 9);
			_os.Write(iScreenWidth, 10);
			_os.Write(sChannel1, 11);
			_os.Write(dLongitude, 12);
			_os.Write(dLatitude, 13);
			_os.Write(QIMEI, 14);
		}

		/// <summary>
		/// Every tag here is marked required, so an input must contain all fifteen, up to QIMEI at
		/// tag 14. Other records in this namespace mark their later tags optional instead.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			iGameVersion = _is.Read(iGameVersion, 0, true);
			sSubChannel = _is.Read(sSubChannel, 1, true);
			sMacAddr = _is.Read(sMacAddr, 2, true);
			sIMEI = _is.Read(sIMEI, 3, true);
			iOSType = _is.Read(iOSType, 4, true);
			sOSVersion = _is.Read(sOSVersion, 5, true);
			sPhoneModel = _is.Read(sPhoneModel, 6, true);
			sTeleComOper = _is.Read(sTeleComOper, 7, true);
			iNetworkType = _is.Read(iNetworkType, 8, true);
			iScreenHight = _is.Read(iScreenHight, 9, true);
			iScreenWidth = _is.Read(iScreenWidth, 10, true);
			sChannel1 = _is.Read(sChannel1, 11, true);
			dLongitude = _is.Read(dLongitude, 12, true);
			dLatitude = _is.Read(dLatitude, 13, true);
			QIMEI = _is.Read(QIMEI, 14, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iGameVersion, "iGameVersion");
			_ds.Display(sSubChannel, "sSubChannel");
			_ds.Display(sMacAddr, "sMacAddr");
			_ds.Display(sIMEI, "sIMEI");
			_ds.Display(iOSType, "iOSType");
			_ds.Display(sOSVersion, "sOSVersion");
			_ds.Display(sPhoneModel, "sPhoneModel");
			_ds.Display(sTeleComOper, "sTeleComOper");
			_ds.Display(iNetworkType, "iNetworkType");
			_ds.Display(iScreenHight, "iScreenHight");
			_ds.Display(iScreenWidth, "iScreenWidth");
			_ds.Display(sChannel1, "sChannel1");
			_ds.Display(dLongitude, "dLongitude");
			_ds.Display(dLatitude, "dLatitude");
			_ds.Display(QIMEI, "QIMEI");
		}

	}
}
