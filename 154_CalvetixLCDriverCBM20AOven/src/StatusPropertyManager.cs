/*
 * Supplies the display names and descriptions of StatusData's properties, used for status display.
 * It loads them from three resource sets: the shared named strings, the oven's own named strings,
 * and the OvenStatus descriptions.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CBM20A.Oven.Resources;
using Calvetix.LCDriver.CBM20A.Oven.ValDat;

namespace Calvetix.LCDriver.CBM20A.Oven {
	/// <summary>
	/// Property（プロパティ）情報をアプリケーションに返却するクラスです。
	/// </summary>
	/// <remarks>
	/// StatusDataの型情報を参照して効率良くアプリケーションに返却し、
	/// ステータス表示などにつかわれます。
	/// </remarks>
	/// <seealso cref="Calvetix.LCDriver.DataHelper.UCPropertiyManager{T}"/>
	public class StatusPropertyManager : Calvetix.LCDriver.DataHelper.UCPropertiyManager<StatusData> {
		/// <summary>
		/// Sealed, so subclasses cannot change which resource sets are loaded.
		/// </summary>
		protected sealed override void LoadPropertyDescriptionSimpleType() {
			var managerCommon = Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager;
			var managerCurr = Calvetix.LCDriver.CBM20A.Oven.Resources.NamedStrings.ResourceManager;
			var managerRaw = OvenStatus.ResourceManager;

			// Common names are loaded first, then the oven-specific names, then the descriptions.
			this.LoadNamedStrings(managerCommon);
			this.LoadNamedStrings(managerCurr);
			this.LoadDescriptions(managerRaw);
		}
	}
}
