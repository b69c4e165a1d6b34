/*
 * A Jce struct carrying a list of best-card ints on tag 0 and a professional-statistics struct on
 * tag 1. Both tags are optional on read. Neither property has an initializer, so both start null.
 */
namespace MiniGameProtoTexas
{
	using Wup.Jce;
	using System.Collections.Generic;
	using System.Text;
	
	public sealed class TPlayerInfoExt : JceStruct
	{
		public List<int> vecBestPokers{ get; set; }
		public TProfessionalStatistics stProfessionalStatistics{ get; set; }
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.vecBestPokers, 0);
			_os.Write(this.stProfessionalStatistics, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			this.vecBestPokers = (List<int>)_is.Read(this.vecBestPokers, 0, false);
			this.stProfessionalStatistics = (TProfessionalStatistics)_is.Read(this.stProfessionalStatistics, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display<int>(this.vecBestPokers, "vecBestPokers");
			_ds.Display<TProfessionalStatistics>(this.stProfessionalStatistics, "stProfessionalStatistics");
		}
	}

}
