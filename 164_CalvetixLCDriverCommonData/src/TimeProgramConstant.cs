using Calvetix.LCDriver.CommonData.Properties;
namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// タイムプログラム定数
    /// </summary>
    public class TimeProgramConstant
    {
        /// <summary>
        /// モジュール固有のEvent/Function定義を示す列挙型
        /// </summary>
        public enum EnumModule
        {
            /// <summary>
            /// 不明
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// Controller
            /// </summary>
            Controller = 1,
            /// <summary>
            /// Pumps
            /// </summary>
            Pumps = 2,
            /// <summary>
            /// OvenA
            /// </summary>
            OvenA = 3,
            /// <summary>
            /// OvenB
            /// </summary>
            OvenB = 4,
            /// <summary>
            /// OvenC
            /// </summary>
            OvenC = 5,
            /// <summary>
            /// OvenD
            /// </summary>
            OvenD = 6,
            /// <summary>
            /// Autosampler
            /// </summary>
            Autosampler = 7,
            /// <summary>
            /// Subcon
            /// </summary>
            Subcon = 8,
            /// <summary>
            /// SubconB
            /// </summary>
            SubconB = 9,
            /// <summary>
            /// FLD_A
            /// </summary>
            FLD_A = 10,
            /// <summary>
            /// FLD_B
            /// </summary>
            FLD_B = 11,
            /// <summary>
            /// UVD_A
            /// </summary>
            UVD_A = 12,
            /// <summary>
            /// UVD_B
            /// </summary>
            UVD_B = 13,
            /// <summary>
            /// RID_A
            /// </summary>
            RID_A = 14,
            /// <summary>
            /// RID_B
            /// </summary>
            RID_B = 15,
            /// <summary>
            /// Integrated_Controller
            /// </summary>
            Integrated_Controller = 16,
            /// <summary>
            /// Integrated_Pump
            /// </summary>
            Integrated_Pump = 17,
            /// <summary>
            /// Integrated_Autosampler
            /// </summary>
            Integrated_Autosampler = 18,
            /// <summary>
            /// Integrated_Oven
            /// </summary>
            Integrated_Oven = 19,
            /// <summary>
            /// Integrated_UVD
            /// </summary>
            Integrated_UVD = 20,
            /// <summary>
            /// CBM40_Pump
            /// </summary>
            CBM40_Pump = 21,
        }

        /// <summary>
        /// モジュール固有CommandHeadを示す列挙型
        /// </summary>
        public enum EnumControllerCommand
        {
            /// <summary>
            /// 不明
            /// </summary>
            Unknown = -1,
            /// <summary>
            /// Event
            /// </summary>
            Event = 0x00,
            /// <summary>
            /// Start
            /// </summary>
            Start = 0x01,
            /// <summary>
            /// Stop
            /// </summary>
            Stop = 0x02,
            /// <summary>
            /// Power
            /// </summary>
            Power= 0x03,
            /// <summary>
            /// PumpPurge
            /// </summary>
            PumpPurge = 0x04,
        }

        /// <summary>
        /// モジュール固有CommandHeadを示す列挙型
        /// </summary>
        public enum EnumPumpCommand
        {
            /// <summary>
            /// 不明
            /// </summary>
            Unknown = -1,
            /// <summary>
            /// PumpA
            /// </summary>
            SV_PumpA = 0x00,
            /// <summary>
            /// PumpB
            /// </summary>
            SV_PumpB = 0x01,
            /// <summary>
            /// PumpC
            /// </summary>
            SV_PumpC = 0x02,
            /// <summary>
            /// PumpD
            /// </summary>
            SV_PumpD = 0x03,
            /// <summary>
            /// Pump
            /// </summary>
            SV = 0x04,
            /// <summary>
            /// PortCheck
            /// </summary>
            Port = 0x05,
            /// <summary>
            /// DegassingUnitCheck
            /// </summary>
            DegassingUnit = 0x06,
            /// <summary>
            /// PumpA
            /// </summary>
            SV2_PumpA = 0x07,
            /// <summary>
            /// PumpB
            /// </summary>
            SV2_PumpB = 0x08,
            /// <summary>
            /// PumpC
            /// </summary>
            SV2_PumpC = 0x09,
            /// <summary>
            /// PumpD
            /// </summary>
            SV2_PumpD = 0x0A,
        }

        /// <summary>
        /// モジュール固有CommandHeadを示す列挙型
        /// </summary>
        public enum EnumOvenCommand
        {
            /// <summary>
            /// 不明
            /// </summary>
            Unknown = -1,
            /// <summary>
            /// OvenTemp
            /// </summary>
            OvenTemp = 0x00,
            /// <summary>
            /// LinearTemp
            /// </summary>
            LinearTemp = 0x01,
            /// <summary>
            /// OvenOff
            /// </summary>
            OvenOff = 0x02,
            /// <summary>
            /// CTO_Rvl
            /// </summary>
            CTO_Rvl = 0x03,
            /// <summary>
            /// CTO_Rvr
            /// </summary>
            CTO_Rvr = 0x04,
            /// <summary>
            /// CTO_Rv
            /// </summary>
            CTO_Rv = 0x05,
        }

        /// <summary>
        /// モジュール固有CommandHeadを示す列挙型
        /// </summary>
        public enum EnumAutosamplerCommand
        {
            /// <summary>
            /// 不明
            /// </summary>
            Unknown = -1,
            /// <summary>
            /// Rinse
            /// </summary>
            Rinse = 0x00,
            /// <summary>
            /// Inject
            /// </summary>
            Inject = 0x01,
            /// <summary>
            /// Spurge
            /// </summary>
            Spurge = 0x02,
        }

        /// <summary>
        /// モジュール固有CommandHeadを示す列挙型
        /// </summary>
        public enum EnumSubconCommand
        {
            /// <summary>
            /// 不明
            /// </summary>
            Unknown = -1,
            /// <summary>
            /// ValvePositionA
            /// </summary>
            ValvePositionA = 0x00,
            /// <summary>
            /// ValvePositionB
            /// </summary>
            ValvePositionB = 0x01,
            /// <summary>
            /// ValvePositionC
            /// </summary>
            ValvePositionC = 0x02,
            /// <summary>
            /// ValvePositionD
            /// </summary>
            ValvePositionD = 0x03,
            /// <summary>
            /// SolenoidValve
            /// </summary>
            SolenoidValve = 0x04,
            /// <summary>
            /// Subcon code 0x05 carries the degassing unit state; its display texts are the ones in
            /// DEGASSING_UNIT_TEXTS or INTEGRATEDLC_DEGASSING_UNIT_TEXTS below.
            /// </summary>
            DegassingUnitState = 0x05,
        }

        /// <summary>
        /// モジュール固有CommandHeadを示す列挙型
        /// </summary>
        public enum EnumFLDCommand
        {
            /// <summary>
            /// 不明
            /// </summary>
            Unknown = -1,
            /// <summary>
            /// Excitation and emission wavelengths come in pairs per channel, so each channel N
            /// uses codes 2(N-1) and 2(N-1)+1; for example channel 3 is 0x04 and 0x05. Keep the
            /// pairs adjacent if channels are added.
            /// </summary>
            ExWavelength = 0x00,
            EmWavelength = 0x01,
            ExWavelength2Ch = 0x02,
            EmWavelength2Ch = 0x03,
            ExWavelength3Ch = 0x04,
            EmWavelength3Ch = 0x05,
            ExWavelength4Ch = 0x06,
            EmWavelength4Ch = 0x07,
            /// <summary>
            /// XeLamp, Response, Gain and Sensitivity values are shown through POWER_ON_OFF,
            /// RESPONSE_TEXTS, GAIN_TEXTS and SENSITIVITY_TEXTS, so the setting value is used as an
            /// index and must stay within those arrays.
            /// </summary>
            XeLamp = 0x08,
            Response = 0x09,
            CellTemp = 0x0A,
            Gain = 0x0B,
            Sensitivity = 0x0C,
            /// <summary>
            /// RecorderRange
            /// </summary>
            RecorderRange = 0x0D,
            /// <summary>
            /// RecorderRange2Ch
            /// </summary>
            RecorderRange2Ch = 0x0E,
            /// <summary>
            /// RF_Plot
            /// </summary>
            RF_Plot = 0x0F,
            /// <summary>
            /// Zero
            /// </summary>
            Zero = 0x10,
            /// <summary>
            /// Mark
            /// </summary>
            Mark = 0x11,
        }

        /// <summary>
        /// モジュール固有CommandHeadを示す列挙型
        /// </summary>
        public enum EnumUVDCommand
        {
            /// <summary>
            /// 不明
            /// </summary>
            Unknown = -1,
            /// <summary>
            /// Wavelength_1ch
            /// </summary>
            Wavelength1Ch = 0x00,
            /// <summary>
            /// Wavelength_2ch
            /// </summary>
            Wavelength2Ch = 0x01,
            /// <summary>
            /// Lamp, Response, Polarity and Waste map to LAMP_TEXTS, RESPONSE_TEXTS, POLARITY_TEXTS
            /// and WASTE_TEXTS by position; the codes here are command heads, not indexes into
            /// those arrays.
            /// </summary>
            Lamp = 0x02,
            Response = 0x03,
            Polarity = 0x04,
            CellTemp = 0x05,
            Waste = 0x06,
            /// <summary>
            /// RecorderRange
            /// </summary>
            RecorderRange = 0x07,
            /// <summary>
            /// SPD_Plot
            /// </summary>
            SPD_Plot = 0x08,
            /// <summary>
            /// Zero
            /// </summary>
            Zero = 0x09,
            /// <summary>
            /// Mark
            /// </summary>
            Mark = 0x0A,
        }

        /// <summary>
        /// モジュール固有CommandHeadを示す列挙型
        /// </summary>
        public enum EnumRIDCommand
        {
            /// <summary>
            /// 不明
            /// </summary>
            Unknown = -1,
            /// <summary>
            /// Codes in each module enum are numbered from 0x00 independently, so the same number
            /// means different commands per module; the EnumModule value is needed to read a code.
            /// </summary>
            Response = 0x00,
            Polarity = 0x01,
            ThresholdLevel = 0x02,
            CellTemp = 0x03,
            /// <summary>
            /// RecorderRange
            /// </summary>
            RecorderRange = 0x04,
            /// <summary>
            /// Balance
            /// </summary>
            Balance = 0x05,
            /// <summary>
            /// PurgeStart
            /// </summary>
            PurgeStart = 0x06,
            /// <summary>
            /// PurgeEnd
            /// </summary>
            PurgeEnd = 0x07,
            /// <summary>
            /// Zero
            /// </summary>
            Zero = 0x08,
            /// <summary>
            /// Mark
            /// </summary>
            Mark = 0x09,
        }

        /// <summary>
        /// Each array is indexed by the setting value sent for that command, so element order is
        /// the value order: index 0 is Off and 1 is On. Reordering any of these arrays changes
        /// which text a stored value shows.
        /// </summary>
        public static readonly string[] POWER_ON_OFF = { Properties.Resources.TimeProgram_Value_Power_Off, Properties.Resources.TimeProgram_Value_Power_On };
        /// <summary>
        /// Index 0 is the no-filter text and the remaining entries are numeric response values. The
        /// last entry, 2.0, sits after 10.0 rather than in sorted order, so its index is 10 and
        /// must not be moved. The first three values use the default decimal format, giving 0.05,
        /// 0.1 and 0.5, while later ones use F1 to force one decimal place, so 1 shows as 1.0.
        /// ToString uses the current culture, so the decimal separator follows the machine
        /// settings.
        /// </summary>
        public static readonly string[] RESPONSE_TEXTS = { 
            Properties.Resources.TimeProgram_Value_Response_NoFilter,
            0.05m.ToString(),
            0.1m.ToString(),
            0.5m.ToString(),
            1m.ToString("F1"),
            1.5m.ToString("F1"),
            3m.ToString("F1"),
            6m.ToString("F1"),
            8m.ToString("F1"),
            10m.ToString("F1"),
            2m.ToString("F1"),
        };
        /// <summary>
        /// Index 0 is x1, 1 is x4, 2 is x16; any value above 2 has no text.
        /// </summary>
        public static readonly string[] GAIN_TEXTS = { 
            Properties.Resources.TimeProgram_Value_Gain_x1, 
            Properties.Resources.TimeProgram_Value_Gain_x4, 
            Properties.Resources.TimeProgram_Value_Gain_x16
        };
        /// <summary>
        /// Order runs from High at index 0 to Low at index 2, the reverse of increasing sensitivity
        /// wording, so an index cannot be compared as a magnitude.
        /// </summary>
        public static readonly string[] SENSITIVITY_TEXTS = { 
            Properties.Resources.TimeProgram_Value_Sensitivity_High, 
            Properties.Resources.TimeProgram_Value_Sensitivity_Medium, 
            Properties.Resources.TimeProgram_Value_Sensitivity_Low
        };
        /// <summary>
        /// Index 3 combines both lamps, so the values act like Off, D2, W and D2 plus W.
        /// </summary>
        public static readonly string[] LAMP_TEXTS = { 
            Properties.Resources.TimeProgram_Value_UVD_Lamp_Off, 
            Properties.Resources.TimeProgram_Value_UVD_Lamp_D2,
            Properties.Resources.TimeProgram_Value_UVD_Lamp_W,
            Properties.Resources.TimeProgram_Value_UVD_Lamp_D2_W
        };
        /// <summary>
        /// Positive is index 0 and Negative is index 1.
        /// </summary>
        public static readonly string[] POLARITY_TEXTS = { 
            Properties.Resources.TimeProgram_Value_Polarity_Positive, 
            Properties.Resources.TimeProgram_Value_Polarity_Negative
        };

        /// <summary>
        /// Auto is index 0 and Drain is index 1.
        /// </summary>
        public static readonly string[] WASTE_TEXTS = { 
            Properties.Resources.TimeProgram_Value_Waste_Auto,
            Properties.Resources.TimeProgram_Value_Waste_Drain
        };

        /// <summary>
        /// Three states for this unit: Off at 0, Purge at 1 and Operate at 2.
        /// </summary>
        public static readonly string[] DEGASSING_UNIT_TEXTS = { 
            Properties.Resources.TimeProgram_Value_DegassingUnit_Off,
            Properties.Resources.TimeProgram_Value_DegassingUnit_Purge,
            Properties.Resources.TimeProgram_Value_DegassingUnit_Operate
        };
        /// <summary>
        /// The integrated variant offers only Off at 0 and On at 1, so a Purge or Operate value
        /// from the three-state table has no text here; pick the array that matches the module
        /// type.
        /// </summary>
        public static readonly string[] INTEGRATEDLC_DEGASSING_UNIT_TEXTS = { 
            Properties.Resources.TimeProgram_Value_DegassingUnit_Off,
            Properties.Resources.TimeProgram_Value_DegassingUnit_On
        };
    }
}
