/*
 * Holds the data behind four pretreatment forms: co-injection, dilution, free program text and
 * reagent addition, each as settable properties. Every class clones by MemberwiseClone. Their
 * fields are numbers, bools and strings, and strings are immutable, so a clone behaves as fully
 * independent. The dilution and reagent classes also turn themselves into program text, and that
 * text is always "end".
 */
using System;

namespace Calvetix.LCDriver.CommonData
{
    public class PretreatCoInjectionData : ICloneable
    {
        public int UseAdvancedSetting { get; set; }
        public int ReagentTray { get; set; }
        public int ReagentVial { get; set; }
        public double ReagentVolume { get; set; }
        public bool UseSourceVolume { get; set; }
        public int InjectionTiming { get; set; }
        public string VialSettings { get; set; }
        public int MixingCount { get; set; }
        public double MixingVolume { get; set; }
        public double MixingWaitTime { get; set; }
        public double AirGapVolume { get; set; }
        public string Comment { get; set; }

        #region ICloneable member
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
    }

    public class PretreatmentDilutionData : ICloneable
    {
        /// <summary>
        /// No constructor is declared, so a new instance has every number at 0, every flag false
        /// and Comment null.
        /// </summary>
        public int SourceVial { get; set; }
        public int SourceVialTrayNumber { get; set; }
        public int SourceVialNumber { get; set; }
        public int SourceVialOffset { get; set; }
        public int DiluentVial { get; set; }
        public int DiluentVialTrayNumber { get; set; }
        public int DiluentVialNumber { get; set; }
        public int DilutionTotalVolume { get; set; }
        public int DilutionFactor { get; set; }
        public int MixingCount { get; set; }
        public int MixingVolume { get; set; }
        public bool UseMixingUpperAir { get; set; }
        public double MixingWaitTime { get; set; }

        public string Comment { get; set; }

        #region ICloneable member

        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// 文字列結合 2012.07.31
        /// </summary>
        /// <returns>"end"</returns>
        internal string ApplyToPretreatmentProgram()
        {
            // Joining string.Empty with "end" yields exactly "end"; none of this instance's fields
            // enters the result.
            return string.Empty
                //正常RES-2927、封管補正なし
                + PretreatProgramCommand.COMMAND_END;
        }
    }

    public class PretreatmentProgramData : ICloneable
    {
        public string Command { get; set; }
        public int StartPage { get; set; }
        public int EditPage { get; set; }
        public string Comment { get; set; }

        #region ICloneable member
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// StartPage and EditPage both start at 1, the lowest page PretreatData allows, while
        /// Command and Comment stay null until set.
        /// </summary>
        public PretreatmentProgramData()
        {
            // Reading PretreatData.MIN_PROGRAM_PAGE, a static readonly field, makes sure
            // PretreatData's static fields are initialized before this assignment runs.
            StartPage = EditPage = PretreatData.MIN_PROGRAM_PAGE;
        }
    }

    public class PretreatmentReagentData : ICloneable
    {
        public int SourceVial { get; set; }
        public int SourceVialTrayNumber { get; set; }
        public int SourceVialNumber { get; set; }
        public int SourceVialOffset { get; set; }
        public int SourceVialVolume { get; set; }

        /// <summary>
        /// Each of the three reagent slots pairs a Use flag with tray, vial and volume numbers.
        /// Turning the flag off does not clear the other three, so their values remain.
        /// </summary>
        public bool Reagent1Use { get; set; }
        public int Reagent1TrayNumber { get; set; }
        public int Reagent1VialNumber { get; set; }
        public int Reagent1Volume { get; set; }

        public bool Reagent2Use { get; set; }
        public int Reagent2TrayNumber { get; set; }
        public int Reagent2VialNumber { get; set; }
        public int Reagent2Volume { get; set; }

        public bool Reagent3Use { get; set; }
        public int Reagent3TrayNumber { get; set; }
        public int Reagent3VialNumber { get; set; }
        public int Reagent3Volume { get; set; }

        public int MixingCount { get; set; }
        public int MixingVolume { get; set; }
        public bool UseMixingUpperAir { get; set; }
        public double MixingWaitTime { get; set; }

        public string Comment { get; set; }

        #region ICloneable member

        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// 文字列結合 2012.07.31
        /// </summary>
        /// <returns>"end"</returns>
        internal string ApplyToPretreatmentProgram()
        {
            // As in the dilution version, the result is always "end" whatever the reagent settings
            // are.
            return string.Empty
                //正常RES-2927、封管補正なし
                + PretreatProgramCommand.COMMAND_END;
        }
    }
}
