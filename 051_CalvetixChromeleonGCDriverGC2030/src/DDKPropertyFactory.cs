/*
 * Picks the symbol factory for a module and returns its list as is. The module ID from the unique
 * ID selects the GC2030, HS10 or HS20 factory, and each is built with the shared driver config.
 * The string match is exact and case-sensitive.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
  internal class DDKPropertyFactory
  {
    GCDriverConfig _config;

    public DDKPropertyFactory( GCDriverConfig config )
    {
      _config = config;
    }

    public List<ICMSymbol> Create( UCIFUniqueID uid, string logicalDeviceID, IDevice ddkDevice,IDDK ddkTypeFactory )
    {
      if( uid.GetModuleID() == "GC2030" )
      {
        GCDDKPropertyFactory gcFactory = new GCDDKPropertyFactory( uid, _config );
        return gcFactory.Create( ddkDevice, ddkTypeFactory, logicalDeviceID );
      }
      else if( uid.GetModuleID() == "HS10" )
      {
        HS10DDKPropertyFactory hsFactory = new HS10DDKPropertyFactory( uid, _config );
        return hsFactory.Create( ddkDevice, ddkTypeFactory, logicalDeviceID );
      }
      else if( uid.GetModuleID() == "HS20" )
      {
        HS20DDKPropertyFactory hsFactory = new HS20DDKPropertyFactory( uid, _config );
        return hsFactory.Create( ddkDevice, ddkTypeFactory, logicalDeviceID );
      }

      // A module ID that matches none of the three yields an empty list rather than null, so the
      // caller can add the result directly.
      return new List<ICMSymbol>();
    }
  }
}
