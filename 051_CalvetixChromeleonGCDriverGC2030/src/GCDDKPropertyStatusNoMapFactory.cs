using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.GC2030.Property;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
  /// <summary>
  /// Builds the GC2030 status properties that have no map-file entry; they are read only.
  /// The module's Status items named "<logical device ID>_<name>" are published on that logical
  /// device as <name>.
  /// </summary>
  internal class GCDDKPropertyStatusNoMapFactory
  {
    String _logicalDeviceID = string.Empty;
    GCDriverConfig _config;
    UCIFUniqueID _uid;

    public GCDDKPropertyStatusNoMapFactory( UCIFUniqueID uid, string logicalID, GCDriverConfig config )
    {
      _config = config;
      _logicalDeviceID = logicalID;
      _uid = uid;
    }

    public List<ICMSymbol> Create( IDevice ddkDevice, IDDK ddkIF )
    {
      List<ICMSymbol> symbols = new List<ICMSymbol>();
      IUCResourceDescriptions resources = _config.CreateStatusResources( _uid ) as IUCResourceDescriptions;
      if( resources == null || string.IsNullOrEmpty( _logicalDeviceID ) )
      {
        return symbols;
      }

      DDKPropertyTypeFactory typeFactory = new DDKPropertyTypeFactory( ddkIF, new ValueResourceProvider() );
      PropertyHelpList propertyHelpGetter = new PropertyHelpList( _uid );
      CMPropertyCreator creator = new CMPropertyCreator( _logicalDeviceID, _uid, typeFactory, propertyHelpGetter, resources );
      string prefix = _logicalDeviceID + "_";
      IUCResourceDescriptions methodResources = _config.CreateMethodResources( _uid ) as IUCResourceDescriptions;
      IUCKeyIdentification[] descriptions = resources.GetResourceDescriptions( _logicalDeviceID ) ?? new IUCKeyIdentification[0];
      foreach( IUCKeyIdentification one in descriptions )
      {
        if( one == null || one.ID == null || one.ID.Length <= prefix.Length || !one.ID.StartsWith( prefix, StringComparison.Ordinal ) )
        {
          continue;
        }
        // An item the method also describes is published once, as the writable method property.
        if( methodResources != null && methodResources.GetResourceDescription( one.ID ) != null )
        {
          continue;
        }
        // Items whose value type has no DDK counterpart are left out.
        if( typeFactory.Create( resources, one.ID, true ) == null )
        {
          continue;
        }
        ICMSymbol symbol = creator.CreateReadOnly( one.ID, one.ID.Substring( prefix.Length ), ddkDevice );
        if( symbol != null )
        {
          symbols.Add( symbol );
        }
      }
      return symbols;
    }
  }
}
