using System;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// pmiRhphAhàøiPedi
    /// </summary>
    public class PretreatmentProgramData : ICloneable
    {
        /// <summary>
        /// iRh
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// Jnû½C
        /// </summary>
        public int StartPage { get; set; }

        /// <summary>
        /// ÒW½C
        /// </summary>
        public int EditPage { get; set; }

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
            // A shallow copy fully separates instances, since the members are only strings and
            // ints.
            return this.MemberwiseClone();
        }

        public PretreatmentProgramData()
        {
            // Both pages start at the lowest allowed page, 1, so a new program is within the valid
            // page range 1 to 19.
            this.StartPage = this.EditPage = PretreatData.MIN_PROGRAM_PAGE;
        }
    }
}
