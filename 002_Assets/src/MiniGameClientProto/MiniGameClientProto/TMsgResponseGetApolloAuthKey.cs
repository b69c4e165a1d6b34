/*
 * Carries a short result id, main and slave server ids each with two int URL fields, an auth key
 * string, an int expiry and an optional byte list, under tags 0 to 9. WriteTo writes them in tag
 * order, ReadFrom restores them with the same tags, and Display prints each field by name.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseGetApolloAuthKey : JceStruct
	{
		public TMsgResponseGetApolloAuthKey()
		{
		}
		short _nResultID = (short)0;
		public short nResultID
		{
			get{ return _nResultID;}
			set{ _nResultID = value;}
		}
		int _iMainSvrId = (int)0;
		public int iMainSvrId
		{
			get{ return _iMainSvrId;}
			set{ _iMainSvrId = value;}
		}
		/// <summary>
		/// The URL fields are typed int, not string, so they travel as ints under tags 2, 3, 5 and
		/// 6.
		/// </summary>
		int _iMainSvrURL1 = (int)0;
		public int iMainSvrURL1
		{
			get{ return _iMainSvrURL1;}
			set{ _iMainSvrURL1 = value;}
		}
		int _iMainSvrURL2 = (int)0;
		public int iMainSvrURL2
		{
			get{ return _iMainSvrURL2;}
			set{ _iMainSvrURL2 = value;}
		}
		int _iSlaveSvrId = (int)0;
		public int iSlaveSvrId
		{
			get{ return _iSlaveSvrId;}
			set{ _iSlaveSvrId = value;}
		}
		int _iSlaveSvrURL1 = (int)0;
		public int iSlaveSvrURL1
		{
			get{ return _iSlaveSvrURL1;}
			set{ _iSlaveSvrURL1 = value;}
		}
		int _iSlaveSvrURL2 = (int)0;
		public int iSlaveSvrURL2
		{
			get{ return _iSlaveSvrURL2;}
			set{ _iSlaveSvrURL2 = value;}
		}
		string _strAuthKey = string.Empty;
		public string strAuthKey
		{
			get{ return _strAuthKey;}
			set{ _strAuthKey = value;}
		}
		/// <summary>
		/// Because this field is an int, the expiry travels through the int Write and Read
		/// overloads under tag 8.
		/// </summary>
		int _iExpireTime = (int)0;
		public int iExpireTime
		{
			get{ return _iExpireTime;}
			set{ _iExpireTime = value;}
		}
		/// <summary>
		/// This list is declared last and takes the highest tag, 9. It has no initialiser, so it
		/// starts null.
		/// </summary>
		public List<byte> vecAuthKey {get; set;}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResultID, 0);
			_os.Write(iMainSvrId, 1);
			_os.Write(iMainSvrURL1, 2);
			_os.Write(iMainSvrURL2, 3);
			_os.Write(iSlaveSvrId, 4);
			_os.Write(iSlaveSvrURL1, 5);
			_os.Write(iSlaveSvrURL2, 6);
			_os.Write(strAuthKey, 7);
			_os.Write(iExpireTime, 8);
			_os.Write(vecAuthKey, 9);
		}
		
		/// <summary>
		/// Tags 0 to 8 are required, and only vecAuthKey at tag 9 is optional. A stream holding
		/// tags 0 to 8 alone still reads, and vecAuthKey keeps the value passed in, which is null
		/// on a fresh instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			nResultID = _is.Read(nResultID, 0, true);
			iMainSvrId = _is.Read(iMainSvrId, 1, true);
			iMainSvrURL1 = _is.Read(iMainSvrURL1, 2, true);
			iMainSvrURL2 = _is.Read(iMainSvrURL2, 3, true);
			iSlaveSvrId = _is.Read(iSlaveSvrId, 4, true);
			iSlaveSvrURL1 = _is.Read(iSlaveSvrURL1, 5, true);
			iSlaveSvrURL2 = _is.Read(iSlaveSvrURL2, 6, true);
			strAuthKey = _is.Read(strAuthKey, 7, true);
			iExpireTime = _is.Read(iExpireTime, 8, true);
			vecAuthKey = (List<byte>)_is.Read(vecAuthKey, 9, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(nResultID, "nResultID");
			_ds.Display(iMainSvrId, "iMainSvrId");
			_ds.Display(iMainSvrURL1, "iMainSvrURL1");
			_ds.Display(iMainSvrURL2, "iMainSvrURL2");
			_ds.Display(iSlaveSvrId, "iSlaveSvrId");
			_ds.Display(iSlaveSvrURL1, "iSlaveSvrURL1");
			_ds.Display(iSlaveSvrURL2, "iSlaveSvrURL2");
			_ds.Display(strAuthKey, "strAuthKey");
			_ds.Display(iExpireTime, "iExpireTime");
			_ds.Display(vecAuthKey, "vecAuthKey");
		}
	}
}
