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

        /// <summary>
        /// The slot is fixed at construction; kind and ROM version are set afterwards, and the
        /// version starts empty.
        /// </summary>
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
			// True for the three AUX-APC unit kinds; GetVirtualPort returns ports only when this
			// holds.
			if (this._flowUnitType == FlowUnitType.TripleAuxApc ||
				this._flowUnitType == FlowUnitType.AuxApcForMs ||
				this._flowUnitType == FlowUnitType.DualInjectorAuxApc)
			{
				return true;
			}
			return false;
		}

		public bool IsCarFlow()
		{
			// Carrier flow unit kinds; every other kind, including the dual-injector and AUX-APC
			// ones, is false.
			switch (this._flowUnitType)
			{
				case FlowUnitType.TripleCar:
				case FlowUnitType.DualCarRecv:
				case FlowUnitType.CarPreLPCD1LPCD2:
				case FlowUnitType.SingleCarPreLPCD:
				case FlowUnitType.SingleCarRecv:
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
			if(this._flowUnitType == FlowUnitType.CarPreLPCD1LPCD2)
            {
				ret = true;
            }

			return ret;
		}

		public bool IsDetAPC()
		{
			// Unit kinds that carry detector APC channels.
			switch (this._flowUnitType)
			{
				case FlowUnitType.SingleInjector1Detector1Apc:
				case FlowUnitType.SingleInjector1Detector2Apc:
				case FlowUnitType.DualInjectorWithTcd:
				case FlowUnitType.DualInjectorWithTempProCounter:
				case FlowUnitType.DualInjectorWithFidTcd:
				case FlowUnitType.DualInjector2Detector1ApcTcdTcd:
				case FlowUnitType.DualInjector2Detector1ApcTcdFid:
				case FlowUnitType.DualInjector2Detector1ApcFidTcd:
				case FlowUnitType.DualInjector2Detector1ApcFidFid:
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
                // Only the two manual slots count; every instrument-controlled slot is false.
                switch (this._externalSlotNo)
                {
                    case FlowIFSlotNoExternal.Manual1:
                    case FlowIFSlotNoExternal.Manual2:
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
            // Only AUX-APC units get ports; any other kind, including the DualInjectorWithFidTcd
            // case below, returns an empty list here.
            if (!this.IsAUXAPC())
            {
                return new List<FlowIFVirtualPort>();
            }
            int chNum = 0;
            // Channel count per unit kind: TripleAuxApc uses all three ports of its slot,
            // AuxApcForMs one, DualInjectorAuxApc two; an unlisted kind gives zero and so an empty
            // list.
            switch (this._flowUnitType)
            {
                //3ch AUXAPC
                case FlowUnitType.TripleAuxApc:
                    chNum = 3;
                    break;
                case FlowUnitType.DualInjectorWithFidTcd:
                    chNum = 2;
                    break;
                //1ch AUXAPC
                case FlowUnitType.AuxApcForMs:
                    chNum = 1;
                    break;
                case FlowUnitType.DualInjectorAuxApc:
                    chNum = 2;
                    break;
                default:
                    chNum = 0;
                    break;
            }
            // Ports come from the slot this unit sits in, not from the unit kind, so a unit in a
            // slot with no port block yields an empty list.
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
            FlowIFVirtualPort[] tmp = null;
            // The switch reads the field rather than the slotNo parameter; both carry the same
            // value from the one caller.
            switch (this._externalSlotNo)
            {
                case FlowIFSlotNoExternal.TripleAuxApcUpper:
                    tmp = new FlowIFVirtualPort[] { FlowIFVirtualPort.Virtual1,
                                                    FlowIFVirtualPort.Virtual2,
                                                    FlowIFVirtualPort.Virtual3 };
                    break;
                case FlowIFSlotNoExternal.TripleAuxApcMiddle:
                    tmp = new FlowIFVirtualPort[] { FlowIFVirtualPort.Virtual4,
                                                    FlowIFVirtualPort.Virtual5,
                                                    FlowIFVirtualPort.Virtual6 };
                    break;
                case FlowIFSlotNoExternal.TripleAuxApcLower:
                    tmp = new FlowIFVirtualPort[] { FlowIFVirtualPort.Virtual7,
                                                    FlowIFVirtualPort.Virtual8,
                                                    FlowIFVirtualPort.Virtual9 };
                    break;
                case FlowIFSlotNoExternal.AuxApcForMs:
                    tmp = new FlowIFVirtualPort[] { FlowIFVirtualPort.Virtual10,
                                                    FlowIFVirtualPort.Virtual11,
                                                    FlowIFVirtualPort.Virtual12 };
                    break;
                case FlowIFSlotNoExternal.DualInjectorAuxApcUpper:
                    tmp = new FlowIFVirtualPort[] { FlowIFVirtualPort.Virtual13,
                                                    FlowIFVirtualPort.Virtual14,
                                                    FlowIFVirtualPort.Virtual15 };
                    break;
                case FlowIFSlotNoExternal.DualInjectorAuxApcLower:
                    tmp = new FlowIFVirtualPort[] { FlowIFVirtualPort.Virtual16,
                                                    FlowIFVirtualPort.Virtual17,
                                                    FlowIFVirtualPort.Virtual18 };
                    break;
                default:
                    break;
            }

            // A slot outside the table, or a count above the three ports of the block, gives an
            // empty list rather than a partial one.
            if (tmp == null || tmp.Length < chNum)
            {
                return ret;
            }
            for (int i = 0; i < chNum; i++)
            {
                ret.Add(tmp[i]);
            }
            return ret;
        }

    }
}
