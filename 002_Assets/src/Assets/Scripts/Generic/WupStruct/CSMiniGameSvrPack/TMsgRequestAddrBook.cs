/*
 * Carries an openid string, an access token string and a byte-list ticket as a JCE struct, under
 * tags 0, 1 and 2. WriteTo and ReadFrom must use the same tag numbers and types, because a peer
 * decodes each field by its tag.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBook : JceStruct
	{
		
		private string _sOpenID = string.Empty;
		
		private string _sAccessToken = string.Empty;
		
		public TMsgRequestAddrBook()
		{
		}
		
		///<summary>
		/// openid
		///</summary>
		public string sOpenID
		{
			get
			{
				return this._sOpenID;
			}
			set
			{
				this._sOpenID = value;
			}
		}
		
		///<summary>
		/// AccessToken
		///</summary>
		public string sAccessToken
		{
			get
			{
				return this._sAccessToken;
			}
			set
			{
				this._sAccessToken = value;
			}
		}
		
		///<summary>
		/// ServiceTicket
		///</summary>
		public List<byte> vServiceTicket { get; set; }
		
		
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.sOpenID, 0);
			_os.Write(this.sAccessToken, 1);
			_os.Write((object)this.vServiceTicket, 2);
		}
		
		/// <summary>
		/// All three tags are read as required. Both strings start as empty strings, but the ticket
		/// list stays null until it is assigned or read.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			this.sOpenID = _is.Read(this.sOpenID, 0, true);
			this.sAccessToken = _is.Read(this.sAccessToken, 1, true);
			// Read returns object, so the result is cast back to List<byte>.
			this.vServiceTicket = (List<byte>) _is.Read(this.vServiceTicket, 2, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.sOpenID, "sOpenID");
			_ds.Display(this.sAccessToken, "sAccessToken");
			_ds.Display(this.vServiceTicket, "vServiceTicket");
		}
		
	}
}
