namespace Calvetix.LCDriver.LC2030.AutoConfiguration
{
    /// <summary>
    /// LC-2030C AutoConfiguration Identifierクラスです。
    /// </summary>
    public class AutoConfigID
    {
        /// <summary>
        /// LC-2030
        /// </summary>
        public const string LC2030 = "F5";

        /// <summary>
        /// LC-2030C
        /// </summary>
        public const string LC2030C = "1F5";

        /// <summary>
        /// LC-2030C 3D
        /// </summary>
        public const string LC2030C3D = "2F5";

        /// <summary>
        /// LC-2040C
        /// </summary>
        public const string LC2040C = "1F6";

        /// <summary>
        /// LC-2040C 3D
        /// </summary>
        public const string LC2040C3D = "2F6";

        /// <summary>
        /// LC-2030 OEM
        /// </summary>
        public const string LC2030OEM = "1F7";

        /// <summary>
        /// LC-2030CLT
        /// </summary>
        public const string LC2030CLT = "3F5";

        /// <summary>
        /// LC-2040CLT
        /// </summary>
        public const string LC2040CLT = "3F6";

        /// <summary>
        /// LC-2040CMT
        /// </summary>
        public const string LC2040CMT = "1F8";

        /// <summary>
        /// LC-2040C 3D PU
        /// </summary>
        public const string LC2040C3DMT = "2F8";

        /// <summary>
        /// LC-2030 Plus
        /// </summary>
        public const string LC2030Plus = "F9";

        /// <summary>
        /// LC-2030C Plus
        /// </summary>
        public const string LC2030CPlus = "1F9";

        /// <summary>
        /// LC-2030C 3D Plus
        /// </summary>
        public const string LC2030C3DPlus = "2F9";

        /// <summary>
        /// LC-2040C Plus
        /// </summary>
        public const string LC2040CPlus = "1FA";

        /// <summary>
        /// LC-2040C 3D Plus
        /// </summary>
        public const string LC2040C3DPlus = "2FA";

        /// <summary>
        /// LC-2030CLT Plus
        /// </summary>
        public const string LC2030CLTPlus = "3F9";

        /// <summary>
        /// LC-2040CLT Plus
        /// </summary>
        public const string LC2040CLTPlus = "3FA";

        /// <summary>
        /// LC-2040CMT Plus
        /// </summary>
        public const string LC2040CMTPlus = "1FB";

        /// <summary>
        /// LC-2040C 3D PU Plus
        /// </summary>
        public const string LC2040C3DMTPlus = "2FB";

        /// <summary>
        /// モジュール CTR
        /// </summary>
        public const string CTR = "870";
        /// <summary>
        /// These module identifiers are strings of hex digits, in the same form as CTR above. They
        /// are compared and returned as text, not as numbers.
        /// </summary>
        public const string ISO = "810";
        public const string QGE = "813";
        public const string SIL = "890";
        public const string CTO = "8B0";

        /// <summary>
        /// モジュール UVD
        /// </summary>
        public const string UVD = "820";

        /// <summary>
        /// モジュール PDA
        /// </summary>
        public const string PDA = "823";

        /// <summary>
        /// モジュール FLD
        /// </summary>
        public const string FLD = "21";

        /// <summary>
        /// モジュール RID
        /// </summary>
        public const string RID = "22";
    }
}
