/*
 * Pairs a long uin on tag 0 with a list of hole-card ints on tag 1 as a Jce struct. ReadFrom marks
 * both tags as required, so a payload lacking either one fails to decode instead of falling back
 * to defaults.
 */
namespace MiniGameProtoTexas
{
	using Wup.Jce;
	using System.Collections.Generic;
	using System.Text;
	
	public sealed class THolePoker : JceStruct
	{
		private long _uiUin = (long)0;
		public long uiUin
		{
			get
			{
				return this._uiUin;
			}
			set
			{
				this._uiUin = value;
			}
		}

		public List<int> vecHolePokers{ get; set; }
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.uiUin, 0);
			_os.Write(this.vecHolePokers, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			this.uiUin =  _is.Read(this.uiUin, 0, true);
			this.vecHolePokers = (List<int>)_is.Read(this.vecHolePokers, 1, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.uiUin, "uiUin");
			_ds.Display<int>(this.vecHolePokers, "vecHolePokers");
		}
	}

}
