/*
 * Turns each action item of the module's generic interface into a DDK command on the GC logical
 * device. Create returns an empty list for any other logical device, or when the configuration
 * yields no generic interface. Otherwise it walks all items and keeps the actions that have a
 * non-empty ID. For each one it pairs a DDK command named after that ID with an execute action and
 * a preflight action, and both actions share one audit logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.GC2030.Property;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
  /// <summary>
  /// Publishes the GC2030 module's generic actions (resets, direct commands) as DDK commands on
  /// the GC logical device, each under the action's ID.
  /// </summary>
  internal class GCDDKPropertyCommandNoMapFactory
  {
    String _logicalDeviceID = string.Empty;
    GCDriverConfig _config;
    UCIFUniqueID _uid;

    public GCDDKPropertyCommandNoMapFactory( UCIFUniqueID uid, string logicalID, GCDriverConfig config )
    {
      _config = config;
      _logicalDeviceID = logicalID;
      _uid = uid;
    }

    public List<ICMSymbol> Create( IDevice ddkDevice, IDDK ddkIF )
    {
      List<ICMSymbol> symbols = new List<ICMSymbol>();
      // The actions belong to the whole GC, so only the GC logical device publishes them.
      if( LogicalDeviceIDTypeProvider.GetType( _logicalDeviceID ) != LogicalDeviceIDType.GC )
      {
        return symbols;
      }
      IUCGenericIF ucGenericIF = _config.CreateGenericIF( _uid );
      if( ucGenericIF == null )
      {
        return symbols;
      }
      IUCGenericItemBase[] items;
      ucGenericIF.GetAllItems( out items );
      // A null item array counts as empty, and OfType keeps only action items, so other item kinds
      // and null entries are passed over.
      foreach( IUCGenericItemAction action in ( items ?? new IUCGenericItemBase[0] ).OfType<IUCGenericItemAction>() )
      {
        if( action == null || string.IsNullOrEmpty( action.ID ) )
        {
          continue;
        }
        // The ID names this logical device and the action ID, with an empty second name. The same
        // ID object serves the help-text lookup and the preflight action.
        CMPropertyId id = new CMPropertyId( _uid, _logicalDeviceID, false, false, false, action.ID, string.Empty );
        LoggingAndSystemAudit audit = new LoggingAndSystemAudit( _config.CreateLogger(), ddkDevice );
        PropertyHelpList helpTextGetter = new PropertyHelpList( _uid );
        ICommand command = ddkDevice.CreateCommand( action.ID, helpTextGetter.Get( id ) );
        DirectControlSetAction commandAction = new DirectControlSetAction( _uid, action, audit );
        DirectControlPreflightSetAction preflightAction = new DirectControlPreflightSetAction( id, audit );
        symbols.Add( new CMCommand( id, command, commandAction, preflightAction ) );
      }
      return symbols;
    }
  }
}
