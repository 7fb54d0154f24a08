/*
 * Holds named integer identifiers as constants only, with no methods or state; being const, each
 * value is compiled into any code that references it.
 */
namespace Calvetix.BELRARO.CBM20A.AutoConfiguration {
    internal class AutoConfigID {
        #region Fields
        public const int SYSCON = 0x70;
        public const int ISO = 0x10;
        public const int BGE = 0x11;
        public const int TGE = 0x12;
        public const int LPGE = 0x13;
        public const int BINPUMP = 20;
        public const int SAMPLER = 0x90;
        public const int OVEN = 0xB0;
        public const int UV = 0x20;
        public const int RF = 0x21;
        public const int AD = 0x1;
        public const int SUBCON = 0xC0;
        public const int SUBCONB = 0xC1;
        /// <summary>
        /// At 0x120 (288) this value needs more than one byte, while every other constant here fits
        /// in a byte (the largest is 0xC1, 193).
        /// </summary>
        public const int PDA = 0x120;
        #endregion
    }
}
