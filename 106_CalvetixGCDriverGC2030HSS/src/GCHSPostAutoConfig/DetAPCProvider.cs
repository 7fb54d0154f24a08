/*
 * Picks a free DetAPC number and the first empty flow-controller slot for a detector, and marks
 * that slot in the given GCZConfigData. The APC number is the first of DetAPC1 to DetAPC4 that is
 * not used as any detector's Flow or FlowR port. The slot is found by scanning FlowController1 to
 * FlowController6 in order for a unit type of None.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    /// <summary>
    /// DetのAFCのデモ設定を解決します
    /// </summary>
    class DetAPCProvider
    {
        /// <summary>
        /// GCのConfigData
        /// </summary>
        private GCZConfigData _gcConfig;

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        /// <param name="gcConfig">GCのConfigData</param>
        public DetAPCProvider(GCZConfigData gcConfig)
        {
            this._gcConfig = gcConfig;
        }

        /// <summary>
        /// インデックスからFlowIFSlotNoExternalを変換します
        /// </summary>
        /// <param name="index">変換対象のインデックス</param>
        /// <returns>変換後のFlowIFSlotNoExternal</returns>
        private FlowIFSlotNoExternal Convert(int index)
        {
            // Indices 0 to 5 map to SLOT1 to SLOT6, matching the order of the flows list in
            // Assign; other indices give None.
            if (index == 0) { return FlowIFSlotNoExternal.SLOT1; }
            if (index == 1) { return FlowIFSlotNoExternal.SLOT2; }
            if (index == 2) { return FlowIFSlotNoExternal.SLOT3; }
            if (index == 3) { return FlowIFSlotNoExternal.SLOT4; }
            if (index == 4) { return FlowIFSlotNoExternal.SLOT5; }
            if (index == 5) { return FlowIFSlotNoExternal.SLOT6; }
            return FlowIFSlotNoExternal.None;
        }

        /// <summary>
        /// DetAPC No、FlowIF Slotの対応を返します。
        /// </summary>
        /// <param name="flowUnitType">アサインするFlowUnitType</param>
        /// <returns>アサインした結果を返す</returns>
        public KeyValuePair<DetAPCNo, FlowIFSlotNoExternal> Assign(FlowUnitType flowUnitType)
        {
            List<FlowControllerInfo> flows = new List<FlowControllerInfo>
            {
                this._gcConfig.GCConfig.FlowControllers.FlowController1,
                this._gcConfig.GCConfig.FlowControllers.FlowController2,
                this._gcConfig.GCConfig.FlowControllers.FlowController3,
                this._gcConfig.GCConfig.FlowControllers.FlowController4,
                this._gcConfig.GCConfig.FlowControllers.FlowController5,
                this._gcConfig.GCConfig.FlowControllers.FlowController6
            };

            // The list starts with all four numbers and drops each one a detector uses. Removing a
            // value that is not in the list, such as None, does nothing. Example: detectors on
            // DetAPC1 and DetAPC3 leave DetAPC2 as the pick.
            List<DetAPCNo> usedPorts = new List<DetAPCNo>() { DetAPCNo.DetAPC1, DetAPCNo.DetAPC2, DetAPCNo.DetAPC3, DetAPCNo.DetAPC4 };
            foreach (DetModuleConfig aDet in this._gcConfig.Modules.GCDets.GetDets())
            {
                usedPorts.Remove(aDet.Flow.APCPort.GetEnumValue());
                usedPorts.Remove(aDet.FlowR.APCPort.GetEnumValue());
            }
            DetAPCNo detAPCNo = usedPorts.Count() <= 0 ? DetAPCNo.None : usedPorts.First();

            // If all six slots are taken, both halves of the result are None, even when an APC
            // number was free. If a slot is free but all four APC numbers are used, the slot is
            // still marked and paired with DetAPCNo.None.
            for (int i = 0; i < flows.Count(); i++)
            {
                if (flows[i].UnitType.GetEnumValue() == FlowUnitType.None)
                {
                    FlowIFSlotNoExternal ifSlot = this.Convert(i);
                    // Setting the unit type makes the slot no longer None, which is the test the
                    // scan uses to find empty slots.
                    flows[i].UnitType.UpdateByEnum(flowUnitType);

                    return new KeyValuePair<DetAPCNo, FlowIFSlotNoExternal>(detAPCNo, ifSlot);
                }
            }

            // もし、該当のブロックがない場合はNoneと判定
            return new KeyValuePair<DetAPCNo, FlowIFSlotNoExternal>(DetAPCNo.None, FlowIFSlotNoExternal.None);
        }
    }
}
