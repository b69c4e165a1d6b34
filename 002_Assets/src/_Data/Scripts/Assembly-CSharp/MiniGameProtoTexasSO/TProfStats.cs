/*
 * A Jce struct pairing an int total round count on tag 0 with a list of TProfessionalStatistics on
 * tag 1. Both tags are required on read. TPlayerInfoExt in this namespace stores these structs as
 * the values of its string-keyed map.
 */
namespace MiniGameProtoTexasSO
{
	using Wup.Jce;
	using System.Collections.Generic;
	using System.Text;
	
	public sealed class TProfStats : JceStruct
	{
		private int _nTotalRoundCount = (int)0;
		public int nTotalRoundCount
		{
			get
			{
				return this._nTotalRoundCount;
			}
			set
			{
				this._nTotalRoundCount = value;
			}
		}

		/// <summary>
		/// Starts null and is filled only by assignment or by ReadFrom.
		/// </summary>
		public List<TProfessionalStatistics> vecProfessionalStatistics{ get; set; }
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.nTotalRoundCount, 0);
			_os.Write(this.vecProfessionalStatistics, 1);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			this.nTotalRoundCount =  _is.Read(this.nTotalRoundCount, 0, true);
			this.vecProfessionalStatistics = (List<TProfessionalStatistics>)_is.Read(this.vecProfessionalStatistics, 1, true);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(this.nTotalRoundCount, "nTotalRoundCount");
			_ds.Display<TProfessionalStatistics>(this.vecProfessionalStatistics, "vecProfessionalStatistics");
		}
	}

}
