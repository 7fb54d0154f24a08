/*
 * Maps a device ID to a unit category by keeping its high nibble. Most nibbles map to themselves.
 * Two alternate nibbles fold into the detector and autosampler categories, and detector IDs are
 * narrowed further by exact device ID.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>UNIT IDのConstant Class。</summary>
    public class UNITID
    {
        /// <summary>SYSCON</summary>
		public const Int32 SYSCON = 0x70;
        /// <summary>送液部</summary>
		public const Int32 PUMP = 0x10;
        /// <summary>検出部</summary>
		public const Int32 DET = 0x20;
        /// <summary>UVD</summary>
		public const Int32 UVD = 0x21;
        /// <summary>FLD</summary>
		public const Int32 FLD = 0x22;
        /// <summary>PDA</summary>
		public const Int32 PDA = 0x40;
        /// <summary>自動注入部</summary>
		public const Int32 SIL = 0x90;
        /// <summary>FRC</summary>
		public const Int32 FRC = 0xa0;
        /// <summary>恒温槽</summary>
		public const Int32 CTO = 0xb0;
        /// <summary>その他</summary>
		public const Int32 SUBC = 0xc0;
        /// <summary>不明</summary>
		public const Int32 UNKNOWN = 0;
		
		/// <summary>
		/// Alternate high nibbles that are folded into DET and SIL. They are private, so callers
		/// never receive them.
		/// </summary>
		private const Int32 DETex = 0x30;
		private const Int32 SILex = 0x80;
		// UVD/FLDﾕﾆｯﾄ追加対応2017.03.21
		private static readonly byte[] _uvdIDs = { 0x33,0x34 };
		/// <summary>
		/// Exact device IDs that GetUnitID reports as FLD. The _uvdIDs set above plays the same
		/// role for UVD.
		/// </summary>
		private static readonly byte[] _fldIDs = { 0x35,0x36 };
		
		/// <summary>DeviceIDからUnitID取得します。</summary>
		/// <param name="deviceID">DeviceID</param>
		/// <returns>UnitID。</returns>
        public static Int32 GetUnitID(Int32 deviceID)
        {
			Int32 ret, unitID;
			// Keeps the high nibble. For example, 0x15 & 0xf0 = 0x10, which is PUMP.
			unitID = deviceID & 0xf0;
			
			//ﾕﾆｯﾄ固有判定を行用紙をしない場合はそのままUnitで返す
			if(unitID == PUMP || unitID == PDA || unitID == SYSCON 
			|| unitID == FRC || unitID == CTO || unitID == SUBC)
			{
				return unitID;
			
			}else if(unitID == SIL || unitID == SILex)
			//ARIA　240はSIl
			{
				// For example, 0x85 masks to 0x80, which is SILex, and the result is SIL (0x90).
				return SIL;
			
			}else if(unitID == DET || unitID == DETex)
			{
				//UVD FLDはUnitIDが一緒なのでデバイスID毎にUnitチェックとなる
				//UVD
				foreach (var id in _uvdIDs)
				{
					// The comparison uses the full device ID, not the masked value. For example,
					// 0x34 gives UVD, while 0x31 falls through.
					if (deviceID == id)
					{
						return UVD;
					}
				}
				//FLD
				foreach (var id in _fldIDs)
				{
					if (deviceID == id)
					{
						return FLD;
					}
				}
				//↑以外はDET
				return DET;

			}else
			{
				// Any other nibble, such as 0x50 from 0x55, gives UNKNOWN (0).
				ret = UNKNOWN;		//不明
			}

			return ret;
		}
    }

}
