/*
 * Builds the full GC2030 symbol list by joining the results of several factories. A map-driven
 * factory reads the three XML property maps named below. Then four factories that use no maps add
 * config, method, status and command symbols for the same unique ID, logical device and config.
 * Each factory gets the same device and DDK interface. Their results are appended in that fixed
 * order, with no check for duplicates.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
  class GCDDKPropertyFactory
  {
    GCDriverConfig _config;
    UCIFUniqueID _uid;

    /// <summary>
    /// File names of the config, method and status maps, passed in this order to the map-based
    /// factory.
    /// </summary>
    readonly string CONFIG_PROPERTY_MAP = "GC2030ConfigPropertyMap.xml";
    readonly string METHOD_PROPERTY_MAP = "GC2030MethodPropertyMap.xml";
    readonly string STATUS_PROPERTY_MAP = "GC2030StatusPropertyMap.xml";

    public GCDDKPropertyFactory( UCIFUniqueID uid, GCDriverConfig config )
    {
      _config = config;
      _uid = uid;
    }

    public List<ICMSymbol> Create( IDevice ddkDevice, IDDK ddkIF, string logicalDeviceID )
    {
      List<ICMSymbol> symbols = new List<ICMSymbol>();

      //Use Property Factory
      MapPropertyFactory factoryMapBased = new MapPropertyFactory( _uid, _config, logicalDeviceID, CONFIG_PROPERTY_MAP, METHOD_PROPERTY_MAP, STATUS_PROPERTY_MAP );
      symbols.AddRange( factoryMapBased.Create( ddkDevice, ddkIF ) );

      GCDDKPropertyConfigNoMapFactory configNoMapFactory = new GCDDKPropertyConfigNoMapFactory( _uid, logicalDeviceID, _config );
      symbols.AddRange( configNoMapFactory.Create( ddkDevice, ddkIF ) );
      GCDDKPropertyMethodNoMapFactory methodNoMapFactory = new GCDDKPropertyMethodNoMapFactory( _uid, logicalDeviceID, _config );
      symbols.AddRange( methodNoMapFactory.Create( ddkDevice, ddkIF ) );
      GCDDKPropertyStatusNoMapFactory statusNoMapFactory = new GCDDKPropertyStatusNoMapFactory( _uid, logicalDeviceID, _config );
      symbols.AddRange( statusNoMapFactory.Create( ddkDevice, ddkIF ) );
      GCDDKPropertyCommandNoMapFactory commandNoMapFactory = new GCDDKPropertyCommandNoMapFactory( _uid, logicalDeviceID, _config );
      symbols.AddRange( commandNoMapFactory.Create( ddkDevice, ddkIF ) );

      // Map-based symbols come first in the list, followed by the config, method, status and
      // command groups.
      return symbols;
    }
  }
}
