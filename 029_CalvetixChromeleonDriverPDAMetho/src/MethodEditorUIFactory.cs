/*
 * Builds the fully wired MethodEditorUI for one PDA device. Create takes the module ID, config XML
 * and package key from DeviceInformation and has an RCCreator build a method UI plug-in and a
 * process interface for the module. It pushes the config XML into both, then seeds both with the
 * process interface's default method settings. It then adds PDA-specific property value,
 * converter, updater, ID resolver and validator objects, with the converter and validator both
 * reading MethodPropertyMap.xml, and returns the assembled editor.
 */
using System.Text;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.CMMethodUI;
using Calvetix.ChromeleonDriver.PDA.CustomConverters;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonDriver.PDA.MethodEditor {
    internal class MethodEditorUIFactory {
        #region Propertie

        public MethodEditorUI Create(DeviceInformation deviceInfo) {

            var editorUiPlugInID = deviceInfo.GetModuleID();
            var caption = GetCaption(editorUiPlugInID);
            var deviceSymbolProp = deviceInfo.CreateDeviceSymbolProperty();

            var instrumentName = deviceSymbolProp.GetInstrumentName();
            var configXML = deviceInfo.GetConfigXML();

            // A missing config XML is only logged; creation continues and the empty value is still
            // passed on to the plug-ins.
            if (string.IsNullOrEmpty(configXML)) {
                var customLogger = new DriverLogger(this, instrumentName);
                customLogger.LogMessage(Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel.Message, "No config XML.");
            }

            var packageKey = deviceInfo.GetPackageKey();
            var moduleID = deviceInfo.GetModuleID();

            RCCreator creator = new RCCreator(packageKey);

            // UI plugin
            var methodUI = creator.CreateMethodUI(moduleID) as IUCUIMethodBase;
            if (methodUI != null) {
                methodUI.SetConfigSettings(configXML);
            }

            // ProcessIF
            var methodProcessIF = creator.CreateProcessIF(moduleID) as IUCProcessIFMethod;
            if (methodProcessIF != null) {
                methodProcessIF.SetConfigSettings(configXML);
            }

            //UIとProcessIFの初期化
            string methodSettings;
            // Defaults come from the process interface and are applied to the UI and the process
            // interface alike, so both start from the same method settings; an empty result leaves
            // both as configured.
            methodProcessIF.GetDefaultMethodSettings(out methodSettings);
            //ある程度の初期化パラメータが奥ならば作る。
            if (!string.IsNullOrEmpty(methodSettings)) {
                methodUI.SetMethodSettings(methodSettings);
                methodProcessIF.SetMethodSettings(methodSettings);
            }

            // property value factory
            IPropertyValueFactory propertyValueFactory = new PDAPropertyValueFactory(deviceInfo);
            // converter
            const string PropertyMapFileName = "MethodPropertyMap.xml";
            IConverterFactory converterFactory = new PDAConverterFactory(instrumentName, PropertyMapFileName);

            IValueUpdator valueUpdator = new PDAValueUpdator();

            //　Keyvalue id resolver
            IIDResolverKeyValue idResolverKeyValue = new PDAIDResolverKeyValue(instrumentName);
            
            var methodEditorUI = new MethodEditorUI(deviceInfo, caption, methodUI, methodProcessIF, propertyValueFactory, converterFactory, valueUpdator, idResolverKeyValue);
            methodEditorUI.ValidatorFactory = new PDAValidatorFactory(instrumentName, PropertyMapFileName);
            return methodEditorUI;
        }

        /// <summary>
        /// Looks up the ID plus "_Caption", e.g. module ID "PDA" gives "PDA_Caption"; a missing key
        /// yields an empty caption instead of null.
        /// </summary>
        private string GetCaption(string editorUIID) {
            var resMng = MethodEditorResource.ResourceManager;
            string value = resMng.GetString(editorUIID + "_Caption");
            if (value == null) {
                return string.Empty;
            }
            return value;
        }

        #endregion
    }
}
