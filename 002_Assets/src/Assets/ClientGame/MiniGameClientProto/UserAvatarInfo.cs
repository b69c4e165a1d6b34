/*
 * Describes an avatar as a Jce record under tags 0 to 4: an ID, two picture strings, an entry
 * animation string and an end time. Only avatarId at tag 0 is required on read.
 */
#region Using directives

using System.Text;
using Wup.Jce;

#endregion

namespace MiniGameClientProto
{
	public sealed class UserAvatarInfo : JceStruct
	{
		
		private long _avatarId = 0L;
		private string _bigPic = string.Empty;
		private string _smallPic = string.Empty;
		private string _enterAnimation = string.Empty;
		/// <summary>
		/// A long written under tag 4. A payload without it leaves 0 on a fresh instance.
		/// </summary>
		private long _endTime = 0L;
		
		public UserAvatarInfo()
		{
		}
		
		public long avatarId
		{
			get
			{
				return _avatarId;
			}
			set
			{
				_avatarId = value;
			}
		}
		
		public string bigPic
		{
			get
			{
				return _bigPic;
			}
			set
			{
				_bigPic = value;
			}
		}
		
		public string smallPic
		{
			get
			{
				return _smallPic;
			}
			set
			{
				_smallPic = value;
			}
		}
		
		public string enterAnimation
		{
			get
			{
				return _enterAnimation;
			}
			set
			{
				_enterAnimation = value;
			}
		}
		
		public long endTime
		{
			get
			{
				return _endTime;
			}
			set
			{
				_endTime = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(avatarId, 0);
			_os.Write(bigPic, 1);
			_os.Write(smallPic, 2);
			_os.Write(enterAnimation, 3);
			_os.Write(endTime, 4);
		}

		/// <summary>
		/// Tags 1 to 4 are optional, so a payload that carries only the ID still reads. On a fresh
		/// instance it leaves the three strings empty and endTime at 0.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			avatarId = _is.Read(avatarId, 0, true);
			bigPic = _is.Read(bigPic, 1, false);
			smallPic = _is.Read(smallPic, 2, false);
			enterAnimation = _is.Read(enterAnimation, 3, false);
			endTime = _is.Read(endTime, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(avatarId, "avatarId");
			_ds.Display(bigPic, "bigPic");
			_ds.Display(smallPic, "smallPic");
			_ds.Display(enterAnimation, "enterAnimation");
			_ds.Display(endTime, "endTime");
		}

	}
}
