/*
 * Gives local names to existing ID values, so virtual module, controller and analog port types
 * share their numbers with EnumModuleID and EnumVirtualSystemController and can be cast between
 * them.
 */
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// モジュール情報のModuleID (EnumModuleIDの値)
    /// </summary>
    public enum ModuleType
    {
        CSYSCON = EnumModuleID.SystemController,
        LC30AD = EnumModuleID.Pump,
        ANALOG = EnumModuleID.Analog,
        PDAD = EnumModuleID.PDA,
    }

    /// <summary>
    /// システムコントローラのTypeID (EnumVirtualSystemControllerの値)
    /// </summary>
    public enum ControllerType
    {
        Other = EnumVirtualSystemController.None,
        CBM20A = EnumVirtualSystemController.CBM20A,
        CBM20Alite = EnumVirtualSystemController.CBM20Alite,
        /// <summary>
        /// These two entries take the CBM20A_Oem2 and CBM20ALite_Oem2 values, so a TypeID holding
        /// either Oem2 value maps to them.
        /// </summary>
        ExionController = EnumVirtualSystemController.CBM20A_Oem2,
        ExionControllerLite = EnumVirtualSystemController.CBM20ALite_Oem2,
        JasperController = EnumVirtualSystemController.JasperController,
    }

    /// <summary>
    /// アナログ入力のPortNo (AD1は0、AD2は1)
    /// </summary>
    public enum AnalogPortNo
    {
        AD1 = 0,
        AD2 = 1,
    }
}
