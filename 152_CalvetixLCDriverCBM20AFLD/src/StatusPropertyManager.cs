/*
 * Supplies the display names and descriptions for the fields of the detector status data. Three
 * resource sets are passed to the base property manager: the detector's own named strings, the
 * shared named strings, and the status descriptions.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CBM20A.FLD.Serializers.StatusData;
using Calvetix.LCDriver.CBM20A.FLD.ValDat;
using Calvetix.LCDriver.CBM20A.FLD.Resources;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.DataHelper;
using System.Resources;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.CBM20A.FLD
{
	public class StatusPropertyManager : UCPropertiyManager<StatusData>
	{
		/// <summary>
		/// Being sealed, no further subclass can change which resources are loaded. The
		/// detector-specific names are handed over before the common ones, and the descriptions
		/// come last.
		/// </summary>
		protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			ResourceManager commonNamedStrings = Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager;
			ResourceManager statusDescriptions = FldStatus.ResourceManager;    //説明を記述
			ResourceManager fldNamedStrings = FLD.Resources.NamedStrings.ResourceManager;

			base.LoadNamedStrings(fldNamedStrings);
			base.LoadNamedStrings(commonNamedStrings);
			base.LoadDescriptions(statusDescriptions);
		}
	}
}
