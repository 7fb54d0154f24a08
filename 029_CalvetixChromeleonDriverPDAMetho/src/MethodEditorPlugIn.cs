/*
 * Plugs the PDA detector into the Chromeleon instrument method editor: the host constructs the
 * plug-in, which hooks assembly resolution, then calls Initialize with the editor context.
 * Initialize registers a UV-detector device model and turns the symbol's additional information
 * into device settings. It wraps those settings, the driver ID, the symbol and a symbol query in a
 * DeviceInformation and hands that to MethodEditorUIFactory. The single page it gets back is shown
 * both as a wizard page and in the editor device view.
 */
using System;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Dionex.Chromeleon.DDK.V2.Driver;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.CMMethodUI;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.PDA.CustomConverters;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.ChromeleonDriver.PDA.MethodEditor {
    /// <summary>
    /// Method editor UI入口プログラムを実装したクラス
    /// </summary>
    [DriverID("Calvetix.PDA"), CustomIcon("PDA.bmp")]
    public class MethodEditorPlugIn : IInitEditorPlugIn {
        public MethodEditorPlugIn() : base() {
            // Registered per instance, before Initialize runs, so assemblies the runtime cannot
            // find during UI creation go through PDAAssemblyResolver.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(PDAAssemblyResolver.ResolveEventHandler);
        }

        public void Initialize(IEditorPlugIn plugIn) {
            ISymbol symbol = plugIn.Symbol;
            IDeviceModel deviceModel = plugIn.DeviceModels.Add(symbol, DeviceIcon.UvDetector);
            // factory
            MethodEditorUIFactory factory = new MethodEditorUIFactory();
            string deviceName = symbol.Name;
            string driverID = plugIn.DriverID;
            // additional xmlはInstrumentMethodEditorの場合は構成symbolのadditional infoで作られた構成symbol自身 Other editorはtemplateのadditional info

            string additional = symbol.GetAdditionalInformation();
            DDKConfig config = new DDKConfig(additional);
            var deviceSettings = config.DeviceSettings;
            IChSymbolQuery symbolQuery = new DefaultChSymbolQuery();
            DeviceInformation deviceInfo = new DeviceInformation(driverID, deviceName, symbol, deviceSettings, symbolQuery);

            // create UI
            var methodEditorUI = factory.Create(deviceInfo);
            IPage page = deviceModel.CreatePage(methodEditorUI, methodEditorUI.GetCaptionText(), symbol);
            deviceModel.WizardPages.Add(page, WizardPageOrder.Wizard_UV6000Detector);
            // Method Editor View
            IEditorDeviceView deviceView = deviceModel.EditorDeviceViews.Add(EditorViewOrder.Wizard_UV6000Detector);
            // The page already added to the wizard is reused here rather than a second one being
            // created.
            deviceView.Pages.Add(page);
        }
    }
}
