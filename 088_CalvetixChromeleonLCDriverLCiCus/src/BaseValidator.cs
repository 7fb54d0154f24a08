/*
 * Builds the list of property IDs a validator watches, putting the device's unique ID string in
 * front of each given ID. GetTargetPropertyIDs returns a copy, so callers can't change the stored
 * list.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
  internal class BaseValidator
  {
    public string ValidatorID { get; set; }

    public List<string> DDKIDs { get; set; }

    /// <summary>
    /// Prefix kept when the constructor gets a null device ID.
    /// </summary>
    private string _deviceUniqueID = "PDA0";

    public BaseValidator(ModuleUniqueID deviceUID, string id, List<string> ddkIDs)
    {
      if (deviceUID != null)
      {
        _deviceUniqueID = deviceUID.GetUniqueIDString();
      }

      DDKIDs = new List<string>();

      if (ddkIDs == null)
      {
        ddkIDs = new List<string>();
      }

      ValidatorID = id;

      // Null or empty IDs are skipped. For example, with the prefix "PDA0", the ID "X" becomes
      // "PDA0.X".
      foreach (var one in ddkIDs)
      {
        if (!string.IsNullOrEmpty(one))
        {
          DDKIDs.Add(FormatDDKProperty(one));
        }
      }
    }

    internal List<string> GetTargetPropertyIDs()
    {
      return new List<string>(DDKIDs);
    }

    internal string FormatDDKProperty(string ddkID)
    {
      return string.Format("{0}.{1}", _deviceUniqueID, ddkID);
    }
  }
}
