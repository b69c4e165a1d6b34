/*
 * Wraps a single flag under Jce tag 0, which is written, read back as required and printed by
 * name.
 */
#region Using directives

using System.Text;
using Wup.Jce;

#endregion

namespace MiniGameClientProto
{
	public sealed class TTaskCompleteMsg : JceStruct
	{
		
		/// <summary>
		/// Defaults to true, so a fresh instance reports completion until the flag is set or read
		/// otherwise.
		/// </summary>
		private bool _bTaskCompleted = true;
		
		public TTaskCompleteMsg()
		{
		}
		
		public bool bTaskCompleted
		{
			get
			{
				return _bTaskCompleted;
			}
			set
			{
				_bTaskCompleted = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(bTaskCompleted, 0);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			bTaskCompleted = _is.Read(bTaskCompleted, 0, true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(bTaskCompleted, "bTaskCompleted");
		}

	}
}
