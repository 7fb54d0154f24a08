namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// Bit masks for attribute and flow-flag words; some masks share a value because they apply to
    /// different device attribute words.
    /// </summary>
    public class CbmAttr
    {
        /// <summary>
        /// ODSフロー bit6
        /// </summary>
        public const uint ATTR_CBM_LMONLVL = 0x0040;

        /// <summary>
        /// ODSフロー bit8
        /// </summary>
        public const uint ATTR_CBM_LBUFLVL = 0x0100;


        /// <summary>
        /// ODSフロー bit9
        /// </summary>
        public const uint ATTR_CBM_SECEXT = 0x0200;

        /// <summary>
        /// ODSフロー bit11
        /// </summary>
        public const uint ATTR_CBM_LMONLVL2 = 0x0800;

        /// <summary>
        /// ODSフロー bit7
        /// </summary>
        public const uint ATTR_PUMP_BLENDING = 0x0080;

        /// <summary>
        /// ODSフロー bit4
        /// </summary>
        public const uint ATTR_SIL_LOOPINJECTION = 0x0010;

        /// <summary>
        /// ODSフロー bit10
        /// </summary>
        public const uint ATTR_SIL_ZHOME = 0x0400;

        /// <summary>
        /// attribute bit0
        /// </summary>
        public const uint ATTR_SPD_ACQ10MS = 0x0001;

        /// <summary>
        /// attribute bit0
        /// </summary>
        public const uint ATTR_RF_ACQ10MS = 0x0001;

        /// <summary>
        /// attribute bit1
        /// </summary>
        public const uint ATTR_RF_HGLAMP = 0x0002;

        /// <summary>
        /// attribute bit2
        /// </summary>
        public const uint ATTR_RF_CELTINS = 0x0004;

        /// <summary>
        /// attribute bit3
        /// </summary>
        public const uint ATTR_RF_RF4CH = 0x0008;
    }
}
