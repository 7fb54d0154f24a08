/*
 * Bundles the pretreatment settings of one method: a mode plus one data object each for the
 * program, dilution, reagent and co-injection forms, all four created by the default constructor.
 * Clone copies each sub-object through its own Clone, so the copy shares no sub-object with the
 * source. The class also holds the size limits for pretreatment programs and a length check for
 * comment text.
 */
using System;

namespace Calvetix.LCDriver.CommonData
{
    public class PretreatData : ICloneable
    {
        /// <summary>
        /// 混合体積の変更オフセット
        /// </summary>
        public static readonly int MIXING_VOLUME_OFFSET = 5;
        /// <summary>
        /// コインジェクション体積の変更オフセット
        /// </summary>
        public static readonly int COINJECTION_VOLUME_OFFSET = 5;
        /// <summary>
        /// 前処理プログラムの1ページ分のバイト数
        /// </summary>
        public static readonly int MAX_PROGRAM_BYTE_SIZE = 250;
        /// <summary>
        /// 前処理プログラムの最小ページ数
        /// </summary>
        public static readonly int MIN_PROGRAM_PAGE = 1;
        /// <summary>
        /// 前処理プログラムの最大ページ数
        /// </summary>
        public static readonly int MAX_PROGRAM_PAGE = 19; //22.03.16 UFLCの最大ページ数に合わせる
        /// <summary>
        /// Commentコマンドに付与される対象行の終端コード文字数
        /// </summary>
        public static readonly int COMMENTLINE_END_CODE_LENGTH = 2;//22.03.16 UFLCの終端コードに合わせる -$EndOfLineCode-

        /// <summary>
        /// Unnumbered members count from 0, so a new PretreatData has Mode Standard.
        /// </summary>
        public enum EnumPretreatMode
        {
            /// <summary>Models as Standard</summary>
            Standard,
            Program,
            Dilution,
            Reagent,
            Coinjection,
            Overlap
        }

        public enum EnumSourceVialMode
        {
            Auto,
            SpecifyVial
        };

        public enum EnumDiluentVialMode
        {
            R0,
            R1,
            R2,
            SpecifyVial
        };

        public EnumPretreatMode Mode { get; set; }
        public PretreatmentProgramData ProgramData { get; set; }
        public PretreatmentDilutionData DilutionData { get; set; }
        public PretreatmentReagentData ReagentData { get; set; }
        public PretreatCoInjectionData CoInjectionData { get; set; }

        public PretreatData()
        {
            ProgramData = new PretreatmentProgramData();
            DilutionData = new PretreatmentDilutionData();
            ReagentData = new PretreatmentReagentData();
            CoInjectionData = new PretreatCoInjectionData();
        }

        /// <summary>
        /// [BugFix]Report対応（Clone）
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new PretreatData(this);
        }
        
        /// <summary>
        /// Does not chain to the public constructor, so a sub-object that is null in obj stays null
        /// in the copy instead of being replaced with a new empty one.
        /// </summary>
        protected PretreatData(PretreatData obj)
        {
            this.Mode = obj.Mode;
            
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

            if (obj.CoInjectionData != null)
            {
                this.CoInjectionData = (PretreatCoInjectionData)obj.CoInjectionData.Clone();
            }            
        }

        /// <summary>
        /// コメントの検証<br/>
        /// For UFLC
        /// </summary>
        /// <param name="text"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool ValidateComment(string text, out string message)
        {
            // Each Environment.NewLine becomes a single newline character before counting, so on
            // Windows a CRLF counts as one character. For example, 6800 other characters plus 200
            // line breaks measure 7200 raw but 7000 here, which passes. A null text throws at
            // Replace.
            text = text.Replace(Environment.NewLine, "\n");
            message = "";
            // The limit is inclusive: exactly 7168 characters passes and returns an empty message.
            bool result = (text.Length <= 7168);
            if (result)
            {
                message = "";
                return result;
            }
            // On failure the message reads "Comment is too long.[less than 7168]" and the method
            // returns false.
            message = string.Format("Comment is too long." +
                                     string.Format("[less than {0}]", 7168));
            return result;
        }
    }
}
