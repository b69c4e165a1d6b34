/*
 * A Jce struct holding player statistics in two shapes: a list of TProfessionalStatistics on tag 0
 * and a string-keyed map of TProfStats on tag 2, with an int version on tag 1 between them. All
 * three tags are optional on read, and the three methods keep the same tag order.
 */
namespace MiniGameProtoTexasSO
{
	using Wup.Jce;
	using System.Collections.Generic;
	using System.Text;
	
	public sealed class TPlayerInfoExt : JceStruct
	{
		public List<TProfessionalStatistics> vecProfessionalStatistics{ get; set; }
		private int _nVersion = (int)0;
		public int nVersion
		{
			get
			{
				return this._nVersion;
			}
			set
			{
				this._nVersion = value;
			}
		}

		/// <summary>
		/// Jce writes and reads the whole dictionary as one map field under tag 2, with string keys
		/// and TProfStats values.
		/// </summary>
		public Dictionary<string, TProfStats> mapProfessionalStatistics{ get; set; }
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.vecProfessionalStatistics, 0);
			_os.Write(this.nVersion, 1);
			_os.Write(this.mapProfessionalStatistics, 2);
		}
		public override void ReadFrom(JceInputStream _is)
		{
			this.vecProfessionalStatistics = (List<TProfessionalStatistics>)_is.Read(this.vecProfessionalStatistics, 0, false);
			this.nVersion =  _is.Read(this.nVersion, 1, false);
			this.mapProfessionalStatistics = (Dictionary<string, TProfStats>)_is.Read(this.mapProfessionalStatistics, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display<TProfessionalStatistics>(this.vecProfessionalStatistics, "vecProfessionalStatistics");
			_ds.Display(this.nVersion, "nVersion");
			_ds.Display<string, TProfStats>(this.mapProfessionalStatistics, "mapProfessionalStatistics");
		}
	}

}
