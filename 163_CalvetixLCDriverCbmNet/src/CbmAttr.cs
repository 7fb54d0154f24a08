/*
 * Defines single-bit attribute masks and names them by controller or device feature; callers test
 * an attribute word against a mask with a bitwise AND.
 */
namespace Calvetix.LCDriver.CbmNet
{
    public class CbmAttr
    {
        /// <summary>
        /// ATTR_D0 through ATTR_D15 each set exactly one of bits 0 to 15, so any mix of them can be
        /// ORed into one uint without overlap.
        /// </summary>
        public const uint ATTR_D0 = (1 << 0);
        public const uint ATTR_D1 = (1 << 1);
        public const uint ATTR_D2 = (1 << 2);
        public const uint ATTR_D3 = (1 << 3);
        public const uint ATTR_D4 = (1 << 4);
        public const uint ATTR_D5 = (1 << 5);
        public const uint ATTR_D6 = (1 << 6);
        public const uint ATTR_D7 = (1 << 7);
        public const uint ATTR_D8 = (1 << 8);
        public const uint ATTR_D9 = (1 << 9);
        public const uint ATTR_D10 = (1 << 10);
        public const uint ATTR_D11 = (1 << 11);
        public const uint ATTR_D12 = (1 << 12);
        public const uint ATTR_D13 = (1 << 13);
        public const uint ATTR_D14 = (1 << 14);
        public const uint ATTR_D15 = (1 << 15);

        //コントローラタイプ固有の属性
		public static readonly uint ATTR_CBM_LMONLVL = ATTR_D6;
		public static readonly uint ATTR_CBM_LBUFLVL = ATTR_D8;
		public static readonly uint ATTR_CBM_SECEXT = ATTR_D9;
		public static readonly uint ATTR_CBM_LMONLVL2 = ATTR_D11;
		public static readonly uint ATTR_CBM_LMONLVL3 = ATTR_D12;

        //デバイスタイプ固有の属性
		public static readonly uint ATTR_PUMP_BLENDING = ATTR_D7;
		/// <summary>
		/// Device-type names reuse bits that controller-type names also use, for example bit 9 is
		/// both ATTR_CBM_SECEXT and ATTR_RID_410MODE. The meaning of a bit therefore depends on
		/// whether the word being tested belongs to the controller or to a device.
		/// </summary>
		public static readonly uint ATTR_SIL_LOOPINJECTION = ATTR_D4;
		public static readonly uint ATTR_SIL_ZHOME = ATTR_D10;
		public static readonly uint ATTR_SPD_ACQ10MS = ATTR_D0;
		public static readonly uint ATTR_RF_ACQ10MS = ATTR_D0;
		public static readonly uint ATTR_RF_HGLAMP = ATTR_D1;
		public static readonly uint ATTR_RF_CELTINS = ATTR_D2;
		public static readonly uint ATTR_RF_RF4CH = ATTR_D3;
		public static readonly uint ATTR_RID_410MODE = ATTR_D9;
    }

    /// <summary>
	/// 各機器の固有のアトリビュートを管理するクラスです。
	/// </summary>
	public class CbmAttr_LC2030
	{
		//LC-2030用のアトリビュート
        public static readonly uint ATTR_CBM_GRADIENTADJUSTMENT = CbmAttr.ATTR_D0;
	}
}
