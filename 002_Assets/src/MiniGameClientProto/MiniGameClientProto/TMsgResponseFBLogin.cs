/*
 * Carries a short result id, a login key string, two byte lists, a short service type, an extra
 * auth-data string and an int identity, under tags 0 to 6. WriteTo and ReadFrom use the same tag
 * for each field, and Display prints all seven fields by name.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseFBLogin : JceStruct
	{
		public TMsgResponseFBLogin()
		{
		}
		short _nResultID = (short)0;
		public short nResultID
		{
			get{ return _nResultID;}
			set{ _nResultID = value;}
		}
		string _strLoginKey = string.Empty;
		public string strLoginKey
		{
			get{ return _strLoginKey;}
			set{ _strLoginKey = value;}
		}
		/// <summary>
		/// This byte list has no initialiser, so it is null until assigned or read from tag 2.
		/// </summary>
		public List<byte> vecEncryptKey {get; set;}
		short _nSvcType = (short)0;
		public short nSvcType
		{
			get{ return _nSvcType;}
			set{ _nSvcType = value;}
		}
		public List<byte> vecSign {get; set;}
		string _sAuthDataEx = string.Empty;
		public string sAuthDataEx
		{
			get{ return _sAuthDataEx;}
			set{ _sAuthDataEx = value;}
		}
		int _iIdentity = (int)0;
		public int iIdentity
		{
			get{ return _iIdentity;}
			set{ _iIdentity = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResultID, 0);
			_os.Write(strLoginKey, 1);
			_os.Write(vecEncryptKey, 2);
			_os.Write(nSvcType, 3);
			_os.Write(vecSign, 4);
			_os.Write(sAuthDataEx, 5);
			_os.Write(iIdentity, 6);
		}
		
		/// <summary>
		/// Every tag is required, including both byte lists at tags 2 and 4. Each list comes back
		/// as an object and is cast to List&lt;byte&gt;.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			nResultID = _is.Read(nResultID, 0, true);
			strLoginKey = _is.Read(strLoginKey, 1, true);
			vecEncryptKey = (List<byte>)_is.Read(vecEncryptKey, 2, true);
			nSvcType = _is.Read(nSvcType, 3, true);
			vecSign = (List<byte>)_is.Read(vecSign, 4, true);
			sAuthDataEx = _is.Read(sAuthDataEx, 5, true);
			iIdentity = _is.Read(iIdentity, 6, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(nResultID, "nResultID");
			_ds.Display(strLoginKey, "strLoginKey");
			_ds.Display(vecEncryptKey, "vecEncryptKey");
			_ds.Display(nSvcType, "nSvcType");
			_ds.Display(vecSign, "vecSign");
			_ds.Display(sAuthDataEx, "sAuthDataEx");
			_ds.Display(iIdentity, "iIdentity");
		}
	}
}
