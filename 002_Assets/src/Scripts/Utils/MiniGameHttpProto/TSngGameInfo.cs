/*
 * Holds SNG statistics: the int counters iSNGGameNum, iSNGWinnerNum, iSNGChampionNum,
 * iSNGMasterScore, iSNGSecondNum and iSNGThirdNum, plus a weekly score and its rank. All eight are
 * written as tags 0 to 7 in property order and read back as required. Display shows them in the
 * same order.
 */
using System;
using System.Text;
using Wup.Jce;
namespace MiniGameHttpProto
{
	public sealed class TSngGameInfo : JceStruct 
	{
		public int iSNGGameNum
		{
			get{ return _iSNGGameNum;}
			set{ _iSNGGameNum = value;}
		}
		public int iSNGWinnerNum
		{
			get{ return _iSNGWinnerNum;}
			set{ _iSNGWinnerNum = value;}
		}
		public int iSNGChampionNum
		{
			get{ return _iSNGChampionNum;}
			set{ _iSNGChampionNum = value;}
		}
		/// <summary>
		/// iSNGMasterScore is placed at tag 3, between the champion count and the second-place
		/// count. Its position in the tag list matters more than its name.
		/// </summary>
		public int iSNGMasterScore
		{
			get{ return _iSNGMasterScore;}
			set{ _iSNGMasterScore = value;}
		}
		public int iSNGSecondNum
		{
			get{ return _iSNGSecondNum;}
			set{ _iSNGSecondNum = value;}
		}
		public int iSNGThirdNum
		{
			get{ return _iSNGThirdNum;}
			set{ _iSNGThirdNum = value;}
		}
		/// <summary>
		/// lWeekSngScore is the only 64-bit field here; the other seven are 32-bit ints.
		/// </summary>
		public long lWeekSngScore
		{
			get{ return _lWeekSngScore;}
			set{ _lWeekSngScore = value;}
		}
		/// <summary>
		/// iWeekSngScoreRank is tag 7, the last required tag. ReadFrom reads tags 0 to 7 one after
		/// another in this order.
		/// </summary>
		public int iWeekSngScoreRank
		{
			get{ return _iWeekSngScoreRank;}
			set{ _iWeekSngScoreRank = value;}
		}
		
		public TSngGameInfo()
		{
		}
		/// <summary>
		/// Every field starts at 0. There are no reference-type fields, so a new instance contains
		/// no nulls.
		/// </summary>
		private int _iSNGGameNum;
		private int _iSNGWinnerNum;
		private int _iSNGChampionNum;
		private int _iSNGMasterScore;
		private int _iSNGSecondNum;
		private int _iSNGThirdNum;
		private long _lWeekSngScore;
		private int _iWeekSngScoreRank;

		#region Serialization Methods
				
		/// <summary>
		/// 序列化到Stream中
		/// </summary>
		/// <param name="_os">接收序列化内容的Stream</param>
		public override void WriteTo(JceOutputStream _os)
		{
			// iSNGGameNum是一个int
			_os.Write(iSNGGameNum, 0);
			// iSNGWinnerNum是一个int
			_os.Write(iSNGWinnerNum, 1);
			// iSNGChampionNum是一个int
			_os.Write(iSNGChampionNum, 2);
			// iSNGMasterScore是一个int
			_os.Write(iSNGMasterScore, 3);
			// iSNGSecondNum是一个int
			_os.Write(iSNGSecondNum, 4);
			// iSNGThirdNum是一个int
			_os.Write(iSNGThirdNum, 5);
			// lWeekSngScore是一个long
			_os.Write(lWeekSngScore, 6);
			// iWeekSngScoreRank是一个int
			_os.Write(iWeekSngScoreRank, 7);
		}
		
		/// <summary>
		/// 从_is中解析出当前对象
		/// </summary>
		/// <param name="_is">需要解析的流</param>
		public override void ReadFrom(JceInputStream _is)
		{
			// 解析iSNGGameNum结构
			iSNGGameNum = _is.Read(iSNGGameNum, (int)0, true);
			// 解析iSNGWinnerNum结构
			iSNGWinnerNum = _is.Read(iSNGWinnerNum, (int)1, true);
			// 解析iSNGChampionNum结构
			iSNGChampionNum = _is.Read(iSNGChampionNum, (int)2, true);
			// 解析iSNGMasterScore结构
			iSNGMasterScore = _is.Read(iSNGMasterScore, (int)3, true);
			// 解析iSNGSecondNum结构
			iSNGSecondNum = _is.Read(iSNGSecondNum, (int)4, true);
			// 解析iSNGThirdNum结构
			iSNGThirdNum = _is.Read(iSNGThirdNum, (int)5, true);
			// 解析lWeekSngScore结构
			lWeekSngScore = _is.Read(lWeekSngScore, (int)6, true);
			// 解析iWeekSngScoreRank结构
			iWeekSngScoreRank = _is.Read(iWeekSngScoreRank, (int)7, true);
		}

		#endregion Serialization Methods
		#region Object Methods
		/// <summary>
		/// 展现对象内容
		/// </summary>
		/// <param name="_os">内容输出StringBuilder</param>
		/// <param name="_level">相对于根对象的内容展现深度</param>
		public override void Display(StringBuilder _os, int _level)
		{
			// Display prints all eight statistics in tag order, each under its property name, at
			// the depth given by _level.
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			// 展现iSNGGameNum="int" 
			_ds.Display(iSNGGameNum, "iSNGGameNum");
			// 展现iSNGWinnerNum="int" 
			_ds.Display(iSNGWinnerNum, "iSNGWinnerNum");
			// 展现iSNGChampionNum="int" 
			_ds.Display(iSNGChampionNum, "iSNGChampionNum");
			// 展现iSNGMasterScore="int" 
			_ds.Display(iSNGMasterScore, "iSNGMasterScore");
			// 展现iSNGSecondNum="int" 
			_ds.Display(iSNGSecondNum, "iSNGSecondNum");
			// 展现iSNGThirdNum="int" 
			_ds.Display(iSNGThirdNum, "iSNGThirdNum");
			// 展现lWeekSngScore="long" 
			_ds.Display(lWeekSngScore, "lWeekSngScore");
			// 展现iWeekSngScoreRank="int" 
			_ds.Display(iWeekSngScoreRank, "iWeekSngScoreRank");
		}
		#endregion Object Methods
	}
}
