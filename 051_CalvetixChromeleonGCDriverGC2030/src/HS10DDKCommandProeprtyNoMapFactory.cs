/*
 * Turns a fixed table of HS10 counter-reset commands into DDK commands for one logical device.
 * Create keeps the table rows for the logical device ID given to the constructor and passes each
 * to CreateCMCommand. CreateCMCommand looks up the row's generic-interface item and builds a DDK
 * command whose run and preflight go through direct-control actions with their own audit logger.
 * Rows whose item is not an action are dropped, so the result may be empty; any device other than
 * "HSS" gets an empty list.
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
  /// Publishes HS10 consumable-counter reset commands for one logical device, taken from the fixed
  /// table in GetCommandList.
  /// </summary>
  internal class HS10DDKCommandProeprtyNoMapFactory
  {
    String _logicalDeviceID = string.Empty;
    GCDriverConfig _config;
    UCIFUniqueID _uid;

    public HS10DDKCommandProeprtyNoMapFactory( UCIFUniqueID uid, string logicalID, GCDriverConfig config )
    {
      _config = config;
      _logicalDeviceID = logicalID;
      _uid = uid;
    }

    void AddToList( ICMSymbol proeprty, List<ICMSymbol> target )
    {
      if( proeprty == null )
      {
        return ;
      }
      target.Add( proeprty );
    }

    /// <summary>
    /// Each call rebuilds the table and returns a fresh list; only rows whose LogicalDeviceID
    /// equals this factory's ID are kept, so "HSS" yields at most three commands: ResetNeedleUsed,
    /// ResetLoopUnitUsed and ResetV1Used.
    /// </summary>
    public List<ICMSymbol> Create( IDevice ddkDevice, IDDK ddkIF )
    {
      List<ICMSymbol> symbols = new List<ICMSymbol>();
      List<CommandMap> commandList = GetCommandList();
      foreach( var one in commandList.Where( one => one.LogicalDeviceID == _logicalDeviceID ) )
      {
        CMCommand ccCommand = CreateCMCommand( ddkDevice, one.DDKID, one.UCID );
        if( ccCommand != null )
        {
          symbols.Add( ccCommand );
        }
      }
      return symbols;
    }

    CMCommand CreateCMCommand( IDevice ddkDevice, string ddkID, string ucID )
    {
      // The empty last argument means the command has no parent struct and sits directly on the
      // device.
      CMPropertyId id = new CMPropertyId( _uid, _logicalDeviceID, false, false, false, ddkID, string.Empty );
      IUCGenericIF ucGenericIF = _config.CreateGenericIF( _uid );
      IUCGenericItemBase solventGenericItem;
      ucGenericIF.GetItem( ucID, out solventGenericItem );
      // A null out value or an item that is not an action gives null here, and Create then leaves
      // that row out.
      IUCGenericItemAction ucGenericItem = solventGenericItem as IUCGenericItemAction;
      if( ucGenericItem == null )
      {
        return null;
      }

      LoggingAndSystemAudit audit = new LoggingAndSystemAudit( _config.CreateLogger(), ddkDevice );
      PropertyHelpList helpTextGetter = new PropertyHelpList( _uid );
      // The help text is looked up with the same id that the command's actions carry.
      ICommand command = ddkDevice.CreateCommand( ddkID, helpTextGetter.Get( id ) );
      DirectControlSetAction commandAction = new DirectControlSetAction( _uid, ucGenericItem, audit );
      DirectControlPreflightSetAction preflightAction = new DirectControlPreflightSetAction( id, audit );
      return new CMCommand( id, command, commandAction, preflightAction );
    }

    /// <summary>
    /// Each row gives the owning logical device, the DDK command name and the generic item ID that
    /// the command runs.
    /// </summary>
    List<CommandMap> GetCommandList()
    {
      return new List<CommandMap>
      {
        new CommandMap( "HSS", "ResetNeedleUsed", "ResetConsumables_Needle" ),
        new CommandMap( "HSS", "ResetLoopUnitUsed", "ResetConsumables_Loop" ),
        new CommandMap( "HSS", "ResetV1Used", "ResetConsumables_V1" )
      };
    }
  }
}
