/*
 * Builds instrument method editor pages for a device and its module sub-devices and registers them
 * with the editor plug-in. CreatePages makes a DeviceInformation for each device and loads its
 * method UI and process interface through CreateMethodUIValueGetter. It then wires each device to
 * the value getters and related-value factories of the other devices, comparing unique ID strings.
 * CreateAndAddPages takes those results and adds a device model with an icon and auxiliary
 * channels. It places each page both in the wizard and in an editor view. A device whose package
 * definition cannot be found gets no page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMClientInfrastructure;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
  public class DefaultMethodPageFactory : IMethodPageFactory
  {
    #region field(s)
    /// <summary>
    /// Collaborators supplied through the constructor and shared by every page this factory builds.
    /// </summary>
    IMethodOperatorFactory _methodOperatorFactory = null;
    IChSymbolQuery _query = null;
    IModuleIDtoOrder _moduleIDtoOrder = null;
    IMethodPageIconProvider _iconProvider = null;
    IDeviceSettingsFactory _factory = null;
    IRelatedValueFactoryCreator _relatedValueFactoryCreator = null;
    IUCtoDDKPostConverterFactory _ucToDDkPrePostConverterFactory = null;
    private string _driverID = String.Empty;

    /// <summary>
    /// Copied from the constructor argument and handed to every MethodEditorUI.
    /// </summary>
    private List<string> _noChangeKeyValueID = new List<string>();
    #endregion field(s)

    public DefaultMethodPageFactory(string driverID,
      IMethodOperatorFactory methodOperatorFactory,
      IRelatedValueFactoryCreator relatedValueFactoryCreator,
      IUCtoDDKPostConverterFactory ucToDDkPrePostConverterFactory,
      IChSymbolQuery query,
      IModuleIDtoOrder moduleIDtoOrder,
      IMethodPageIconProvider iconProvider,
      IConfiguration defaultConfiguration, List<string> noChangeKeyValueID)
    {
      _driverID = driverID;
      _methodOperatorFactory = methodOperatorFactory;
      _relatedValueFactoryCreator = relatedValueFactoryCreator;
      _ucToDDkPrePostConverterFactory = ucToDDkPrePostConverterFactory;
      _query = query;
      _moduleIDtoOrder = moduleIDtoOrder;
      _iconProvider = iconProvider;
      // The configuration is used only to obtain this device settings factory, which each
      // DeviceInformation and CreatePages share.
      _factory = defaultConfiguration.GetDeviceSettingsFactory();
      _noChangeKeyValueID.AddRange(noChangeKeyValueID);
    }

    protected DeviceInformation CreateInformation(ISymbol deviceSymbol)
    {
      // The symbol's name serves as the unit ID.
      string unitID = deviceSymbol.Name;
      return new DeviceInformation(_driverID, unitID, deviceSymbol, _query, _moduleIDtoOrder, _factory);
    }

    /// <summary>
    /// Returns null when no package definition matches the device's package key, and the caller
    /// then builds no page for that device. A missing config XML is only logged; the UI and process
    /// interface still receive it.
    /// </summary>
    protected MethodUIValueGetter CreateMethodUIValueGetter(DeviceInformation deviceInformation)
    {
      string instName = deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName();
      string moduleID = deviceInformation.GetModuleID();

      string packageKey = deviceInformation.GetPackageKey();
      IPackageDefinition packDef = PackageDefinitionFactory.GetPackage(packageKey);
      if (packDef == null)
      {
        return null;
      }

      string configXML = deviceInformation.GetConfigXML();
      if (string.IsNullOrEmpty(configXML) == true)
      {
        new DriverLogger(this, instName).LogMessage(EAuditLevel.Error, "No config XML.");
      }

      string tmpModuleID = deviceInformation.GetModuleID();
      UCCreator factory = new UCCreator(packageKey);
      // Either cast may yield null. Each object is configured only if present, and a null one is
      // still passed into the value getter.
      IUCUIMethodBase ui = factory.CreateMethodUI(tmpModuleID) as IUCUIMethodBase;
      if (ui != null)
        ui.SetConfigSettings(configXML);

      IUCProcessIFMethod iFMethod = factory.CreateProcessIF(tmpModuleID) as IUCProcessIFMethod;
      if (iFMethod != null)
        iFMethod.SetConfigSettings(configXML);

      // Default method settings come from the process interface and are pushed into both objects,
      // so the UI and the process interface start from the same values.
      if (iFMethod != null && ui != null)
      {
        string defaultMethodSettings;
        iFMethod.GetDefaultMethodSettings(out defaultMethodSettings);

        ui.SetMethodSettings(defaultMethodSettings);
        iFMethod.SetMethodSettings(defaultMethodSettings);
      }

      MethodUIValueGetter valueGetter = new MethodUIValueGetter(deviceInformation.GetDeviceUID(),ui, iFMethod);
      return valueGetter;
    }

    /// <summary>
    /// Registers each page twice from the same MethodEditorUI, once as a wizard page and once in an
    /// editor device view. Both positions are taken from the module ID, and the captions differ by
    /// edit mode.
    /// </summary>
    public void CreateAndAddPages(IEditorPlugIn plugIn)
    {
      List<PageAndInfo> pages = CreatePages(plugIn);

      foreach (PageAndInfo onePageAndInfo in pages)
      {
        ISymbol deviceSymbol = onePageAndInfo.DeviceSymbol;

        // The icon provider receives the unit ID.
        Icon icon = _iconProvider.GetIcon(onePageAndInfo.DeviceInfo.GetUnitID());
        IDeviceModel deviceModel = plugIn.DeviceModels.Add(deviceSymbol, icon);

        // Auxiliary channels of the device are added to the system's data acquisition channel
        // list.
        onePageAndInfo.DeviceInfo.GetAllAuxCh().ForEach(delegate(ISymbol oneAUXch)
        {
          plugIn.System.DataAcquisition.Channels.Add(oneAUXch);
        });

        IPage page = deviceModel.CreatePage(onePageAndInfo.Page, onePageAndInfo.Page.GetCaption(EditMode.Wizard), deviceSymbol);
        WizardPageOrder order = _moduleIDtoOrder.ToWizardPageOrder(onePageAndInfo.DeviceInfo.GetModuleID());
        deviceModel.WizardPages.Add(page, order);

        IPage page2 = deviceModel.CreatePage(onePageAndInfo.Page, onePageAndInfo.Page.GetCaption(EditMode.Edit), deviceSymbol);
        EditorViewOrder order2 = _moduleIDtoOrder.ToEditViewOrder(onePageAndInfo.DeviceInfo.GetModuleID());
        deviceModel.EditorDeviceViews.Add(order2).Pages.Add(page2);
      }
    }

    /// <summary>
    /// Returns one entry for each device that got both a value getter and a related-value factory.
    /// </summary>
    private List<PageAndInfo> CreatePages(IEditorPlugIn plugIn)
    {
      ISymbol deviceSymbol = plugIn.Symbol;
      List<PageAndInfo> result = new List<PageAndInfo>();
      IDeviceSettings devSetting = new ConfigInSymbolClient(deviceSymbol).GetDeviceSettings(_factory);

      List<MethodUIValueGetter> valueGetters = new List<MethodUIValueGetter>();
      Dictionary<DeviceInformation, ISymbol> targets = new Dictionary<DeviceInformation, ISymbol>();
      // For combined settings the top device itself gets no page; only its Module children are
      // processed.
      if (! (devSetting is IDeviceSettingsCombined))
      {
        DeviceInformation info = CreateInformation(deviceSymbol);
        MethodUIValueGetter valueGetter = CreateMethodUIValueGetter(info);
        if (valueGetter != null)
          valueGetters.Add(valueGetter);
        // Devices without a value getter still go into targets, so they appear in the other
        // devices' allInfoToSave lists.
        targets.Add(info, deviceSymbol);
      }

      // Each Module child is handled like a separate device; a null result from ChildrenOfType
      // means there are none.
      IEnumerable<ISymbol> subDevices = deviceSymbol.ChildrenOfType(SymbolType.Module);
      if (subDevices != null)
      {
        foreach (ISymbol oneSubDevice in subDevices)
        {
          DeviceInformation info = CreateInformation(oneSubDevice);
          MethodUIValueGetter valueGetter = CreateMethodUIValueGetter(info);
          if (valueGetter != null)
            valueGetters.Add(valueGetter);
          targets.Add(info, oneSubDevice);
        }
      }

      // Builds one related-value factory per value getter, each given the getters of every other
      // device. With modules A, B and C, A's factory receives B and C.
      List<IRelatedValueFactory> allRelatedValueFactories = new List<IRelatedValueFactory>();
      foreach (MethodUIValueGetter oneEntry in valueGetters)
      {
        List<MethodUIValueGetter> others = valueGetters.FindAll(delegate(MethodUIValueGetter one)
        {
          return one.GetModuleUniqueID().GetUniqueIDString() != oneEntry.GetModuleUniqueID().GetUniqueIDString();
        });

        IRelatedValueFactory item = _relatedValueFactoryCreator.Cerate(oneEntry.GetModuleUniqueID(), others);
        allRelatedValueFactories.Add(item);
      }


      // Matching is by unique ID string, so two devices with equal ID strings would exclude each
      // other from these lists, and FirstOrDefault would pick only the first match.
      foreach (KeyValuePair<DeviceInformation, ISymbol> oneEntry in targets)
      {
        MethodUIValueGetter valueGetter = valueGetters.FirstOrDefault(delegate(MethodUIValueGetter one)
        {
          return one.GetModuleUniqueID().GetUniqueIDString() == oneEntry.Key.GetDeviceUID().GetUniqueIDString();
        });

        IRelatedValueFactory item = allRelatedValueFactories.FirstOrDefault(delegate(IRelatedValueFactory one)
        {
          return one.GetModuleUniqueID().GetUniqueIDString() == oneEntry.Key.GetDeviceUID().GetUniqueIDString();
        });

        List<MethodUIValueGetter> others = valueGetters.FindAll(delegate(MethodUIValueGetter one)
        {
          return one.GetModuleUniqueID().GetUniqueIDString() != oneEntry.Key.GetDeviceUID().GetUniqueIDString();
        });

        List<IRelatedValueFactory> others2 = allRelatedValueFactories.FindAll(delegate(IRelatedValueFactory one)
        {
          return one.GetModuleUniqueID().GetUniqueIDString() != oneEntry.Key.GetDeviceUID().GetUniqueIDString();
        });

        List<DeviceInformation> allInfoToSave = targets.Keys.Where(delegate(DeviceInformation one)
        {
          return one.GetDeviceUID().GetUniqueIDString() != oneEntry.Key.GetDeviceUID().GetUniqueIDString();
        }).ToList();

        // Post converters are created even for a device that ends up with no page.
        List<IUCtoDDKPostConverter> postConverters =
      _ucToDDkPrePostConverterFactory.CreatePostConverter(oneEntry.Key, allInfoToSave, others, others2);

        // A device whose package was not found has no value getter or related-value factory and is
        // skipped here.
        if (valueGetter != null && item != null)
        {
          IMethodPreValidator preValidator = _methodOperatorFactory.CreatePreValidator();


          MethodEditorUI ui = new MethodEditorUI(oneEntry.Key,
            oneEntry.Key.GetDeviceName(),
            valueGetter.GetMethodUI(),
            valueGetter.GetProcessIF(),
            _methodOperatorFactory,
            item,
            postConverters,
            preValidator, _noChangeKeyValueID);

          if (ui == null)
          {
            //確保したものは破棄っと
            IDisposable disposable = valueGetter.GetMethodUI() as IDisposable;
            if (disposable != null)
              disposable.Dispose();
            continue;
          }

          ISymbol symbol = oneEntry.Value;
          result.Add(new PageAndInfo(symbol, oneEntry.Key, ui));
        }
      }
      return result;
    }

    /// <summary>
    /// Pairs a page with its device symbol and information so that CreateAndAddPages can register
    /// it.
    /// </summary>
    private class PageAndInfo
    {
      public PageAndInfo(ISymbol deviceSymbol, DeviceInformation deviceInfo, MethodEditorUI page)
      {
        _deviceSymbol = deviceSymbol;
        _deviceInfo = deviceInfo;
        _page = page;
      }

      private ISymbol _deviceSymbol;
      public ISymbol DeviceSymbol
      {
        get { return _deviceSymbol; }
      }

      private DeviceInformation _deviceInfo;
      public DeviceInformation DeviceInfo
      {
        get { return _deviceInfo; }
      }

      private MethodEditorUI _page;
      public MethodEditorUI Page
      {
        get { return _page; }
      }
    }
  }
}
