/*
 * Builds the HS10 method-level batch symbols. Create reads the method resources for the unique ID
 * and sets up a type factory, help lookup, value reader and property creator over them. Only then,
 * depending on the overlap-injection setting, does it ask the creator for four writable
 * properties. Null results are dropped through AddToList.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.GC2030.Property;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
  internal class HS10DDKMethodProeprtyNoMapFactory
  {
    String _logicalDeviceID = string.Empty;
    GCDriverConfig _config;
    UCIFUniqueID _uid;

    public HS10DDKMethodProeprtyNoMapFactory( UCIFUniqueID uid, string logicalID, GCDriverConfig config )
    {
      _config = config;
      _logicalDeviceID = logicalID;
      _uid = uid;
    }

    /// <summary>
    /// Skips any property the creator did not build, so the returned list never holds null entries.
    /// </summary>
    void AddToList( ICMSymbol proeprty, List<ICMSymbol> target )
    {
      if( proeprty == null )
      {
        return ;
      }
      target.Add( proeprty );
    }

    public List<ICMSymbol> Create( IDevice ddkDevice, IDDK ddkIF )
    {
      List<ICMSymbol> symbols = new List<ICMSymbol>();
      // The as cast also turns a resource object of another type into null, and that ends creation
      // with an empty list.
      IUCResourceDescriptions configResource = _config.CreateMethodResources( _uid ) as IUCResourceDescriptions;
      if( configResource == null )
      {
        return new List<ICMSymbol>();
      }

      DDKPropertyTypeFactory typeFactory = new DDKPropertyTypeFactory( ddkIF, new ValueResourceProvider() );
      PropertyHelpList propertyHelpGetter = new PropertyHelpList( _uid );
      // Reads settings from the same method resources that the creator is built on.
      UCResourceValue valueGetter = new UCResourceValue( configResource );
      CMPropertyCreator creator = new CMPropertyCreator( _logicalDeviceID, _uid, typeFactory, propertyHelpGetter, configResource );

      // The four batch symbols exist only when Key is true and Value is true. Any other pair,
      // including a failed lookup, leaves the list empty.
      KeyValuePair<Boolean, Boolean> isOverLapInferface = valueGetter.GetPrimitiveValue<Boolean>( "EnableOverlapInjection" );
      if( isOverLapInferface.Key && isOverLapInferface.Value )
      {
        // Each call pairs a BatchData_ name with a resource ID, here GCReadyCheck. The four pairs
        // are added in this order.
        ICMSymbol batchDataGCReady = creator.CreateWritable( "BatchData_GCReady", "GCReadyCheck", ddkDevice );
        AddToList( batchDataGCReady, symbols );
        ICMSymbol batchDataGCReadyExtendTime = creator.CreateWritable( "BatchData_GCReadyExtendTime", "GCReadyLimit", ddkDevice );
        AddToList( batchDataGCReadyExtendTime, symbols );
        ICMSymbol batchDataSystemReady = creator.CreateWritable( "BatchData_SystemReady", "SystemReadyCheck", ddkDevice );
        AddToList( batchDataSystemReady, symbols );
        ICMSymbol batchDataPressureProfileErrorAction = creator.CreateWritable( "BatchData_PressureProfileErrorAction", "LeakCheckErrorAction", ddkDevice );
        AddToList( batchDataPressureProfileErrorAction, symbols );
      }

      return symbols;
    }
  }
}
