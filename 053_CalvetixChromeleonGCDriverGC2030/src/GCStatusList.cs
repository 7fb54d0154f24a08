/*
 * Enumerations used by the GC property code: the HS model number, the HS vial status, and the
 * logical device IDs for each device category, with LogicalDeviceIDType naming those categories.
 * Each enum starts at 0 and numbers its members in declaration order.
 */
namespace Calvetix.ChromeleonGCDriver.GC2030.Property {
    /// <summary>
    /// HS Model No.
    /// </summary>
    public enum EHSModelNo {
        HS20 = 0,
        HS10,
    }

    public enum EHSVialStatusType {
        Vial = 0,

        Transport,

        Injector,
    }

    /// <summary>
    /// 論理デバイス名 GC
    /// </summary>
    public enum LogicalDeviceIDGC {
        GC = 0,
    }

    /// <summary>
    /// 論理デバイス名 Inj
    /// </summary>
    public enum LogicalDeviceIDInj {
        Inj1 = 0,
        Inj2,
        Inj3,
        Inj4,
    }
    /// <summary>
    /// 論理デバイス名 Det
    /// </summary>
    public enum LogicalDeviceIDDet {
        Det1 = 0,
        Det2,
        Det3,
        Det4,
    }
    /// <summary>
    /// 論理デバイス名 AOC
    /// </summary>
    public enum LogicalDeviceIDAOC {
        /// <summary>
        /// UNKNOWN takes 0, so a default value of this enum means no AOC type.
        /// </summary>
        UNKNOWN = 0,

        AOC20dMaster,

        AOC20dSlave,

        AOC20i,

        AOC20is,

        AOC20s,
    }

    /// <summary>
    /// 論理デバイス名 Column
    /// </summary>
    public enum LogicalDeviceIDColumn {
        Column1 = 0,

        /// <summary>
        /// Each R entry follows its column, giving Column1 0, Column1R 1, Column2 2 and Column2R 3.
        /// </summary>
        Column1R,

        Column2,

        Column2R,

    }


    /// <summary>
    /// 論理デバイス名 Heater
    /// </summary>
    public enum LogicalDeviceIDHeater {
        /// <summary>
        /// Injector and detector heaters alternate: INJ1 0, DET1 1, INJ2 2, DET2 3, then AUX3 to
        /// AUX5 at 4 to 6 and the satellite oven at 7.
        /// </summary>
        Heater_INJ1 = 0,
        Heater_DET1,
        Heater_INJ2,
        Heater_DET2,
        Heater_AUX3,
        Heater_AUX4,
        Heater_AUX5,
        Heater_SatelliteOven,
    }

    public enum LogicalDeviceIDAPC {
        /// <summary>
        /// Eighteen members, AUX_APC1 to AUX_APC18, hold values 0 to 17, one below the number in
        /// each name.
        /// </summary>
        AUX_APC1 = 0,
        AUX_APC2,
        AUX_APC3,
        AUX_APC4,
        AUX_APC5,
        AUX_APC6,
        AUX_APC7,
        AUX_APC8,
        AUX_APC9,
        AUX_APC10,
        AUX_APC11,
        AUX_APC12,
        AUX_APC13,
        AUX_APC14,
        AUX_APC15,
        AUX_APC16,
        AUX_APC17,
        AUX_APC18,
    }


    /// <summary>
    /// 論理デバイス名 AFT
    /// </summary>
    public enum LogicalDeviceIDAFT {
        AFT1 = 0,

        AFT2,

        AFT3,

        AFT4,

    }


    public enum LogicalDeviceIDType {

        /// <summary>
        /// None is 0, which is also the default for an unset category.
        /// </summary>
        None = 0,

        GC,

        Column,

        AOC,

        Inj,

        Det,

        AFT,


        Heater,

        /// <summary>
        /// Aux EPC、AUX APC
        /// </summary>
        APC,
    }

}
