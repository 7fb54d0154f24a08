/*
 * Supplies the property descriptions for StatusData. Simple properties come from resource tables
 * in this order: the common named strings, this module's named strings, then the status
 * descriptions. The four nested objects have no simple type, so each is described as a string
 * property. Those descriptions are kept in _descDictEx under an ID equal to the StatusData
 * property name.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Resources;
using Calvetix.LCDriver.LC2030.SystemController.ValDat;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.LC2030.SystemController {
  public class StatusPropertyManager : UCPropertiyManager<StatusData> {
    private Dictionary<string, IUCKeyIdentification> _descDictEx;
    private IUCKeyIdentification _systemCheckTimeTableDesc;
    private IUCKeyIdentification _systemCheckProgressDesc;
    private IUCKeyIdentification _autoPurgeMethodDesc;
    private IUCKeyIdentification _autoPurgeStatusDesc;

    /// <summary>
    /// These IDs match the StatusData property names of the nested objects they describe.
    /// </summary>
    private const string PROPERTYID_SC_TIMETABLE = "SystemCheckTimeTable";
    private const string PROPERTYID_SC_PROGRESS = "SystemCheckProgress";
    private const string PROPERTYID_AP_METHOD = "AutoPurgeMethod";
    private const string PROPERTYID_AP_STATUS = "AutoPurgeStatus";

    public StatusPropertyManager() {
      _descDictEx = new Dictionary<string, IUCKeyIdentification>();
    }

    protected override sealed void LoadPropertyDescriptionSimpleType() {
      LoadNamedStrings(CommonData.Resources.NamedStrings.ResourceManager);
      LoadNamedStrings(Resources.NamedStrings.ResourceManager);
      LoadDescriptions(SysconStatus.ResourceManager);
    }
    protected override sealed void LoadPropertyDescriptionComplexType() {
      // The dictionary is cleared first, so calling this again replaces the four entries. The
      // indexer assignments below also overwrite a repeated key rather than throw.
      _descDictEx.Clear();
      _systemCheckTimeTableDesc = null;
      _systemCheckProgressDesc = null;
      _autoPurgeStatusDesc = null;
      _systemCheckTimeTableDesc = UCPropertyDescription.CreateString(PROPERTYID_SC_TIMETABLE, Properties.Resources.PROPERTYNAME_SC_TIMETABLE, 0);
      _descDictEx[PROPERTYID_SC_TIMETABLE] = _systemCheckTimeTableDesc;
      _systemCheckProgressDesc = UCPropertyDescription.CreateString(PROPERTYID_SC_PROGRESS, Properties.Resources.PROPERTYNAME_SC_PROGRESS, 0);
      _descDictEx[PROPERTYID_SC_PROGRESS] = _systemCheckProgressDesc;
      _autoPurgeMethodDesc = UCPropertyDescription.CreateString(PROPERTYID_AP_METHOD, Properties.Resources.PROPERTYNAME_AP_METHOD, 0);
      _descDictEx[PROPERTYID_AP_METHOD] = _autoPurgeMethodDesc;
      _autoPurgeStatusDesc = UCPropertyDescription.CreateString(PROPERTYID_AP_STATUS, Properties.Resources.PROPERTYNAME_AP_STATUS, 0);
      _descDictEx[PROPERTYID_AP_STATUS] = _autoPurgeStatusDesc;
    }
  }
}
