/*
 * Holds the autosampler's pretreatment settings: a mode chosen from four kinds of pretreatment,
 * plus one settings object each for the program, dilution and reagent cases. Internal constants
 * give the tray, vial, volume, mixing and program-page ranges. Clone goes through the protected
 * copy constructor, which copies the mode and clones each non-null sub-object through its own
 * Clone. ValidateComment is a static comment-length check that needs no instance.
 */
using System;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public class PretreatData : ICloneable
    {
        #region 列挙型
        public enum EnumPretreatMode
        {
            Standard = 0,
            Program = 1,
            Dilution = 2,
            Reagent = 3,
        }
        #endregion

        #region 定数
        internal static readonly int MAX_PROGRAM_BYTE_SIZE = 250;

        internal static readonly int MIN_TRAY_NUMBER = 0;
        internal static readonly int INIT_TRAY_NUMBER = 1;
        internal static readonly int MAX_TRAY_NUMBER = 1;
        internal static readonly int MAX_TRAY_NUMBER_DWP = 2;
        internal static readonly int MAX_TRAY_NUMBER_USE_RACK_CHANGER = 12;

        internal static readonly int MIN_VIAL_NUMBER = 1;
        internal static readonly int INIT_VIAL_NUMBER = 1;
        internal static readonly int MAX_VIAL_NUMBER = 384;

        internal static readonly int MIN_OFFSET = 1;
        internal static readonly int INIT_OFFSET = 5;
        /// <summary>
        /// Derived from the vial count: 384 - 1 = 383.
        /// </summary>
        internal static readonly int MAX_OFFSET = PretreatData.MAX_VIAL_NUMBER - 1;

        internal static readonly int MIN_TOTAL_VOLUME = 100;
        internal static readonly int MAX_TOTAL_VOLUME = 1000;
        internal static readonly int MIN_DILUTION_FACTOR = 2;
        internal static readonly int MAX_DILUTION_FACTOR = 100;
        internal static readonly int MIN_MIXING_COUNT = 1;
        internal static readonly int MAX_MIXING_COUNT = 10;
        internal static readonly int MIN_MIXING_VOLUME = 1;
        internal static readonly int MAX_MIXING_VOLUME_OFFSET = 5;	// 希釈液を添加する量 − 混合量
        internal static readonly double MIN_MIXING_WAIT_TIME = 0.1;
        internal static readonly double MAX_MIXING_WAIT_TIME = 999.9;

        internal static readonly int FULL_PERCENT = 100;

        internal static readonly int MIN_SOURCE_VOLUME = 1;
        internal static readonly int MAX_SOURCE_VOLUME = 1000;

        internal static readonly int MIN_REAGENT_VOLUME = 1;
        internal static readonly int MAX_REAGENT_VOLUME = 1000;
        internal static readonly int INIT_REAGENT_VOLUME = 100;

        internal static readonly int MIN_PROGRAM_PAGE = 1;
        internal static readonly int MAX_PROGRAM_PAGE = 19;

        internal static readonly int COMMENTLINE_END_CODE_LENGTH = 2;

        internal static readonly int MAX_VIAL_CHANGER_RACK_A = 3;	// M-24a, M-48a対応
        internal static readonly int MAX_VIAL_CHANGER_RACK_B = 6;   // SIL-30対応、M-24a, M-48aに、既存のものを接続した時
        internal static readonly int MAX_VIAL_CHANGER_RACK_C = 9;   // SIL-30対応、M-24a, M-48aに、既存のものを接続した時
        internal static readonly int MAX_VIAL_CHANGER_RACK_D = 12;   // SIL-30対応、M-24a, M-48aに、既存のものを接続した時
        #endregion

        #region プロパティ
        public EnumPretreatMode Mode { get; set; }
        public PretreatmentProgramData ProgramData { get; set; }
        public PretreatmentDilutionData DilutionData { get; set; }
        public PretreatmentReagentData ReagentData { get; set; }
        #endregion

        /// <summary>
        /// コピー
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy constructor does the work, so a clone gets its own sub-objects rather than
            // the source's references.
            return new PretreatData(this);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PretreatData()
        {
            // Every sub-object starts non-null. Mode is left at its default, Standard (0).
            // ProgramData's constructor sets StartPage and EditPage to MIN_PROGRAM_PAGE (1).
            this.ProgramData = new PretreatmentProgramData();
            this.DilutionData = new PretreatmentDilutionData();
            this.ReagentData = new PretreatmentReagentData();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="obj">コピー元</param>
        protected PretreatData(PretreatData obj)
        {
            this.Mode = obj.Mode;

            // A null sub-object in the source stays null in the copy, because this constructor
            // does not call the parameterless one.
            if (obj.ProgramData != null)
            {
                this.ProgramData = (PretreatmentProgramData)obj.ProgramData.Clone();
            }
            if (obj.DilutionData != null)
            {
                this.DilutionData = (PretreatmentDilutionData)obj.DilutionData.Clone();
            }
            if (obj.ReagentData != null)
            {
                this.ReagentData = (PretreatmentReagentData)obj.ReagentData.Clone();
            }
        }

        #region 入力チェック
        public static bool ValidateComment(string text, out string message)
        {
            // A null text throws here, before any message is set. Where Environment.NewLine is two
            // characters, each line break is cut to one "\n" so it counts once. For example,
            // "ab\r\ncd" goes from 6 to 5 characters.
            text = text.Replace(Environment.NewLine, "\n");

            message = "";

            // The limit is inclusive: 7168 characters after normalisation passes, and 7169 fails.
            bool result = text.Length <= 7168;

            if (result)
            {
                message = "";
            }
            else
            {
                // On failure, message states the limit. On success, message is always an empty
                // string, never null.
                message = string.Format("Comment is too long.[less than {0}]", 7168);
            }

            return result;
        }
        #endregion
    }
}
