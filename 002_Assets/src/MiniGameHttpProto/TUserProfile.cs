/*
 * Holds one user's profile (a long id, an open id string, a nickname, a picture string, a sex code
 * and a VIP flag) and moves it through the Jce tagged format under tags 0 to 5. The string fields
 * start as empty strings rather than null, so WriteTo and Display have a value for each even
 * before anything is assigned.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TUserProfile : JceStruct
	{
		public TUserProfile()
		{
		}
		
		public long lUin
		{
			get
			{
				return _lUin;
			}
			set
			{
				_lUin = value;
			}
		}
		
		public string sOpenID
		{
			get
			{
				return _sOpenID;
			}
			set
			{
				_sOpenID = value;
			}
		}
		
		public string sNickName
		{
			get
			{
				return _sNickName;
			}
			set
			{
				_sNickName = value;
			}
		}
		
		public string sPicture
		{
			get
			{
				return _sPicture;
			}
			set
			{
				_sPicture = value;
			}
		}
		
		public int iSex
		{
			get
			{
				return _iSex;
			}
			set
			{
				_iSex = value;
			}
		}
		
		public int iQQVIPFlag
		{
			get
			{
				return _iQQVIPFlag;
			}
			set
			{
				_iQQVIPFlag = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(lUin, 0);
			_os.Write(sOpenID, 1);
			_os.Write(sNickName, 2);
			_os.Write(sPicture, 3);
			_os.Write(iSex, 4);
			_os.Write(iQQVIPFlag, 5);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Fields are read in tag order. Each cast unboxes the returned object, so it must hold
			// exactly the property's type; for example, a boxed int would fail this long cast.
			lUin = (long) _is.Read(lUin, 0, true);
			sOpenID = (string) _is.Read(sOpenID, 1, true);
			sNickName = (string) _is.Read(sNickName, 2, true);
			sPicture = (string) _is.Read(sPicture, 3, true);
			iSex = (int) _is.Read(iSex, 4, true);
			// Only the VIP flag is optional. If tag 5 is missing, the value already on the object
			// is kept, which is 0 on a new instance.
			iQQVIPFlag = (int) _is.Read(iQQVIPFlag, 5, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(lUin, "lUin");
			_ds.Display(sOpenID, "sOpenID");
			_ds.Display(sNickName, "sNickName");
			_ds.Display(sPicture, "sPicture");
			_ds.Display(iSex, "iSex");
			_ds.Display(iQQVIPFlag, "iQQVIPFlag");
		}
		
		/// <summary>
		/// The initializers fix what an unread or unassigned profile reports: 0 for the numbers and
		/// empty strings for the text.
		/// </summary>
		private long _lUin = 0;
		private string _sOpenID = "";
		private string _sNickName = "";
		private string _sPicture = "";
		private int _iSex = 0x0;
		private int _iQQVIPFlag = 0x0;
	}
}
