using System;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Pm`[hfXgVopbt@XPedi
    /// </summary>
    public class PretreatmentDilutionData : ICloneable
    {
        /// <summary>
        /// Rs@UgÊu
        /// </summary>
        public int SourceVial { get; set; }

        /// <summary>
        /// Rs@Ã³oCgÔ
        /// </summary>
        public int SourceVialTrayNumber { get; set; }

        /// <summary>
        /// Rs@{É¤Ôæ°¯Õ¬Ô
        /// </summary>
        public int SourceVialNumber { get; set; }

        /// <summary>
        /// Rs@êu
        /// </summary>
        public int SourceVialOffset { get; set; }

        /// <summary>
        /// «Uu
        /// </summary>
        public int DiluentVial { get; set; }

        /// <summary>
        /// «UÃ³oCgÔ
        /// </summary>
        public int DiluentVialTrayNumber { get; set; }

        /// <summary>
        /// «U{É¤Ôæ°¯Õ¬Ô
        /// </summary>
        public int DiluentVialNumber { get; set; }

        /// <summary>
        /// vÊ
        /// </summary>
        public int DilutionTotalVolume { get; set; }

        /// <summary>
        /// h{¦
        /// </summary>
        public int DilutionFactor { get; set; }

        /// <summary>
        /// É¥ñ
        /// </summary>
        public int MixingCount { get; set; }

        /// <summary>
        /// Éå{Ê
        /// </summary>
        public int MixingVolume { get; set; }

        /// <summary>
        /// qÔãè^Ít
        /// </summary>
        public bool UseMixingUpperAir { get; set; }

        /// <summary>
        /// d
        /// </summary>
        public double MixingWaitTime { get; set; }

        /// <summary>
        /// Rbg
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Pm`[h§ä½([Ak
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Shallow copy is enough here because every field is a value type or an immutable
            // string.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// [gðÔ·
        /// </summary>
        /// <returns>hfXgVopbt@X</returns>
        internal string ApplyToPretreatmentProgram()
        {
            // The generated program currently consists only of the terminating "end" keyword; none
            // of the dilution settings are written into it.
            string programText = string.Empty;

            // I¹
            programText += "end";

            return programText;
        }
    }
}
