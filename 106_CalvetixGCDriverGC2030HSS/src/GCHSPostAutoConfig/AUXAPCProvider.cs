/*
 * Assigns an auxiliary APC of one, two or three channels by editing the shared configuration in
 * place. Assign takes the first of six flow controllers whose unit type is None and, separately,
 * the first of six APC module groups whose primary module is None, and marks both with the
 * requested type. For each channel it derives a virtual port from the controller index and the
 * channel number, then passes the module's port to SetupAPC, which finds the module by that port
 * and writes its use, type, slot and name. Because the chosen slots stop being None, a later call
 * on the same configuration takes the next free ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    /// <summary>
    /// 辅助用的流量设置类
    /// </summary>
    internal class AUXAPCProvider
    {
        /// <summary>
        /// Mutated by every successful Assign; the caller's object is changed, not a copy of it.
        /// </summary>
        private GCZConfigData _gcConfig;

        public AUXAPCProvider(GCZConfigData gcConfig)
        {
            _gcConfig = gcConfig;
        }

        /// <summary>
        /// Three virtual ports per controller, so the controller index picks a block of three and
        /// vID (1 to 3) an entry in it.
        /// </summary>
        private FlowIFVirtualPort GetVirtualPort(int flowCtrlID, int vID)
        {
            // Example: controller index 2, channel 1 gives 3 * 2 + 1 = 7, cast straight to the
            // enum without a range check.
            var vPortVal = 3 * flowCtrlID + vID;
            return (FlowIFVirtualPort)vPortVal;
        }

        /// <summary>
        /// 分配AUXAPC
        /// </summary>
        /// <returns>返回已设定的APCポート</returns>
        public List<FlowPort_General> Assign(
            FlowUnitType flowUnitType, AddFlowUseType useType)
        {
            // Any other unit type returns an empty list and leaves the configuration untouched.
            if (flowUnitType != FlowUnitType.AUX_APC1
                && flowUnitType != FlowUnitType.AUX_APC2
                && flowUnitType != FlowUnitType.AUX_APC3)
                return new List<FlowPort_General>();
            // Order matters: the position in this list becomes the controller index fed to
            // GetVirtualPort.
            var fcList = new List<FlowControllerInfo>
            {
                _gcConfig.GCConfig.FlowControllers.FlowController1,
                _gcConfig.GCConfig.FlowControllers.FlowController2,
                _gcConfig.GCConfig.FlowControllers.FlowController3,
                _gcConfig.GCConfig.FlowControllers.FlowController4,
                _gcConfig.GCConfig.FlowControllers.FlowController5,
                _gcConfig.GCConfig.FlowControllers.FlowController6,
            };
            // Each primary module is paired with the two modules that serve its second and third
            // channels; only the primary's unit type decides whether a group is free.
            var apcMaps = new Dictionary<APCModuleConfig, List<APCModuleConfig>>
            {
                {
                    _gcConfig.Modules.GCAPCs.APCFlow1,
                    new List<APCModuleConfig>
                    {
                        _gcConfig.Modules.GCAPCs.APCFlow2,
                        _gcConfig.Modules.GCAPCs.APCFlow3
                    }
                },
                {
                    _gcConfig.Modules.GCAPCs.APCFlow4,
                    new List<APCModuleConfig>
                    {
                        _gcConfig.Modules.GCAPCs.APCFlow5,
                        _gcConfig.Modules.GCAPCs.APCFlow6
                    }
                },
                {
                    _gcConfig.Modules.GCAPCs.APCFlow7,
                    new List<APCModuleConfig>
                    {
                        _gcConfig.Modules.GCAPCs.APCFlow8,
                        _gcConfig.Modules.GCAPCs.APCFlow9
                    }
                },
                {
                    _gcConfig.Modules.GCAPCs.APCFlow10,
                    new List<APCModuleConfig>
                    {
                        _gcConfig.Modules.GCAPCs.APCFlow11,
                        _gcConfig.Modules.GCAPCs.APCFlow12
                    }
                },
                {
                    _gcConfig.Modules.GCAPCs.APCFlow13,
                    new List<APCModuleConfig>
                    {
                        _gcConfig.Modules.GCAPCs.APCFlow14,
                        _gcConfig.Modules.GCAPCs.APCFlow15
                    }
                },
                {
                    _gcConfig.Modules.GCAPCs.APCFlow16,
                    new List<APCModuleConfig>
                    {
                        _gcConfig.Modules.GCAPCs.APCFlow17,
                        _gcConfig.Modules.GCAPCs.APCFlow18
                    }
                }
            };
            var setupList = new List<FlowPort_General>();
            // Zero-based index of the free controller; if no controller is free the loop ends with
            // id at 6 and fcInfo still null.
            var id = 0;
            FlowControllerInfo fcInfo = null;
            foreach (var one in fcList)
            {
                if (one.UnitType.GetEnumValue() == FlowUnitType.None)
                {
                    fcInfo = one;
                    break;
                }
                id++;
            }
            // The group is chosen independently of the controller, so group index and controller
            // index need not match; with no free group this yields a default pair whose Key and
            // Value are null.
            var apcSetups = apcMaps.FirstOrDefault(
                one => one.Key.UnitType.GetEnumValue() == FlowUnitType.None);
            // Nothing is written unless both a free controller and a free group exist; otherwise
            // the result is empty.
            if (fcInfo != null
                && apcSetups.Key != null
                && apcSetups.Value != null
                && 1 < apcSetups.Value.Count())
            {
                // Marking the controller and primary first makes them non-None, which is what
                // keeps a repeated call from reusing them.
                fcInfo.UnitType.UpdateByEnum(flowUnitType);
                apcSetups.Key.UnitType.UpdateByEnum(flowUnitType);
                var port1 = apcSetups.Key.Port.GetEnumValue();
                var vPort1 = GetVirtualPort(id, 1);
                SetupAPC(port1, flowUnitType, vPort1,  useType);
                setupList.Add(port1);
                //如果是双通道，那么就额外设定一个
                if (flowUnitType == FlowUnitType.AUX_APC2
                    || flowUnitType == FlowUnitType.AUX_APC3)
                {
                    // The followers are used without checking their own unit type.
                    apcSetups.Value[0].UnitType.UpdateByEnum(flowUnitType);
                    var port2 = apcSetups.Value[0].Port.GetEnumValue();
                    var vPort2 = GetVirtualPort(id, 2);
                    SetupAPC(port2, flowUnitType, vPort2,  useType);
                    setupList.Add(port2);
                }
                // 如果是三通道，那么就额外设定两个
                if (flowUnitType == FlowUnitType.AUX_APC3)
                {
                    apcSetups.Value[1].UnitType.UpdateByEnum(flowUnitType);
                    var port3 = apcSetups.Value[1].Port.GetEnumValue();
                    var vPort3 = GetVirtualPort(id, 3);
                    SetupAPC(port3, flowUnitType, vPort3, useType);
                    setupList.Add(port3);
                }
            }
            // Holds one, two or three ports in channel order, or none when nothing was assigned.
            return setupList;
        }

        private void SetupAPC(
            FlowPort_General port, FlowUnitType unitType,
            FlowIFVirtualPort virtualPort, AddFlowUseType useType)
        {
            // Looks the module up again by port among all APC modules, taking the first match.
            var addAPCInfo = _gcConfig.Modules.GCAPCs.OfType<APCModuleConfig>()
                .FirstOrDefault(one => one.Port.GetEnumValue() == port);
            // A port with no matching module is skipped silently, though Assign still lists it.
            if (addAPCInfo == null) return;
            addAPCInfo.ForUse.UpdateByEnum(useType);
            addAPCInfo.UnitType.UpdateByEnum(unitType);
            addAPCInfo.Slot.UpdateByEnum(virtualPort);
            // The name is the enum member's name with its first four characters removed; a name of
            // four characters or fewer is kept whole.
            var name = port.ToString();
            if (4 < name.Length)
                name = name.Substring(4);
            addAPCInfo.Name.UpdateByStringValue(name);
        }
    }
}
