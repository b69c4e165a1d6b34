/*
 * Carries one message entry under Jce tags 0 to 6, with only tag 0 required on read: type, title,
 * content, last time, icon, a key and an unread count. It also implements IComparable so a list of
 * entries can be sorted. Entries with iType 0 come first, and within each group larger lLastTime
 * values come first.
 */
namespace MiniGameClientProto {
	using System;
	using System.Text;
	using Wup.Jce;
	

	public sealed class TDynamicMessage : JceStruct, System.IComparable {

		public TDynamicMessage() {
		}

		int _iType = 0;
		public int iType {
			get {
				return _iType;
			}
			
			set {
				_iType = value;
			}
		}

		string _strTitle = string.Empty;
		public string strTitle {
			get {
				return _strTitle;
			}
			
			set {
				_strTitle = value;
			}
		}

		string _strContent = string.Empty;
		public string strContent {
			get {
				return _strContent;
			}
			
			set {
				_strContent = value;
			}
		}

		long _lLastTime = (long)0;
		public long lLastTime {
			get {
				return _lLastTime;
			}
			
			set {
				_lLastTime = value;
			}
		}

		string _strIcon = string.Empty;
		public string strIcon {
			get {
				return _strIcon;
			}
			
			set {
				_strIcon = value;
			}
		}

		int _iKey1 = (int)0;
		public int iKey1 {
			get {
				return _iKey1;
			}
			
			set {
				_iKey1 = value;
			}
		}

		int _iNoReadMsgNum = (int)0;
		public int iNoReadMsgNum {
			get {
				return _iNoReadMsgNum;
			}
			
			set {
				_iNoReadMsgNum = value;
			}
		}

		public override void WriteTo(JceOutputStream _os) {
			_os.Write(iType, 0);
			_os.Write(strTitle, 1);
			_os.Write(strContent, 2);
			_os.Write(lLastTime, 3);
			_os.Write(strIcon, 4);
			_os.Write(iKey1, 5);
			_os.Write(iNoReadMsgNum, 6);
		}

		public override void ReadFrom(JceInputStream _is) {

			iType = _is.Read(iType, 0, true);
			strTitle = _is.Read(strTitle, 1, false);
			strContent = _is.Read(strContent, 2, false);
			lLastTime = _is.Read(lLastTime, 3, false);
			strIcon = _is.Read(strIcon, 4, false);
			iKey1 = _is.Read(iKey1, 5, false);
			iNoReadMsgNum = _is.Read(iNoReadMsgNum, 6, false);

		}

		public override void Display(StringBuilder _os, int _level) {
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iType, "iType");
			_ds.Display(strTitle, "strTitle");
			_ds.Display(strContent, "strContent");
			_ds.Display(lLastTime, "lLastTime");
			_ds.Display(strIcon, "strIcon");
			_ds.Display(iKey1, "iKey1");
			_ds.Display(iNoReadMsgNum, "iNoReadMsgNum");
		}

		/// <summary>
		/// Casts obj with as and reads o's fields directly, so it expects another TDynamicMessage.
		/// Example: A{iType 0, lLastTime 5} against B{iType 3, lLastTime 9} returns -2, putting A
		/// first. B against C{iType 4, lLastTime 2} returns -1 because 9 &gt; 2, putting B first.
		/// Two different nonzero types are ordered only by time.
		/// </summary>
		public int CompareTo(object obj) {
			TDynamicMessage o = obj as TDynamicMessage;

			if (0 == o.iType && 0 != iType) return 2;
			else if (0 == iType && 0 != o.iType) return -2;
			else if (lLastTime > o.lLastTime) return -1;
			else if (lLastTime < o.lLastTime) return 1;
			else return 0;
		}

	}

}
