/*
 * Declares an internal enumeration with three action command values: None, Rinse and Purge.
 */
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;                    // CBMDataクラスの分離
using Calvetix.LCDriver.CBM20A.CommonData;                   // CBMDataクラスの分離


namespace Calvetix.LCDriver.LC2030.Autosampler {
	/// <summary>
	/// 列挙型EnumActionCommand
	/// </summary>
	internal enum EnumActionCommand {
		/// <summary>
		/// As the first member, None is zero and so is the default for any unset value of this
		/// type.
		/// </summary>
		None,
		Rinse,
		Purge
	}


}
