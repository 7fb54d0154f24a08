/*
 * Describes the flow unit fitted in one external slot. The slot number is fixed at construction,
 * while the unit type and ROM version start at the enum default and an empty string. Its
 * predicates sort the unit type into AUX APC, carrier flow and detector APC groups. GetVirtualPort
 * combines the AUX APC check with the slot number to list the virtual ports the unit occupies.
 */
using Calvetix.TalleDex.GC2Def;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GCInstallInfoUI
{
    /// <summary>
    /// フローユニット情報（インストール情報を含まない）
    /// </summary>
    public class GCZFlowUnitData
	{
        // インストールスロットNo.
        private FlowIFSlotNoExternal _externalSlotNo;

        public FlowIFSlotNoExternal SlotNo
        {
            get { return _externalSlotNo; }
        }

        // フローユニットタイプ
        private FlowUnitType _flowUnitType;

        public FlowUnitType FlowUnitType
        {
            get { return _flowUnitType; }
            set { this._flowUnitType = value; }
        }

        // フローユニットのロムバージョン
        private string _romVersion = string.Empty;

        public string ROMVersion
        {
            get { return _romVersion; }
            set { this._romVersion = value; }
        }

        public GCZFlowUnitData(FlowIFSlotNoExternal slotNo)
        {
            this._externalSlotNo = slotNo;
        }

		/// <summary>
		/// AUX-APC.
		/// </summary>
		/// <returns></returns>
		public bool IsAUXAPC()
		{
			// True only for the 1, 2 and 3 channel AUX APC types; GetVirtualPort relies on this
			// check before it picks any ports.
			if (this._flowUnitType == FlowUnitType.AUX_APC3 ||
				this._flowUnitType == FlowUnitType.AUX_APC1 ||
				this._flowUnitType == FlowUnitType.AUX_APC2)
			{
				return true;
			}
			return false;
		}

		public bool IsCarFlow()
		{
			// The listed carrier flow types return true; every other type, including the DAPC and
			// AUX APC types, falls through to false.
			switch (this._flowUnitType)
			{
				case FlowUnitType.AFC_WBI:
				case FlowUnitType.DAMC:
				case FlowUnitType.DAFC:
				case FlowUnitType.AFC_PrecutInj:
				case FlowUnitType.AFC_PU:
					{
						return true;
					}
			}
			return false;
		}

		public bool IsDualCarFlow()
		{
			bool ret = false;

			//ﾕﾆｯﾄﾀｲﾌﾟがCARである
			if(this._flowUnitType == FlowUnitType.DAFC)
            {
				ret = true;
            }

			return ret;
		}

		public bool IsDetAPC()
		{
			// Covers the detector APC types for FID, FPD, TCD, BID, ECD, ECD90, FTD and SCD; any
			// other type returns false.
			switch (this._flowUnitType)
			{
				case FlowUnitType.DAPC_FID:
				case FlowUnitType.DAPC_FPD:
				case FlowUnitType.DAPC_TCD:
				case FlowUnitType.DAPC_BID:
				case FlowUnitType.DAPC_ECD:
				case FlowUnitType.DAPC_ECD90:
				case FlowUnitType.DAPC_FTD:
				case FlowUnitType.DAPC_SCD:
					{
						return true;
					}
			}
			return false;
		}

        // スロットが手動操作（カラムスロットのうち手動かどうか）
        public bool IsManualSlot
        {
            get
            {
                // Only the manual variants of slots 7 and 8 count as manual.
                switch (this._externalSlotNo)
                {
                    case FlowIFSlotNoExternal.SLOT7Manual:
                    case FlowIFSlotNoExternal.SLOT8Manual:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 指定したスロットに接続されたフローがAUXAPCであり、フローがサポートする最大限に動作するバーチャルポートを取得します
        /// </summary>
        /// <returns></returns>
        public List<FlowIFVirtualPort> GetVirtualPort()
        {
            // Units that are not AUX APC get an empty list rather than null, so callers can
            // iterate the result directly.
            if (!this.IsAUXAPC())
            {
                return new List<FlowIFVirtualPort>();
            }
            int chNum = 0;
            // The channel count sets how many ports to take from the slot's table. For example,
            // AUX_APC2 gives 2 channels.
            switch (this._flowUnitType)
            {
                //3ch AUXAPC
                case FlowUnitType.AUX_APC3:
                    chNum = 3;
                    break;
                case FlowUnitType.DAPC_BID:
                    chNum = 2;
                    break;
                //1ch AUXAPC
                case FlowUnitType.AUX_APC1:
                    chNum = 1;
                    break;
                case FlowUnitType.AUX_APC2:
                    chNum = 2;
                    break;
                default:
                    chNum = 0;
                    break;
            }
            // Example: AUX_APC2 in SLOT3 yields Port3A and Port3B, while AUX_APC3 in SLOT7Manual
            // yields an empty list because that slot has no port table.
            return this.GetVirtualPort(chNum, this._externalSlotNo);
        }

        /// <summary>
        /// フローが接続されたスロットに関連付けられたバーチャルポートを取得します。
        /// </summary>
        /// <param name="chNum">取得する数</param>
        /// <param name="slotNo">スロット指定</param>
        /// <returns></returns>
        private List<FlowIFVirtualPort> GetVirtualPort(int chNum, FlowIFSlotNoExternal slotNo)
        {
            List<FlowIFVirtualPort> ret = new List<FlowIFVirtualPort>();
            FlowIFVirtualPort[] slotPorts = null;
            // Each of slots 1 to 6 has three ports, A to C, in that order; any other slot value
            // leaves slotPorts null.
            switch (this._externalSlotNo)
            {
                case FlowIFSlotNoExternal.SLOT1:
                    slotPorts = new FlowIFVirtualPort[] { FlowIFVirtualPort.Port1A,
                                                    FlowIFVirtualPort.Port1B,
                                                    FlowIFVirtualPort.Port1C };
                    break;
                case FlowIFSlotNoExternal.SLOT2:
                    slotPorts = new FlowIFVirtualPort[] { FlowIFVirtualPort.Port2A,
                                                    FlowIFVirtualPort.Port2B,
                                                    FlowIFVirtualPort.Port2C };
                    break;
                case FlowIFSlotNoExternal.SLOT3:
                    slotPorts = new FlowIFVirtualPort[] { FlowIFVirtualPort.Port3A,
                                                    FlowIFVirtualPort.Port3B,
                                                    FlowIFVirtualPort.Port3C };
                    break;
                case FlowIFSlotNoExternal.SLOT4:
                    slotPorts = new FlowIFVirtualPort[] { FlowIFVirtualPort.Port4A,
                                                    FlowIFVirtualPort.Port4B,
                                                    FlowIFVirtualPort.Port4C };
                    break;
                case FlowIFSlotNoExternal.SLOT5:
                    slotPorts = new FlowIFVirtualPort[] { FlowIFVirtualPort.Port5A,
                                                    FlowIFVirtualPort.Port5B,
                                                    FlowIFVirtualPort.Port5C };
                    break;
                case FlowIFSlotNoExternal.SLOT6:
                    slotPorts = new FlowIFVirtualPort[] { FlowIFVirtualPort.Port6A,
                                                    FlowIFVirtualPort.Port6B,
                                                    FlowIFVirtualPort.Port6C };
                    break;
                default:
                    break;
            }

            // An unknown slot, or a channel count above three, returns an empty list instead of a
            // partial one.
            if (slotPorts == null || slotPorts.Length < chNum)
            {
                return ret;
            }
            // Ports are taken from the front of the table, so a count of 1 yields only the slot's
            // A port, and a count of 3 yields A, B and C.
            for (int i = 0; i < chNum; i++)
            {
                ret.Add(slotPorts[i]);
            }
            return ret;
        }

    }
}
