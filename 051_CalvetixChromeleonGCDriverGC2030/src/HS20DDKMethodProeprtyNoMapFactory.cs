/*
 * Builds the HS20 method-level batch symbols from the method resources of the unique ID. Create
 * sets up a type factory, help lookup, value reader and property creator over those resources. It
 * then makes everything depend on the overlap-injection setting. Within that, it adds two
 * trap-readiness properties only for the Trap model type. AddToList drops any property the creator
 * returns as null.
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
  internal class HS20DDKMethodProeprtyNoMapFactory
  {
    String _logicalDeviceID = string.Empty;
    GCDriverConfig _config;
    UCIFUniqueID _uid;

    public HS20DDKMethodProeprtyNoMapFactory( UCIFUniqueID uid, string logicalID, GCDriverConfig config )
    {
      _config = config;
      _logicalDeviceID = logicalID;
      _uid = uid;
    }

    /// <summary>
    /// Keeps null out of the returned list when the creator cannot build a property.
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
      // An empty list, not null, comes back when the resources are missing or are not
      // IUCResourceDescriptions.
      IUCResourceDescriptions configResource = _config.CreateMethodResources( _uid ) as IUCResourceDescriptions;
      if( configResource == null )
      {
        return new List<ICMSymbol>();
      }

      DDKPropertyTypeFactory typeFactory = new DDKPropertyTypeFactory( ddkIF, new ValueResourceProvider() );
      PropertyHelpList propertyHelpGetter = new PropertyHelpList( _uid );
      UCResourceValue valueGetter = new UCResourceValue( configResource );
      CMPropertyCreator creator = new CMPropertyCreator( _logicalDeviceID, _uid, typeFactory, propertyHelpGetter, configResource );

      // Because && short-circuits, Value is read only when Key is true.
      KeyValuePair<Boolean, Boolean> isOverLapInferface = valueGetter.GetPrimitiveValue<Boolean>( "EnableOverlapInjection" );
      // Every symbol below is built only when Key is true and Value is true. Any other result
      // from the lookup publishes none of them.
      if( isOverLapInferface.Key && isOverLapInferface.Value )
      {
        // Readiness checks are added in a fixed order: GC ready and its extend time, then system
        // ready and its extend time.
        ICMSymbol batchDataGCReady = creator.CreateWritable( "BatchData_GCReady", "GCReadyCheck", ddkDevice );
        AddToList( batchDataGCReady, symbols );
        ICMSymbol batchDataGCReadyExtendTime = creator.CreateWritable( "BatchData_GCReadyExtendTime", "GCReadyLimit", ddkDevice );
        AddToList( batchDataGCReadyExtendTime, symbols );
        ICMSymbol batchDataSystemReady = creator.CreateWritable( "BatchData_SystemReady", "SystemReadyCheck", ddkDevice );
        AddToList( batchDataSystemReady, symbols );
        ICMSymbol batchDataSystemReadyExtendTime = creator.CreateWritable( "BatchData_SystemReadyExtendTime", "SystemReadyLimit", ddkDevice );
        AddToList( batchDataSystemReadyExtendTime, symbols );

        // The model type is read as a string and compared exactly. Any other spelling or case, or
        // a failed lookup, skips the trap properties.
        KeyValuePair<Boolean, String> isTrapInterface = valueGetter.GetPrimitiveValue<String>( "ModelType" );
        if( isTrapInterface.Key && isTrapInterface.Value == "Trap" )
        {
          ICMSymbol batchDataTrapCoolingReady;
          batchDataTrapCoolingReady = creator.CreateWritable( "BatchData_TrapCoolingReady", "TrapCoolingReadyCheck", ddkDevice );
          AddToList( batchDataTrapCoolingReady, symbols );
          ICMSymbol batchDataTrapReadyExtendTime;
          batchDataTrapReadyExtendTime = creator.CreateWritable( "BatchData_TrapReadyExtendTime", "TrapCoolingReadyLimit", ddkDevice );
          AddToList( batchDataTrapReadyExtendTime, symbols );
        }

        // Needle check and error action are added whether or not the trap pair was. Example: with
        // overlap enabled, ModelType Loop gives six symbols and ModelType Trap gives eight,
        // assuming the creator builds each one.
        ICMSymbol batchDataNeedleCheck = creator.CreateWritable( "BatchData_NeedleCheck", "NeedleCheck", ddkDevice );
        AddToList( batchDataNeedleCheck, symbols );
        ICMSymbol batchDataPressureProfileErrorAction = creator.CreateWritable( "BatchData_PressureProfileErrorAction", "LeakCheckErrorAction", ddkDevice );
        AddToList( batchDataPressureProfileErrorAction, symbols );
      }

      return symbols;
    }
  }
}
