/*
 * Supplies, per module kind, the ROM versions that virtual auto-configuration may report.
 * GetVirtualRomVersionList switches on the module kind and calls one builder, which returns a new
 * list of PossibleRomVersion entries, each pairing a set of type codes with the version text from
 * one static double table. Within each list no type code appears in two entries, and every table
 * holds a single version. Each call builds fresh lists and copies the tables into strings, so a
 * caller can change the result without affecting later calls.
 */
using System.Collections.Generic;

using Calvetix.BELRARO.VirtualMode;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
	/// <summary>
	/// 仮想オートコンフィグレーションで設定対象とするROMバージョンを保持するクラス
	/// </summary>
	public static class VirtualRomVersionInformation
	{
		#region SampleConfigurationIF.UI.ExpReady.RomVersionInformationクラス
		/// <summary>
		/// Versions are kept as doubles and become two-decimal text only in the PossibleRomVersion
		/// constructor, so a value written 1.1 or 1.10 turns into "1.10".
		/// </summary>
		private static readonly double[] RomVersion_CBM20A = { 2.40 };
		private static readonly double[] RomVersion_CBM20Alite = { 2.40 };
		private static readonly double[] RomVersion_LC30AD = { 3.00 };
		private static readonly double[] RomVersion_LC20AD = { 1.12 };
		private static readonly double[] RomVersion_LC20AT = { 1.10 };
		private static readonly double[] RomVersion_CTO30AS = { 3.00 };
		private static readonly double[] RomVersion_CTO30A = { 3.00 };
		private static readonly double[] RomVersion_CTO20Ax = { 1.07 };
		private static readonly double[] RomVersion_SIL30ACMP = { 3.00 };
		private static readonly double[] RomVersion_SIL30AC = { 3.00 };
		private static readonly double[] RomVersion_SIL20Ax = { 1.25 };
		private static readonly double[] RomVersion_SubController = { 5.22 };
		private static readonly double[] RomVersion_SPD20Ax = { 1.11 };
		private static readonly double[] RomVersion_RF20Ax = { 1.10 };
		private static readonly double[] RomVersion_SPDM30A = { 3.02 };


		/// <summary>
		/// Gives a one-entry list in which type codes 0x00 and 0x01 share RomVersion_CBM20A's
		/// single version.
		/// </summary>
		private static List<PossibleRomVersion> CreateSystemController()
		{
			List<PossibleRomVersion> returnList = new List<PossibleRomVersion>();

			int[] types;
			PossibleRomVersion version;
			
			//CBM-20A
			types = new int[2] { 0x00, 0x01 };
			version = new PossibleRomVersion(types, RomVersion_CBM20A);
			returnList.Add(version);

			return returnList;
		}

		private static List<PossibleRomVersion> CreatePump()
		{
			List<PossibleRomVersion> returnList = new List<PossibleRomVersion>();

			int[] types;
			PossibleRomVersion version;

			// Each pump type code gets its own entry: 0x00, 0x01 and 0x02 map to three different
			// tables, in code order.
			types = new int[] { 0x00 };
			version = new PossibleRomVersion(types, RomVersion_LC30AD);
			returnList.Add(version);

			types = new int[] { 0x01 };
			version = new PossibleRomVersion(types, RomVersion_LC20AD);
			returnList.Add(version);

			types = new int[] { 0x02 };
			version = new PossibleRomVersion(types, RomVersion_LC20AT);
			returnList.Add(version);

			return returnList;
		}
		private static List<PossibleRomVersion> CreateAutosampler()
		{
			List<PossibleRomVersion> returnList = new List<PossibleRomVersion>();

			int[] types;
			PossibleRomVersion version;

			types = new int[] { 0x00 };
			version = new PossibleRomVersion(types, RomVersion_SIL30AC);
			returnList.Add(version);

			types = new int[] { 0x01 };
			version = new PossibleRomVersion(types, RomVersion_SIL30ACMP);
			returnList.Add(version);

			types = new int[] { 0x02, 0x03 };
			version = new PossibleRomVersion(types, RomVersion_SIL20Ax);
			returnList.Add(version);

			return returnList;
		}
		private static List<PossibleRomVersion> CreateOven()
		{
			List<PossibleRomVersion> returnList = new List<PossibleRomVersion>();

			int[] types;
			PossibleRomVersion version;

			// Entries run from type code 0x03 down to 0x00/0x01, so list position does not follow
			// the type code here, unlike CreatePump.
			types = new int[] { 0x03 };
			version = new PossibleRomVersion(types, RomVersion_CTO30AS);
			returnList.Add(version);

			types = new int[] { 0x02 };
			version = new PossibleRomVersion(types, RomVersion_CTO30A);
			returnList.Add(version);

			types = new int[2] { 0x00, 0x01 };
			version = new PossibleRomVersion(types, RomVersion_CTO20Ax);
			returnList.Add(version);

			return returnList;
		}
		private static List<PossibleRomVersion> CreateDetector()
		{
			List<PossibleRomVersion> returnList = new List<PossibleRomVersion>();

			int[] types;
			PossibleRomVersion version;

			types = new int[2] { 0x00, 0x01 };
			version = new PossibleRomVersion(types, RomVersion_RF20Ax);
			returnList.Add(version);

			types = new int[] { 0x02, 0x03 };
			version = new PossibleRomVersion(types, RomVersion_SPD20Ax);
			returnList.Add(version);

			return returnList;
		}

		private static List<PossibleRomVersion> CreateSubController()
		{
			List<PossibleRomVersion> returnList = new List<PossibleRomVersion>();

			int[] types;
			PossibleRomVersion version;

			types = new int[2] { 0x00, 0x01 };
			version = new PossibleRomVersion(types, RomVersion_SubController);
			returnList.Add(version);

			return returnList;
		}


		private static List<PossibleRomVersion> CreatePDA()
		{
			List<PossibleRomVersion> returnList = new List<PossibleRomVersion>();

			int[] types;
			PossibleRomVersion version;

			types = new int[] { 0x0 };
			version = new PossibleRomVersion(types, RomVersion_SPDM30A);
			returnList.Add(version);

			return returnList;
		}

		#region サブクラスPossibleRomVersion

		/// <summary>
		/// 発生し得るバージョンを保持する構造体
		/// </summary>
		public class PossibleRomVersion
		{
			public List<int> TypeList { get; set; }
			
			public List<string> PossibleRomVersionList { get; set; }

			/// <summary>
			/// Leaves both lists empty rather than null.
			/// </summary>
			public PossibleRomVersion()
			{
				TypeList = new List<int>();
				PossibleRomVersionList = new List<string>();
			}

			/// <summary>
			/// types is copied into a new list, so later changes to the array do not reach
			/// TypeList; a null types throws ArgumentNullException, and a null possibleRomVersions
			/// throws NullReferenceException in the loop.
			/// </summary>
			public PossibleRomVersion(int[] types, double[] possibleRomVersions)
			{
				TypeList = new List<int>(types);

				PossibleRomVersionList = new List<string>();

				foreach (double version in possibleRomVersions)
				{
					// "f2" formats with the current culture, so 2.40 gives "2.40", or "2,40" where
					// the decimal separator is a comma.
					this.PossibleRomVersionList.Add(version.ToString("f2"));
				}
			}

		}
		#endregion
		#endregion

		/// <summary>
		/// ROM情報ディクショナリを生成
		/// <para>デバイスIDと予測されるバージョン配列をkey:valueに突っ込んだ辞書を作る。</para> 
		/// </summary>
		/// <param name="moduleID"></param>
		/// <param name="possibleVersionList"></param>
		public static void GetVirtualRomVersionList(EnumModuleID moduleID, out List<PossibleRomVersion> possibleVersionList)
		{
			// Module kinds not handled below leave the out value null, so callers have to check
			// for it.
			possibleVersionList = null;

			switch (moduleID)
			{
				case EnumModuleID.SystemController:
					possibleVersionList = CreateSystemController();
					break;
				case EnumModuleID.Pump:
					possibleVersionList = CreatePump();
					break;
				case EnumModuleID.Autosampler:
					possibleVersionList = CreateAutosampler();
					break;
				case EnumModuleID.Oven:
					possibleVersionList = CreateOven();
					break;
				case EnumModuleID.Detector:
					possibleVersionList = CreateDetector();
					break;
				case EnumModuleID.SubController:
					possibleVersionList = CreateSubController();
					break;
				case EnumModuleID.PDA:
					possibleVersionList = CreatePDA();
					break;
			}
		}
	}
}
