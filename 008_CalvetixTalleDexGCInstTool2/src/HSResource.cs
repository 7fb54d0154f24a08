/*
 * Maps numeric status codes of three device types, chosen by an HSType value of 1, 2 or 3, to
 * localized display strings and back again. Three static arrays are sized from the public count
 * fields and filled once in the static constructor with HSS_ResTable number/text pairs read from
 * the project's resources, so every instance shares the same tables. GetHSStausString looks a
 * number up and writes the matching text into a ref argument. GetHSStatusID does the reverse,
 * comparing text and returning a number. The string parameters carry MarshalAs BStr attributes for
 * COM interop callers.
 */
using System;
using System.Runtime.InteropServices;

using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GUC.CalvetixGC2.Tool;

namespace Calvetix.TalleDex.GCInstTool2
{
	/// <summary>
	/// The GCInstTool2 object.
	/// </summary>
	public class HSResource
	{
		#region "public Methods"
		/// <summary>
		/// HS status regist count.
		/// </summary>
		public static int TMHSStatus = 25;
		/// <summary>
		/// HS20 status regist count.
		/// </summary>
		public static int HS20Status = 28;
		/// <summary>
		/// HS10 status regist count.
		/// </summary>
		public static int HS10Status = 39;
		/// <summary>
		/// HSResource constructor.
		/// </summary>
		static HSResource() {
			// CResourceManager.Initialize runs before any resource string below is read. The array
			// field initializers have already allocated the three tables at this point, because C#
			// runs static field initializers before the static constructor body. Those arrays were
			// sized from TMHSStatus, HS20Status and HS10Status, which are declared earlier.
			Calvetix.TalleDex.GUC.CalvetixGC2.Tool.CResourceManager.Initialize();

			//HSStatus
			_tmhsTable[0] = new HSS_ResTable(0, Properties.Resources.IDS_MON_HS_STATUS_NOSTATUS);
			// Each pair stores a status number and its resource text. The text is read once here
			// and kept in the table. Later lookups return that stored text and do not read the
			// resource again.
			_tmhsTable[1] = new HSS_ResTable(10, Properties.Resources.IDS_MON_HS_STATUS_INITIALIZATION);
			_tmhsTable[2] = new HSS_ResTable(11, Properties.Resources.IDS_MON_HS_STATUS_STANDBY);
			_tmhsTable[3] = new HSS_ResTable(12, Properties.Resources.IDS_MON_HS_STATUS_WAITINGFOREXTREADY);
			_tmhsTable[4] = new HSS_ResTable(13, Properties.Resources.IDS_MON_HS_STATUS_PREPARATION);
			_tmhsTable[5] = new HSS_ResTable(14, Properties.Resources.IDS_MON_HS_STATUS_EQUILIBRATION);
			_tmhsTable[6] = new HSS_ResTable(15, Properties.Resources.IDS_MON_HS_STATUS_STOPPING);
			_tmhsTable[7] = new HSS_ResTable(16, Properties.Resources.IDS_MON_HS_STATUS_FINISHING);
			_tmhsTable[8] = new HSS_ResTable(17, Properties.Resources.IDS_MON_HS_STATUS_MAGAZINEMOVING);
			_tmhsTable[9] = new HSS_ResTable(18, Properties.Resources.IDS_MON_HS_STATUS_EXTTHERMOSTATTING);
			// The TMHS numbers are not contiguous: there is no 19, and 29 is also skipped further
			// down. So an array index is not a status number, and both lookup methods scan the
			// table for the value instead of indexing into it.
			_tmhsTable[10] = new HSS_ResTable(20, Properties.Resources.IDS_MON_HS_STATUS_THERMOSTATTING);
			_tmhsTable[11] = new HSS_ResTable(21, Properties.Resources.IDS_MON_HS_STATUS_PRESSURIZATION);
			_tmhsTable[12] = new HSS_ResTable(22, Properties.Resources.IDS_MON_HS_STATUS_INJECTION);
			_tmhsTable[13] = new HSS_ResTable(23, Properties.Resources.IDS_MON_HS_STATUS_WITHDRAWAL);
			_tmhsTable[14] = new HSS_ResTable(24, Properties.Resources.IDS_MON_HS_STATUS_VENTING);
			_tmhsTable[15] = new HSS_ResTable(25, Properties.Resources.IDS_MON_HS_STATUS_CRYOFOCUSING);
			_tmhsTable[16] = new HSS_ResTable(26, Properties.Resources.IDS_MON_HS_STATUS_PRECUTTING);
			_tmhsTable[17] = new HSS_ResTable(27, Properties.Resources.IDS_MON_HS_STATUS_BACKFLUSHING);
			_tmhsTable[18] = new HSS_ResTable(28, Properties.Resources.IDS_MON_HS_STATUS_RUN);
			_tmhsTable[19] = new HSS_ResTable(30, Properties.Resources.IDS_MON_HS_STATUS_BACKFLUSHCAL);
			_tmhsTable[20] = new HSS_ResTable(31, Properties.Resources.IDS_MON_HS_STATUS_LEAKTEST);
			_tmhsTable[21] = new HSS_ResTable(32, Properties.Resources.IDS_MON_HS_STATUS_ERRORCONDITION);
			_tmhsTable[22] = new HSS_ResTable(33, Properties.Resources.IDS_MON_HS_STATUS_ECONOMYMODE);
			_tmhsTable[23] = new HSS_ResTable(34, Properties.Resources.IDS_MON_HS_STATUS_CRYOFOCUSTEST);
			// Index 24 is the last slot that TMHSStatus (25) allows. Adding an entry without
			// raising the count throws IndexOutOfRangeException during type initialization. After
			// that, every later use of HSResource fails with TypeInitializationException.
			_tmhsTable[24] = new HSS_ResTable(99, Properties.Resources.IDS_MON_STATUS_NOTCONNECTED);

			//PTHSStatus
			_hs20Table[0] = new HSS_ResTable(0, Properties.Resources.IDS_MON_HS20_STATUS_STOPPING);
			_hs20Table[1] = new HSS_ResTable(1, Properties.Resources.IDS_MON_HS20_STATUS_INITIALIZE);
			_hs20Table[2] = new HSS_ResTable(2, Properties.Resources.IDS_MON_HS20_STATUS_STANDBY);
			_hs20Table[3] = new HSS_ResTable(3, Properties.Resources.IDS_MON_HS20_STATUS_NOTRERADY);
			_hs20Table[4] = new HSS_ResTable(4, Properties.Resources.IDS_MON_HS20_STATUS_QUEUE);
			_hs20Table[5] = new HSS_ResTable(5, Properties.Resources.IDS_MON_HS20_STATUS_SYSTEMCHECK);
			_hs20Table[6] = new HSS_ResTable(7, Properties.Resources.IDS_MON_HS20_STATUS_ABORT);
			_hs20Table[7] = new HSS_ResTable(8, Properties.Resources.IDS_MON_HS20_STATUS_PRETEATINITIALIZE);
			_hs20Table[8] = new HSS_ResTable(9, Properties.Resources.IDS_MON_HS20_STATUS_HEATERWAIT);
			_hs20Table[9] = new HSS_ResTable(10, Properties.Resources.IDS_MON_HS20_STATUS_CARRYINQUEUE);
			_hs20Table[10] = new HSS_ResTable(11, Properties.Resources.IDS_MON_HS20_STATUS_PRESSURIZE);
			_hs20Table[11] = new HSS_ResTable(12, Properties.Resources.IDS_MON_HS20_STATUS_PRESSURIZEEQUILIB);
			_hs20Table[12] = new HSS_ResTable(13, Properties.Resources.IDS_MON_HS20_STATUS_VENT);
			_hs20Table[13] = new HSS_ResTable(14, Properties.Resources.IDS_MON_HS20_STATUS_VENTEQUILIB);
			_hs20Table[14] = new HSS_ResTable(15, Properties.Resources.IDS_MON_HS20_STATUS_DRYPURGE);
			_hs20Table[15] = new HSS_ResTable(16, Properties.Resources.IDS_MON_HS20_STATUS_INJECT);
			_hs20Table[16] = new HSS_ResTable(17, Properties.Resources.IDS_MON_HS20_STATUS_VIALCOOLING);
			_hs20Table[17] = new HSS_ResTable(18, Properties.Resources.IDS_MON_HS20_STATUS_VIALRETURN);
			_hs20Table[18] = new HSS_ResTable(19, Properties.Resources.IDS_MON_HS20_STATUS_PRETREATQUEUE);
			_hs20Table[19] = new HSS_ResTable(20, Properties.Resources.IDS_MON_HS20_STATUS_EQUILIB);
			_hs20Table[20] = new HSS_ResTable(23, Properties.Resources.IDS_MON_HS20_STATUS_CARRYIN);
			_hs20Table[21] = new HSS_ResTable(24, Properties.Resources.IDS_MON_HS20_STATUS_CARRYOUT);
			_hs20Table[22] = new HSS_ResTable(25, Properties.Resources.IDS_MON_HS20_STATUS_CARRYOUTQUEUE);
			_hs20Table[23] = new HSS_ResTable(26, Properties.Resources.IDS_MON_HS20_STATUS_VIALMOVING);
			// Numbers 257 to 259 sit far above the rest of the HS20 range. The lookups match them
			// exactly like any other key.
			_hs20Table[24] = new HSS_ResTable(257, Properties.Resources.IDS_MON_HS20_STATUS_EXTTHERMO_GC);
			_hs20Table[25] = new HSS_ResTable(258, Properties.Resources.IDS_MON_HS20_STATUS_EXTTHERMO_TRAP);
			_hs20Table[26] = new HSS_ResTable(259, Properties.Resources.IDS_MON_HS20_STATUS_EXTTHERMO_VIAL);
			// int.MinValue is treated as an ordinary key. GetHSStausString returns this text only
			// when the caller passes exactly int.MinValue, and GetHSStatusID returns int.MinValue
			// when given this text.
			_hs20Table[27] = new HSS_ResTable(int.MinValue, Properties.Resources.IDS_MON_HS20_STATUS_ERROR);

			//HS10Status
			_hs10Table[0] = new HSS_ResTable(1, Properties.Resources.IDS_MON_HS20_STATUS_INITIALIZE);
			_hs10Table[1] = new HSS_ResTable(34, Properties.Resources.IDS_MON_HS10_STATUS_WAITINGCOMMAND);
			_hs10Table[2] = new HSS_ResTable(35, Properties.Resources.IDS_MON_HS10_STATUS_WAITINGTEMP);
			_hs10Table[3] = new HSS_ResTable(36, Properties.Resources.IDS_MON_HS10_STATUS_SELFTEST);
			_hs10Table[4] = new HSS_ResTable(23, Properties.Resources.IDS_MON_HS20_STATUS_CARRYIN);
			_hs10Table[5] = new HSS_ResTable(24, Properties.Resources.IDS_MON_HS20_STATUS_CARRYOUT);
			_hs10Table[6] = new HSS_ResTable(9, Properties.Resources.IDS_MON_HS20_STATUS_HEATERWAIT);
			_hs10Table[7] = new HSS_ResTable(2, Properties.Resources.IDS_MON_HS20_STATUS_STANDBY);
			_hs10Table[8] = new HSS_ResTable(38, Properties.Resources.IDS_MON_HS10_STATUS_CARRYOUTVIALINOVEN);
			_hs10Table[9] = new HSS_ResTable(20, Properties.Resources.IDS_MON_HS20_STATUS_EQUILIB);
			_hs10Table[10] = new HSS_ResTable(32, Properties.Resources.IDS_MON_HS10_STATUS_MIXING);
			_hs10Table[11] = new HSS_ResTable(33, Properties.Resources.IDS_MON_HS10_STATUS_MIXINGEQ);
			_hs10Table[12] = new HSS_ResTable(11, Properties.Resources.IDS_MON_HS20_STATUS_PRESSURIZE);
			// This has the same text as number 11 at index 12. GetHSStatusID scans in array order
			// and returns the first match, so the pressurize text maps back to 11 and never to 47.
			_hs10Table[13] = new HSS_ResTable(47, Properties.Resources.IDS_MON_HS20_STATUS_PRESSURIZE);
			_hs10Table[14] = new HSS_ResTable(12, Properties.Resources.IDS_MON_HS20_STATUS_PRESSURIZEEQUILIB);
			_hs10Table[15] = new HSS_ResTable(13, Properties.Resources.IDS_MON_HS20_STATUS_VENT);
			// The vent text is also stored under 13 at index 15, which comes first. So a reverse
			// lookup of this text yields 13, never 48.
			_hs10Table[16] = new HSS_ResTable(48, Properties.Resources.IDS_MON_HS20_STATUS_VENT);
			_hs10Table[17] = new HSS_ResTable(14, Properties.Resources.IDS_MON_HS20_STATUS_VENTEQUILIB);
			_hs10Table[18] = new HSS_ResTable(16, Properties.Resources.IDS_MON_HS20_STATUS_INJECT);
			_hs10Table[19] = new HSS_ResTable(49, Properties.Resources.IDS_MON_HS10_STATUS_WAITSTABLEAFTERINJECTION);
			_hs10Table[20] = new HSS_ResTable(39, Properties.Resources.IDS_MON_HS10_STATUS_CHECKINGDRAWOUTNEEDLE);
			_hs10Table[21] = new HSS_ResTable(40, Properties.Resources.IDS_MON_HS10_STATUS_PURGING);
			_hs10Table[22] = new HSS_ResTable(41, Properties.Resources.IDS_MON_HS10_STATUS_MAINTENANCE);
			_hs10Table[23] = new HSS_ResTable(42, Properties.Resources.IDS_MON_HS10_STATUS_ADJUSTACTUATORS);
			// In the HS10 table, 0 stands for the not-connected text. In the TMHS table that text
			// is keyed 99 and 0 means no status, so the same number reads differently depending on
			// nHSType.
			_hs10Table[24] = new HSS_ResTable(0, Properties.Resources.IDS_MON_STATUS_NOTCONNECTED);
			_hs10Table[25] = new HSS_ResTable(257, Properties.Resources.IDS_MON_HS20_STATUS_EXTTHERMO_GC);
			_hs10Table[26] = new HSS_ResTable(43, Properties.Resources.IDS_MON_HS10_STATUS_WAITGCREADY_INJECTION);
			_hs10Table[27] = new HSS_ResTable(44, Properties.Resources.IDS_MON_HS10_STATUS_WAITGCREADY_NEXTSCHEDULE);
			_hs10Table[28] = new HSS_ResTable(45, Properties.Resources.IDS_MON_HS10_STATUS_LEAKCHECK);
			_hs10Table[29] = new HSS_ResTable(46, Properties.Resources.IDS_MON_HS10_STATUS_ADJUSTPRESSURE);
			_hs10Table[30] = new HSS_ResTable(int.MinValue, Properties.Resources.IDS_MON_HS20_STATUS_ERROR);
			_hs10Table[31] = new HSS_ResTable(37, Properties.Resources.IDS_MON_HS10_STATUS_VIALINOVEN);
			_hs10Table[32] = new HSS_ResTable(3, Properties.Resources.IDS_MON_HS20_STATUS_NOTRERADY);
			_hs10Table[33] = new HSS_ResTable(4, Properties.Resources.IDS_MON_HS20_STATUS_QUEUE);
			_hs10Table[34] = new HSS_ResTable(7, Properties.Resources.IDS_MON_HS20_STATUS_ABORT);
			_hs10Table[35] = new HSS_ResTable(19, Properties.Resources.IDS_MON_HS20_STATUS_PRETREATQUEUE);
			_hs10Table[36] = new HSS_ResTable(50, Properties.Resources.IDS_MON_HS10_STATUS_SAVEMODE);
			_hs10Table[37] = new HSS_ResTable(51, Properties.Resources.IDS_MON_HS10_STATUS_COOLING);
			// Index 38 is the last slot that HS10Status (39) allows. Any new entry needs the count
			// raised as well.
			_hs10Table[38] = new HSS_ResTable(52, Properties.Resources.IDS_MON_HS10_STATUS_MOVINGTRAY);
		}

		/// <summary>
		/// GetHSStatusID.
		/// </summary>
		/// <param name="strStatus">strStatus.</param>
		/// <param name="nHSType">nHSType.</param>
		/// <returns>return.</returns>
		public int GetHSStatusID( [MarshalAs(UnmanagedType.BStr)] string strStatus , short nHSType )
		{
			// nHSType is compared with the enum values cast to short. Any value other than 1, 2 or
			// 3 skips all three branches and goes straight to return 0.
			if (nHSType == (short)HSType.TMHS)
			{
				foreach (HSS_ResTable iHSStatus in _tmhsTable)
				{
					// CompareTo is called on strStatus, so strStatus must not be null. The
					// comparison uses the current culture. The first entry whose text compares
					// equal wins, which decides the result for the duplicated HS10 texts.
					if (strStatus.CompareTo(iHSStatus.StatusString) == 0) return iHSStatus.StatusNum;
				}
			} 
			else if( nHSType == (short)HSType.HS20 )
			{
				foreach ( HSS_ResTable iPTSStatus in _hs20Table )
				{
					if( strStatus.CompareTo( iPTSStatus.StatusString ) == 0 ) return iPTSStatus.StatusNum;
				}
			}
			else if ( nHSType == (short)HSType.HS10 )
			{
				foreach ( HSS_ResTable iHS10Status in _hs10Table )
				{
					if( strStatus.CompareTo( iHS10Status.StatusString ) == 0 ) return iHS10Status.StatusNum;
				}
			}
			// This line is reached when no text matches or the type is unknown. Each of the three
			// tables also holds an entry numbered 0, so a result of 0 alone does not show whether
			// a match was found.
			return 0;
		}
		
		/// <summary>
		/// GetHSStausString.
		/// </summary>
		/// <param name="strName">strName.</param>
		/// <param name="nStatusID">nStatusID.</param>
		/// <param name="nHSType">nHSType.</param>
		public void GetHSStausString([MarshalAs(UnmanagedType.BStr)] ref string strName , int nStatusID ,short nHSType )
		{	
			// strName is written only when a number matches. If the type is unknown or no entry
			// carries nStatusID, the caller gets back whatever value the string held before the
			// call.
			if( nHSType == (short)HSType.TMHS )
			{
				foreach (HSS_ResTable iHSTable in _tmhsTable)
				{
					// The loop has no break, so the last matching entry would win. However, each
					// table holds every number once, so at most one entry matches. For example,
					// type 2 with 257 sets the EXTTHERMO_GC text.
					if(nStatusID == iHSTable.StatusNum)
					{
						strName = iHSTable.StatusString;
					}
				}
			}
			else if( nHSType == (short)HSType.HS20 )
			{
				foreach (HSS_ResTable iHSTable in _hs20Table)
				{
					if(nStatusID == iHSTable.StatusNum)
					{
						strName = iHSTable.StatusString;
					}
				}
			}
			else if (nHSType == (short)HSType.HS10)
			{
				// For HS10, passing 0 yields the not-connected text. The same 0 in the HS20 branch
				// yields the stopping text instead.
				foreach (HSS_ResTable iHSTable in _hs10Table)
				{
					if(nStatusID == iHSTable.StatusNum)
					{
						strName = iHSTable.StatusString;
					}
				}
			}
		}

		#endregion
		#region "Members"
		/// <summary>
		/// The _tmhsTable variable.
		/// </summary>
		private static HSS_ResTable[] _tmhsTable = new HSS_ResTable[TMHSStatus];
		/// <summary>
		/// The _hs20Table variable.
		/// </summary>
		private static HSS_ResTable[] _hs20Table = new HSS_ResTable[HS20Status];
		/// <summary>
		/// The _hs10Table variable.
		/// </summary>
		private static HSS_ResTable[] _hs10Table = new HSS_ResTable[HS10Status];
		#endregion
		/// <summary>
		/// Store HSA Status way
		/// </summary>
		public enum HSType
		{
			/// <summary>
			/// TMHS
			/// </summary>
			TMHS = 1,
			/// <summary>
			/// HS20
			/// </summary>
			HS20 = 2,
			/// <summary>
			/// HS10
			/// </summary>
			HS10 = 3
		}
	}

	#region "Table definition class for Status String resources of Thermal desorption device" 
	/// <summary>
	/// HSS_ResTable class
	/// </summary>
	public class HSS_ResTable
	{
		#region "members"
		/// <summary>
		/// status registration number 
		/// </summary>
		private int _hssStatusNum;
		/// <summary>
		/// Status String
		/// </summary>
		private string _hssStatusString;
		#endregion
		#region "properties"
		/// <summary>
		/// StatusNum property(read, write)
		/// <para>default value:int 0</para>
		/// </summary>
		public int StatusNum
		{
			// HSResource only reads StatusNum and StatusString. Entries sit in shared static
			// tables, so a setter call on one of them would change the lookups seen by every
			// instance.
			get { return _hssStatusNum; }
			set { _hssStatusNum = value; }
		}

		/// <summary>
		/// StatusString property(read, write)
		/// <para>default value:null</para>
		/// </summary>
		public string StatusString
		{
			get { return _hssStatusString; }
			set { _hssStatusString = value; }
		}
		#endregion
		#region "Constructor"
		/// <summary>
		/// Constractor
		/// <para>Set up Status default value</para>
		/// </summary>
		public HSS_ResTable(int statusID , string statusString)
		{
			// Both values are stored as given, with no checks. If statusString were null,
			// GetHSStausString would hand back null on a match. GetHSStatusID's CompareTo treats a
			// null argument as less than any non-null string, so such an entry would match no
			// non-null input.
			_hssStatusNum = statusID;
			_hssStatusString = statusString;
		}
		#endregion
	}
	#endregion
}
