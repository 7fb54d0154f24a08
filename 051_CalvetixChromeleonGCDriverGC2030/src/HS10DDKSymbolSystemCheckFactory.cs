/*
 * Creates the HS10 SystemCheckOption struct on the DDK device and its boolean option arguments,
 * each wrapped as a SystemCheckBoolArgProperty bound to a generic item ID. The constructor keeps
 * the device and DDK interface and builds one logging-and-audit object that every argument shares.
 * CreateSystemCheck then makes the struct and adds its arguments one at a time through
 * CreateSystemCheckArg.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.GC2030.Property;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
  /// <summary>
  /// Builds the HS10 SystemCheckOption struct and its boolean arguments. The struct name comes from
  /// the DDK, so the members it returns are parent-qualified.
  /// </summary>
  class HS10DDKSymbolSystemCheckFactory
  {
    String _logicalDeviceID = string.Empty;
    UCIFUniqueID _uid;
    LoggingAndSystemAudit _loggingAndAudit;
    IDevice _ddkDevice;
    IDDK _ddkIF;

    public HS10DDKSymbolSystemCheckFactory( UCIFUniqueID uid, string logicalID, GCDriverConfig config, IDevice ddkDevice, IDDK ddkIF )
    {
      _logicalDeviceID = logicalID;
      _uid = uid;
      _ddkIF = ddkIF;
      _ddkDevice = ddkDevice;
      _loggingAndAudit = new LoggingAndSystemAudit( config.CreateLogger(), ddkDevice );
    }

    /// <summary>
    /// Only the Consumable argument is made, bound to "SystemCheckArg_ConsumablesCheck"; the
    /// returned list holds the struct's members, not the struct itself.
    /// </summary>
    public List<ICMSymbol> CreateSystemCheck()
    {
       List<ICMSymbol> symbols = new List<ICMSymbol>();
       Dionex.Chromeleon.Symbols.IStruct systemCheck = _ddkDevice.CreateStruct( "SystemCheckOption", Calvetix.ChromeleonGCDriver.GC2030.Driver.PropertyHelp.SystemCheckOption );
       {
         //GC module
         SystemCheckBoolArgProperty gcConsumableCheckProperty = CreateSystemCheckArg( systemCheck, "Consumable", PropertyHelp.SystemCheckOption_Consumable, "SystemCheckArg_ConsumablesCheck" );
         symbols.Add( gcConsumableCheckProperty );
       }
      
       return symbols;
    }
    
    SystemCheckBoolArgProperty CreateSystemCheckArg( Dionex.Chromeleon.Symbols.IStruct parent, String ddkID, String helpText, String ucID )
    {
      // The boolean is an int limited to 0..1 with named values, False for 0 and True for 1, so
      // the property shows labels instead of numbers.
      ITypeInt boolType = _ddkIF.CreateInt( 0, 1 ); //Use Int type
      boolType.AddNamedValue( EnumResources.DDK_SystemCheck_False, 0 );
      boolType.AddNamedValue( EnumResources.DDK_SystemCheck_True, 1 );
      Dionex.Chromeleon.Symbols.IIntProperty prop = parent.CreateProperty( ddkID, helpText, boolType );
      // Passing parent.Name as the last argument records the struct as this member's parent,
      // unlike the empty string used for commands that sit directly on the device.
      CMPropertyId metaData = new CMPropertyId( _uid, _logicalDeviceID, false, false, false, ddkID, parent.Name );
      SystemCheckBoolArgProperty boolType2 = new SystemCheckBoolArgProperty( metaData, prop, ucID, _loggingAndAudit );
      return boolType2;

    }
  }
}
