/*
 * Rich-info response holding a required eResult and TUserGameInfo on tags 0 and 1. It also has two
 * optional nested structs, TSngGameInfo and TMTTGameInfo, on tags 2 and 3.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameHttpProto
{
	public sealed class TGetUserGameRichInfoResp : JceStruct
	{
		public TGetUserGameRichInfoResp()
		{
		}

		int _eResult = (int)0;
		public int eResult
		{
			get { return _eResult; }
			set { _eResult = value; }
		}

		public TUserGameInfo stUserGameInfo { get; set; }

		/// <summary>
		/// Both of these start as null, and a missing tag on read leaves them unchanged, so callers
		/// may find null here.
		/// </summary>
		public TSngGameInfo stSngGameInfo { get; set; }

		public TMTTGameInfo stMttGameInfo { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(eResult, 0);
			// Each cast to JceStruct selects the nested-struct overload of Write.
			_os.Write((JceStruct)stUserGameInfo, 1);
			_os.Write((JceStruct)stSngGameInfo, 2);
			_os.Write((JceStruct)stMttGameInfo, 3);
		}

		public override void ReadFrom(JceInputStream _is)
		{
			eResult = _is.Read(eResult, 0, true);
			stUserGameInfo = (TUserGameInfo)_is.Read(stUserGameInfo, 1, true);
			stSngGameInfo = (TSngGameInfo)_is.Read(stSngGameInfo, 2, false);
			stMttGameInfo = (TMTTGameInfo)_is.Read(stMttGameInfo, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eResult, "eResult");
			_ds.Display(stUserGameInfo, "stUserGameInfo");
			_ds.Display(stSngGameInfo, "stSngGameInfo");
			_ds.Display(stMttGameInfo, "stMttGameInfo");
		}

	}
}
