/*
 * Base table data: nLowTakenBet, nUpperTakenBet and nDefaultTakenBet, an action duration, a ticket
 * amount, the player list, a bet raise rate, a raise-blind schedule and an ante, under Jce tags 0
 * to 8. Tags 0 to 5 are required and tags 6 to 8 are optional, so a sender may leave out the rate,
 * the schedule and the ante. The two lists have no initializer and stay null until assigned or
 * read.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;
namespace MiniGameProtoTexas
{
	public sealed class TCMD_NOTIFY_BASE_INFO : JceStruct
	{
		public TCMD_NOTIFY_BASE_INFO()
		{
		}
		
		public long nLowTakenBet
		{
			get
			{
				return _nLowTakenBet;
			}
			set
			{
				_nLowTakenBet = value;
			}
		}
		
		public long nUpperTakenBet
		{
			get
			{
				return _nUpperTakenBet;
			}
			set
			{
				_nUpperTakenBet = value;
			}
		}
		
		public long nDefaultTakenBet
		{
			get
			{
				return _nDefaultTakenBet;
			}
			set
			{
				_nDefaultTakenBet = value;
			}
		}
		
		public int nClientActionDuration
		{
			get
			{
				return _nClientActionDuration;
			}
			set
			{
				_nClientActionDuration = value;
			}
		}
		
		public long nTicket
		{
			get
			{
				return _nTicket;
			}
			set
			{
				_nTicket = value;
			}
		}
		
		public List< TPlayerInfo > vecPlayers
		{
			get;
			set;
		}
		
		public double dBetRaiseRate
		{
			get
			{
				return _dBetRaiseRate;
			}
			set
			{
				_dBetRaiseRate = value;
			}
		}
		
		public List< TSNGRaiseBlind > vecSNGRaiseBlindSchedule
		{
			get;
			set;
		}
		
		public long nAnte
		{
			get
			{
				return _nAnte;
			}
			set
			{
				_nAnte = value;
			}
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nLowTakenBet, 0);
			_os.Write(nUpperTakenBet, 1);
			_os.Write(nDefaultTakenBet, 2);
			_os.Write(nClientActionDuration, 3);
			_os.Write(nTicket, 4);
			_os.Write(vecPlayers, 5);
			// The unboxing cast in ReadFrom expects tag 6 to come back as a double, matching the
			// property type.
			_os.Write(dBetRaiseRate, 6);
			_os.Write(vecSNGRaiseBlindSchedule, 7);
			_os.Write(nAnte, 8);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			// The required tags 0 to 5 are read first. A stream missing any of them fails before
			// the optional tags are looked at.
			nLowTakenBet = (long) _is.Read(nLowTakenBet, 0, true);
			nUpperTakenBet = (long) _is.Read(nUpperTakenBet, 1, true);
			nDefaultTakenBet = (long) _is.Read(nDefaultTakenBet, 2, true);
			nClientActionDuration = (int) _is.Read(nClientActionDuration, 3, true);
			nTicket = (long) _is.Read(nTicket, 4, true);
			vecPlayers = (List< TPlayerInfo >) _is.Read(vecPlayers, 5, true);
			// From here on the tags are optional. On a reused object, a missing tag keeps the
			// previous message's value; for example, the ante from an earlier message stays if the
			// new one omits tag 8.
			dBetRaiseRate = (double) _is.Read(dBetRaiseRate, 6, false);
			vecSNGRaiseBlindSchedule = (List< TSNGRaiseBlind >) _is.Read(vecSNGRaiseBlindSchedule, 7, false);
			nAnte = (long) _is.Read(nAnte, 8, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nLowTakenBet, "nLowTakenBet");
			_ds.Display(nUpperTakenBet, "nUpperTakenBet");
			_ds.Display(nDefaultTakenBet, "nDefaultTakenBet");
			_ds.Display(nClientActionDuration, "nClientActionDuration");
			_ds.Display(nTicket, "nTicket");
			_ds.Display(vecPlayers, "vecPlayers");
			_ds.Display(dBetRaiseRate, "dBetRaiseRate");
			_ds.Display(vecSNGRaiseBlindSchedule, "vecSNGRaiseBlindSchedule");
			_ds.Display(nAnte, "nAnte");
		}
		
		private long _nLowTakenBet;
		private long _nUpperTakenBet;
		private long _nDefaultTakenBet;
		private int _nClientActionDuration;
		private long _nTicket;
		private double _dBetRaiseRate;
		/// <summary>
		/// The numeric fields have no initializer, so they start at 0 and 0.0 until assigned or
		/// read.
		/// </summary>
		private long _nAnte;
	}
}
