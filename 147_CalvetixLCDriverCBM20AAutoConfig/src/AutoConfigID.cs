/*
 * Gathers named string identifier codes in one class, each a compile-time constant that other code
 * can compare against or send as text. The codes are two or three characters long, and some names
 * share one value.
 */
#region using

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CommonData;

#endregion using

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{ 
    /// <summary>
    /// Without an access modifier the class is internal, so it is visible only inside its own
    /// assembly; its members are constants and need no instance.
    /// </summary>
    class AutoConfigID
    {
        public const string SYSCON = "70";
        public const string ISO = "10";
        public const string BGE = "11";
        public const string TGE = "12";
        public const string LPGE = "13";
        public const string BINPUMP = "14";
        public const string SAMPLER = "90";
        public const string OVEN = "B0";
        public const string UV = "20";
        public const string RF = "21";
        public const string RID = "22";
        /// <summary>
        /// The codes are text, so matching is by exact characters: "01" does not equal "1", and
        /// leading zeros must be kept.
        /// </summary>
        public const string AD = "01";
        public const string SUBCON = "C0";
        public const string SUBCONB = "C1";
        public const string FRC = "A0";
        public const string PDA = "120";
        public const string LC2030 = "F5";
        public const string LC2030C = "1F5";
        public const string LC2030C3D = "2F5";
        public const string LC2040C = "1F6";
        public const string LC2040C3D = "2F6";
        public const string LC2030OEM = "1F7";
        public const string LC2030CLT = "3F5";
        public const string LC2040CLT = "3F6";
        public const string LC2040CMT = "1F8";
        public const string LC2040C3DMT = "2F8";
        public const string LC2030Plus = "F9";
        public const string LC2030CPlus = "1F9";
        public const string LC2030C3DPlus = "2F9";
        public const string LC2040CPlus = "1FA";
        public const string LC2040C3DPlus = "2FA";
        public const string LC2030CLTPlus = "3F9";
        public const string LC2040CLTPlus = "3FA";
        public const string LC2040CMTPlus = "1FB";
        public const string LC2040C3DMTPlus = "2FB";
        /// <summary>
        /// These two repeat the values of RF and RID. A switch cannot use both names of a pair as
        /// separate case labels, and a lookup by value cannot tell the two apart.
        /// </summary>
        public const string LC2030FLD = "21";
        public const string LC2030RID = "22";
    }
}
