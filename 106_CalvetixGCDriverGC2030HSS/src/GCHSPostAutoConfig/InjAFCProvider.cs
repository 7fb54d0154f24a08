/*
 * Picks a free flow-controller slot and carrier ports for a new flow unit. Assign scans the six
 * flow controllers for the first one whose type is None and marks it with the requested type in
 * the shared config. It then pairs that controller's slot with the carrier ports that no injector
 * currently uses.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig {
    class InjAFCProvider {
        private GCZConfigData _gcConfig;

        public InjAFCProvider(GCZConfigData gcConfig) { _gcConfig = gcConfig; }

        /// <summary>
        /// Maps a zero-based controller index to its slot, from 0 → SLOT1 to 5 → SLOT6; any other
        /// index gives None.
        /// </summary>
        private FlowIFSlotNoExternal Convert(int index) {
            if (index == 0) {
                return FlowIFSlotNoExternal.SLOT1;
            } else if (index == 1) {
                return FlowIFSlotNoExternal.SLOT2;
            } else if (index == 2) {
                return FlowIFSlotNoExternal.SLOT3;
            } else if (index == 3) {
                return FlowIFSlotNoExternal.SLOT4;
            } else if (index == 4) {
                return FlowIFSlotNoExternal.SLOT5;
            } else if (index == 5) {
                return FlowIFSlotNoExternal.SLOT6;
            }

            return FlowIFSlotNoExternal.None;
        }

        /// <summary>
        /// An empty free list yields [None]. AFC_PU needs two ports: it gets the first two free
        /// ones, or [None] if fewer than two remain. Every other type gets only the first free
        /// port.
        /// </summary>
        private List<CARPort> GetPortNo(List<CARPort> afcList,
                                        FlowUnitType flowUnitType) {
            if (afcList.Count() <= 0)
                return new List<CARPort> { CARPort.None };

            if (flowUnitType == FlowUnitType.AFC_PU)
            {
                if (afcList.Count() < 2)
                    return new List<CARPort> { CARPort.None };
                else
                    return new List<CARPort> { afcList[0], afcList[1] };
            }
            else
                return new List<CARPort> { afcList[0] };
        }

        public KeyValuePair<FlowIFSlotNoExternal, List<CARPort>>
            Assign(FlowUnitType flowUnitType) {
            var afcList = new List<FlowControllerInfo>{
               _gcConfig.GCConfig.FlowControllers.FlowController1,
               _gcConfig.GCConfig.FlowControllers.FlowController2,
               _gcConfig.GCConfig.FlowControllers.FlowController3,
               _gcConfig.GCConfig.FlowControllers.FlowController4,
               _gcConfig.GCConfig.FlowControllers.FlowController5,
               _gcConfig.GCConfig.FlowControllers.FlowController6
            };

            // Starts with all four carrier ports and removes each one an injector already uses.
            // Ports not in this list, such as None, leave it unchanged.
            var assignedPorts = new List<CARPort> {
               CARPort.Car1, CARPort.Car2,
               CARPort.Car3, CARPort.Car4
            };
            var injs = _gcConfig.Modules.GCInjs.GetInjs();
            foreach (var inj in injs) {
                assignedPorts.Remove(inj.InjFlowCtrl.FlowPort.GetEnumValue());
            }

            // Example: if injectors use only Car1, the free list is Car2, Car3, Car4, and AFC_PU
            // gets [Car2, Car3].
            var availableList = GetPortNo(assignedPorts, flowUnitType);

            for (int i = 0; i < afcList.Count(); i++) {
                if (afcList[i].UnitType.GetEnumValue() == FlowUnitType.None) {
                    var newSltNo = Convert(i);
                    // This write changes the shared config, so a second Assign call sees the slot
                    // as taken and moves on to the next. The slot is claimed even when
                    // availableList is [None].
                    afcList[i].UnitType.UpdateByEnum(flowUnitType);
                    return new KeyValuePair<FlowIFSlotNoExternal, List<CARPort>>(
                        newSltNo, availableList);
                }
            }

            // If all six controllers already have a type, the result is slot None with [None].
            return new KeyValuePair<FlowIFSlotNoExternal, List<CARPort>>(
                FlowIFSlotNoExternal.None, new List<CARPort> { CARPort.None });
        }
    }
}
