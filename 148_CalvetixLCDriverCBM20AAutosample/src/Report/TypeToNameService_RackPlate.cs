/*
 * Turns an integer type code into a localized display name taken from resources. Two lookup tables
 * are used: rack types when the caller passes "SamplerRack", and plate types for any other
 * argument. A code missing from the chosen table gives an empty string.
 */
using System.Collections.Generic;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Report
{
  public class TypeToNameService_RackPlate
  {
    /// <summary>
    /// Plate type codes; these are looked up for every argument except "SamplerRack".
    /// </summary>
    private Dictionary<int, string> _plateTypeName = new Dictionary<int, string>()
    {
      {
        1,
        Properties.Resources.StackType_MTP96
      },
      {
        4,
        Properties.Resources.StackType_DWP96
      },
      {
        7,
        Properties.Resources.StackType_1p5mL
      },
      {
        2,
        Properties.Resources.StackType_MTP384
      },
      {
        3,
        Properties.Resources.StackType_DWP384
      }
    };
    /// <summary>
    /// Rack type codes; 72 is the changer rack value that ReportItemFilter compares against.
    /// </summary>
    private Dictionary<int, string> _rackTypeName = new Dictionary<int, string>()
    {
      {
        49,
        Properties.Resources.RackType_Rack1p5mL_Vial105
      },
      {
        65,
        Properties.Resources.RackType_Rack1p5mL_Vial70
      },
      {
        66,
        Properties.Resources.RackType_Rack1mL_Cool
      },
      {
        67,
        Properties.Resources.RackType_Rack4mL_Cool
      },
      {
        68,
        Properties.Resources.RackType_RackMTP96_Cool
      },
      {
        69,
        Properties.Resources.RackType_RackMTP384_Cool
      },
      {
        70,
        Properties.Resources.RackType_RackDeepWell_96_Cool
      },
      {
        71,
        Properties.Resources.RackType_RackDeepWell_384_Cool
      },
      {
        72,
        Properties.Resources.RackType_ChangerRack
      }
    };

    public string GetName(string rack_stack, int typeIntValue)
    {
      // The match is exact and case-sensitive, so "ChangerStackA" or "samplerrack" uses the plate
      // table.
      Dictionary<int, string> dictionary = rack_stack == "SamplerRack" ? this._rackTypeName : this._plateTypeName;
      // Codes are not shared between tables: ("SamplerRack", 65) gives the 1.5 mL 70-vial rack
      // name, while ("SamplerRack", 1) gives an empty string because 1 is only a plate code.
      return !dictionary.ContainsKey(typeIntValue) ? string.Empty : dictionary[typeIntValue];
    }
  }
}
