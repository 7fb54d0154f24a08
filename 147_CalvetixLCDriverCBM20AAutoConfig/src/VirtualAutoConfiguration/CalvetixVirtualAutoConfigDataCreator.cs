/*
 * Supplies a fixed catalogue of module descriptions through the IVirtualAutoConfigDataCreator
 * interface. One Create call returns system controllers, pumps, autosamplers, ovens, detectors,
 * PDA units, subcontrollers and a single rack changer, each paired with its component name except
 * the rack changer, which takes only one number.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
  public class CalvetixVirtualAutoConfigDataCreator : IVirtualAutoConfigDataCreator
  {
    /// <summary>
    /// A fresh list is built on every call, so a caller that edits the result leaves later calls
    /// unaffected. Entries are not sorted: within each data type the second argument takes every
    /// value from zero upward once, in mixed order, for example pumps use 0, 2, 3, 1, 4, 5.
    /// </summary>
    public List<IVirtualAutoConfigData> Create()
    {
      // Only the SIL30AC autosampler passes true as its last argument. The detector entries all
      // pass false and differ in the component kind they give: UVD, FLD or RID. Both subcontroller
      // entries share 193 as their first argument and differ only in the second argument and the
      // name.
      return new List<IVirtualAutoConfigData>()
      {
        new SystemControllerData(112, 0,ComponentName.Module_CBM20A),
        new SystemControllerData(113, 1,ComponentName.Module_CBM20Alite),
        new PumpData(21, 0, ComponentName.Module_LC30AD),
        new PumpData(28, 2, ComponentName.Module_LC20AD),
        new PumpData(29, 3, ComponentName.Module_LC20AT),
        new PumpData(18, 1, ComponentName.Module_LC20ADXR),
        new PumpData(82, 4, ComponentName.Module_LC20Ai),
        new PumpData(30, 5, ComponentName.Module_LC20AB),
        new AutosamplerData(128, 1, ComponentName.Module_SIL30AC, true),
        new AutosamplerData(129, 0, ComponentName.Module_SIL30ACMP, false),
        new AutosamplerData(155, 5, ComponentName.Module_SIL20AC, false),
        new AutosamplerData(154, 4, ComponentName.Module_SIL20A, false),
        new AutosamplerData(156, 2, ComponentName.Module_SIL20AXR, false),
        new AutosamplerData(157, 3, ComponentName.Module_SIL20ACXR, false),
        new OvenData(181, 2, ComponentName.Module_CTO20A),
        new OvenData(182, 3, ComponentName.Module_CTO20AC),
        new OvenData(184, 0, ComponentName.Module_CTO30A),
        new OvenData(185, 1, ComponentName.Module_CTO30AS),
        new DetectorData(51, EnumVirtualComponent.UVD, 0, ComponentName.Module_SPD20A, false),
        new DetectorData(52, EnumVirtualComponent.UVD, 1, ComponentName.Module_SPD20AV, false),
        new DetectorData(53, EnumVirtualComponent.FLD, 2, ComponentName.Module_RF20A, false),
        new DetectorData(54, EnumVirtualComponent.FLD, 3, ComponentName.Module_RF20AXS, false),
        new DetectorData(55, EnumVirtualComponent.RID, 4, ComponentName.Module_RID20A, false),
        new PDAData(66, 1,ComponentName.Module_SPDM20A),
        new PDAData(67, 0, ComponentName.Module_SPDM30A),        
        new SubcontrollerData(193, 0, ComponentName.Module_Subcon),
        new SubcontrollerData(193, 1, ComponentName.Module_SubconB),
        new RackChangerData(158)
      };
    }
  }
}
