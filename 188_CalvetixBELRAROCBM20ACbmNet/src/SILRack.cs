using System;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>RACK定義値を示すConstant Class。</summary>
    public class SILRack
    {
        /// <summary>No rack　設置されていない状態</summary>
        public const Int32 RACKID_NONE = 252;

        /// <summary>1.5mlvial固定式</summary>
		public const Int32 RACKID_1P5ML = 49;
		/// <summary>1.5ml×70本 Cooling Rack</summary>
		public const Int32 RACKID_1P5ML_COOL = 65;
		/// <summary>1.0ml×175本 Cooling Rack</summary>
		public const Int32 RACKID_1ML_COOL = 66;
		/// <summary>4.0ml×50本 Cooling Rack</summary>
		public const Int32 RACKID_4ML_COOL = 67;
		/// <summary>MTP-96 Cooling Rack</summary>
		public const Int32 RACKID_MTP_96_COOL = 68;
		/// <summary>MTP-384 Cooling Rack</summary>
		public const Int32 RACKID_MTP_384_COOL = 69;
		/// <summary>DWP-96 Cooling Rack</summary>
		public const Int32 RACKID_DWP_96_COOL = 70;
		/// <summary>DWP-384 Cooling Rack</summary>
		public const Int32 RACKID_DWP_384_COOL = 71;
		/// <summary>Changer rack</summary>
		public const Int32 RACKID_CHANGER_RACK = 72;

		/// <summary>No Rack　30A右室用 設置されていない状態</summary>
		public const Int32 RACKID_30ACMP_NONE = 252;
        /// <summary>30A右室用 1.5ml×54本</summary>
        public const Int32 RACKID_30ACMP_1P5ML = 83;
		/// <summary>30A右室用 MTP-96</summary>
		public const Int32 RACKID_30ACMP_MTP96 = 84;
		/// <summary>30A右室用 MTP-384</summary>
		public const Int32 RACKID_30ACMP_MTP384 = 85;
		/// <summary>30A右室用 DWP-96</summary>
		public const Int32 RACKID_30ACMP_DWP96 = 86;
		/// <summary>30A右室用 DWP-384</summary>
		public const Int32 RACKID_30ACMP_DWP384 = 87;

		/// <summary>ChangerRack unset status</summary>
		public const Int32 CHANGERRACKID_NONE = 0x00;   //CHANGERRACK定義値
        /// <summary>ChangerRack 駆動式MTP-96 </summary>
        public const Int32 CHANGERRACKID_MTP96 = 1;
		/// <summary>ChangerRack 駆動式MTP-384 </summary>
		public const Int32 CHANGERRACKID_MTP384 = 2;
		/// <summary>ChangerRack 駆動式DWP-384 </summary>
		public const Int32 CHANGERRACKID_DWP384 = 3;
		/// <summary>ChangerRack 駆動式DWP-96 </summary>
		public const Int32 CHANGERRACKID_DWP96 = 4;
		/// <summary>ChangerRack 駆動式1.5ml×54本</summary>
		public const Int32 CHANGERRACKID_1P5ML = 7;

		/// <summary>Control rack Max</summary>
		public const Int32 CONTROLRACK_MAXVIAL = 10;

		/// <summary>RackからGetID取得します。</summary>
		/// <param name="rackID">RACK番号</param>
		/// <returns>バイアル用RackのMAX本数を取得する</returns>
		public static int GetMaxVial(int rackID)
		{
			// Any rack ID not listed, including RACKID_NONE and RACKID_CHANGER_RACK, falls through
			// and returns 0.
			int ret = 0x00;
			switch (rackID)
			{
				case RACKID_1P5ML:
					// 1.5mlvial固定式
					ret = 105;
					break;
				case RACKID_1P5ML_COOL:
					// 1.5mlvial（70本）
					ret = 70;
					break;
				case RACKID_1ML_COOL:
					// 1.0mlvial（175本）
					ret = 175;
					break;
				case RACKID_4ML_COOL:
					// 4.0mlvial（50本）
					ret = 50;
					break;
				// The microtiter and deep-well racks share a capacity, so both the cooling and 30A
				// right-chamber IDs map to 96.
				case RACKID_MTP_96_COOL:
				case RACKID_DWP_96_COOL:
				case RACKID_30ACMP_MTP96:
				case RACKID_30ACMP_DWP96:
					// 96Rack用
					ret = 96;
					break;
				// The 384-well racks map to 384 whatever their plate type or chamber.
				case RACKID_MTP_384_COOL:
				case RACKID_DWP_384_COOL:
				case RACKID_30ACMP_MTP384:
				case RACKID_30ACMP_DWP384:
					// 384Rack用
					ret = 384;
					break;
				case RACKID_30ACMP_1P5ML:
					//30A 1.5mlVial
					ret = 54;
					break;
			}

			return ret;
		}

		/// <summary>stChangerrackからバイアル用RackのMAX本数を取得する</summary>
		/// <param name="changerRackID">ChangerRack番号</param>
		public static int GetChangerRackMaxVial(int changerRackID)
		{
			// CHANGERRACKID_NONE and any ID not listed return 0.
			int ret = 0x00;
			switch (changerRackID)
			{
				case CHANGERRACKID_MTP96:
					ret = 96;
					break;
				// MTP-384 and DWP-384 share a case; DWP-96 has its own case below but gives the
				// same 96 as MTP-96.
				case CHANGERRACKID_MTP384:
				case CHANGERRACKID_DWP384:
					ret = 384;
					break;
				case CHANGERRACKID_1P5ML:
					//1.5mlVial
					ret = 54;
					break;
				case CHANGERRACKID_DWP96:
					ret = 96;
					break;
			}

			return ret;
		}
	}
}
