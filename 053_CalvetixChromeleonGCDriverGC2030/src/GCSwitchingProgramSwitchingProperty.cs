/*
 * Publishes one writable integer property named Switching on a DDK device, whose type allows only
 * the value 0, labelled with a resource string. The constructor builds the property ID, looks up
 * its help text, creates the property at 0, and hooks the preflight-set event to a handler. That
 * handler forwards the event arguments to a PreflightSetMethodPropertyAction holding the given
 * logger. The property asks for no monitoring and its Update does nothing.
 */
using ICMProperty       = Calvetix.ChromeleonGCDriver.CMDriverProperty.ICMProperty;
using ISetPropertyAction    = Calvetix.ChromeleonGCDriver.CMDriverProperty.ISetPropertyAction;
using PreflightSetMethodPropertyAction = Calvetix.ChromeleonGCDriver.CMDriverProperty.PreflightSetMethodPropertyAction;
using ILoggingAndSystemAudit = Calvetix.ChromeleonGCDriver.DriverEngine.ILoggingAndSystemAudit;

using ICMSymbol         = Calvetix.ChromeleonGCDriver.CMDriverProperty.ICMSymbol;
using CMPropertyId      = Calvetix.ChromeleonGCDriver.CMDriverProperty.CMPropertyId;

using DDKPropertyTypeFactory = Calvetix.ChromeleonGCDriver.CMDriverDevice.DDKPropertyTypeFactory;
using LoggingAndSystemAudit  = Calvetix.ChromeleonGCDriver.CMDriverDevice.LoggingAndSystemAudit;
using IIntProperty      = Dionex.Chromeleon.Symbols.IIntProperty;
using ISymbol           = Dionex.Chromeleon.Symbols.ISymbol;
using IDevice           = Dionex.Chromeleon.Symbols.IDevice;
using ITypeInt          = Dionex.Chromeleon.Symbols.ITypeInt;             
using IDDK              = Dionex.Chromeleon.DDK.IDDK;
using UCIFUniqueID        = Calvetix.ChromeleonGCDriver.AbstructConfig.UCIFUniqueID;
using SetPropertyEventArgs = Dionex.Chromeleon.Symbols.SetPropertyEventArgs;
using _Sym              = Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{ 
   public class GCSwitchingProgramSwitchingProperty : ICMProperty, ICMSymbol
   {
     private static readonly string DDKID                 = "Switching";
     private CMPropertyId _id                       = null;
     private IIntProperty _property                 = null;
     private ISetPropertyAction _priflightSetAction = null;


     public CMPropertyId ID { get { return _id; } }

     public ISymbol Symbol { get { return _property; } }

     /// <summary>
     /// プロパティを所持しているか
     /// </summary>
     public bool IsValid()
     {
       return (null != _property && null != _id);
     }

     public GCSwitchingProgramSwitchingProperty(UCIFUniqueID ifID, string logicalID, IDDK ddk, IDevice device, LoggingAndSystemAudit logger)
     {
       // Minimum and maximum are both 0, so 0, named by PropertyResource.Switching, is the only
       // value this type accepts.
       ITypeInt prop = ddk.CreateInt(0, 0);
       prop.AddNamedValue(PropertyResource.Switching, 0);

       // Unlike the IDs made by CMPropertyCreator, the first flag here is true; the DDK ID is the
       // fixed Switching name.
       _id = new CMPropertyId(ifID, logicalID, true, false, true, DDKID, string.Empty);

       // A fresh help list for this interface ID supplies the help text keyed by the property ID
       // just built.
       PropertyHelpList list = new PropertyHelpList(ifID);
       string helpString = list.Get(_id);
       _property = device.CreateProperty(DDKID, helpString, prop);
       _property.Writeable = true;
       _property.Update(0);
       // The handler checks for a null action, so a preflight arriving before the action is stored
       // on the next step just passes through.
       _property.OnPreflightSetProperty += new _Sym.SetPropertyEventHandler(_property_OnPreflightSetProperty);

       SetOnSetAction(new PreflightSetMethodPropertyAction(logger));

     }

     #region privateメソッド
     /// <summary>
     /// プロパティに設定するアクションを登録する
     /// </summary>
     /// <param name="preflightSetAction">設定するアクション</param>
     private void SetOnSetAction(ISetPropertyAction preflightSetAction)
     {
       _priflightSetAction = preflightSetAction;
     }

     /// <summary>
     /// プロパティ設定プリフライト時アクション
     /// </summary>
     private void _property_OnPreflightSetProperty(SetPropertyEventArgs args)
     {
       if (null != _priflightSetAction)
       {
         _priflightSetAction.Execute(args);
       }
     }

     #endregion

     #region ICMProperty メンバ

     public bool NeedMonitoring()
     {
       // False together with the empty Update means the driver never polls a value for this
       // property.
       return false;
     }

     public void Update()
     {
       return;
     }
     #endregion
  }
}
