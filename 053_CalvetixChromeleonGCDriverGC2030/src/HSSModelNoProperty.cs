/*
 * Adds the standard ModelNo string property to a DDK device and sets it to the given model text.
 */
using CMPropertyDS     = Dionex.Chromeleon.Symbols.StandardPropertyID;
using ISymbol          = Dionex.Chromeleon.Symbols.ISymbol;
using ITypeString      = Dionex.Chromeleon.Symbols.ITypeString;
using IStringProperty  = Dionex.Chromeleon.Symbols.IStringProperty;

using ICMProperty      = Calvetix.ChromeleonGCDriver.CMDriverProperty.ICMProperty;
using CMPropertyID     = Calvetix.ChromeleonGCDriver.CMDriverProperty.CMPropertyId;

using IDDK             = Dionex.Chromeleon.DDK.IDDK;
using IDevice          = Dionex.Chromeleon.Symbols.IDevice;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{ 
  public static class HSSModelNoProperty
  {
    public static void CreateHSSModelNoProperty( IDevice ddkDevice,IDDK  ddkIF, string model )
    {
      // The string type is created from model.Length, for example 3 for a three-character model; a
      // null model throws here before anything is added.
      ITypeString prop        = ddkIF.CreateString(model.Length);
      IStringProperty strProp = ddkDevice.CreateStandardProperty(CMPropertyDS.ModelNo,prop);

      strProp.Update(model);
    }
  }
}
