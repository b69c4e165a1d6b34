/*
 * Reports a wait state under Jce tags 0 to 2: a result ID, a wait count and an in-queue flag. The
 * first two are required and the flag is optional.
 */
#region Using directives

using System.Text;
using Wup.Jce;

#endregion

namespace MiniGameClientProto
{
	public sealed class TViewWaintEvent : JceStruct
	{
		
		private short _nResultID = 0;
		private short _nWaitNum = 0;
		/// <summary>
		/// Defaults to true. Since tag 2 is optional on read, a message without it leaves a fresh
		/// instance reporting that it is in the queue.
		/// </summary>
		private bool _bIsInQueue = true;
		
		public TViewWaintEvent()
		{
		}
		
		public short nResultID
		{
			get
			{
				return _nResultID;
			}
			set
			{
				_nResultID = value;
			}
		}
		
		public short nWaitNum
		{
			get
			{
				return _nWaitNum;
			}
			set
			{
				_nWaitNum = value;
			}
		}
		
		public bool bIsInQueue
		{
			get
			{
				return _bIsInQueue;
			}
			set
			{
				_bIsInQueue = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResultID, 0);
			_os.Write(nWaitNum, 1);
			_os.Write(bIsInQueue, 2);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			nResultID = _is.Read(nResultID, 0, true);
			nWaitNum = _is.Read(nWaitNum, 1, true);
			bIsInQueue = _is.Read(bIsInQueue, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nResultID, "nResultID");
			_ds.Display(nWaitNum, "nWaitNum");
			_ds.Display(bIsInQueue, "bIsInQueue");
		}

	}
}
