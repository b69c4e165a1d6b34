/*
 * Packs one chat message as a JCE struct under tags 0 to 4: a user uin, a group id, a chat-type
 * code, a message-type code and a text content. Both ids are written whatever the chat type, so
 * the receiver uses iChatType to tell which one matters. ReadFrom treats every tag as optional.
 */
using Wup.Jce;
using System.Text;

namespace MiniGameClientProto
{
	public sealed class TMsgRequestAddrBookChat : JceStruct
	{
		
		private long _lUin;
		
		private long _lGroupId;
		
		private int _iChatType;
		
		private int _iMsgType;
		
		/// <summary>
		/// Starts as an empty string rather than null, so a fresh message writes an empty content
		/// field.
		/// </summary>
		private string _sMsgContent = string.Empty;
		
		public TMsgRequestAddrBookChat()
		{
		}
		
		///<summary>
		/// 用户uin
		///</summary>
		public long lUin
		{
			get
			{
				return this._lUin;
			}
			set
			{
				this._lUin = value;
			}
		}
		
		///<summary>
		/// 组ID
		///</summary>
		public long lGroupId
		{
			get
			{
				return this._lGroupId;
			}
			set
			{
				this._lGroupId = value;
			}
		}
		
		///<summary>
		/// 0表示个人聊天，1表示组聊天
		///</summary>
		public int iChatType
		{
			get
			{
				return this._iChatType;
			}
			set
			{
				this._iChatType = value;
			}
		}
		
		///<summary>
		/// 0表示文字，1表示图片，2表示语音
		///</summary>
		public int iMsgType
		{
			get
			{
				return this._iMsgType;
			}
			set
			{
				this._iMsgType = value;
			}
		}
		
		///<summary>
		/// 内容
		///</summary>
		public string sMsgContent
		{
			get
			{
				return this._sMsgContent;
			}
			set
			{
				this._sMsgContent = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			// Each field keeps a fixed tag. A new field needs a new tag number, not a renumbering
			// of these, because peers match fields by tag.
			_os.Write(this.lUin, 0);
			_os.Write(this.lGroupId, 1);
			_os.Write(this.iChatType, 2);
			_os.Write(this.iMsgType, 3);
			_os.Write(this.sMsgContent, 4);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Because every tag is optional, a stream holding only tag 4 leaves lUin, lGroupId and
			// both type codes at their current values, which are 0 on a fresh instance.
			this.lUin = _is.Read(this.lUin, 0, false);
			this.lGroupId = _is.Read(this.lGroupId, 1, false);
			this.iChatType = _is.Read(this.iChatType, 2, false);
			this.iMsgType = _is.Read(this.iMsgType, 3, false);
			this.sMsgContent = _is.Read(this.sMsgContent, 4, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.lUin, "lUin");
			_ds.Display(this.lGroupId, "lGroupId");
			_ds.Display(this.iChatType, "iChatType");
			_ds.Display(this.iMsgType, "iMsgType");
			_ds.Display(this.sMsgContent, "sMsgContent");
		}
		
	}
}
