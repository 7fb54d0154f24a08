using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.ChromeleonDriver.CMMethodUI
{
    /// <summary>
    /// メソッドエディタのUIクラス: shows the module's method screen on the editor page, reads the
    /// device's steps of the method into it on session enter and writes it back on session leave.
    /// </summary>
    public class MethodEditorUI : UserControl, IInitPage
    {
        private DeviceInformation _deviceInformation;
        private string _captionText = string.Empty;
        private IUCUIMethodBase _methodUI;
        private IUCProcessIFMethod _processIF;
        private IPropertyValueFactory _propertyValueFactory;
        private IConverterFactory _converterFactory;
        private IValueUpdator _valueUpdator;
        private IIDResolverKeyValue _idResolverKeyValue;
        private DriverLogger _logger;
        private IPage _page;
        private IEditMethod _editMethod;

        public MethodEditorUI(DeviceInformation deviceInformation, string captionText,
            IUCUIMethodBase methodUI, IUCProcessIFMethod processIF,
            IPropertyValueFactory propertyValueFactory, IConverterFactory converterFactory,
            IValueUpdator valueUpdator, IIDResolverKeyValue idResolverKeyValue)
        {
            _deviceInformation = deviceInformation;
            _captionText = captionText ?? string.Empty;
            _methodUI = methodUI;
            _processIF = processIF;
            _propertyValueFactory = propertyValueFactory;
            _converterFactory = converterFactory;
            _valueUpdator = valueUpdator;
            _idResolverKeyValue = idResolverKeyValue;
            _logger = new DriverLogger(this, deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName());

            var control = methodUI as Control;
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                this.Controls.Add(control);
            }
        }

        /// <summary>
        /// Validators of the device's values in the method, run when the host validates the method.
        /// </summary>
        public IValidatorFactory ValidatorFactory { get; set; }

        public string GetCaptionText()
        {
            return _captionText;
        }

        /// <summary>
        /// Called once by the host with the page and the method; the session events carry the
        /// method into the screen and back.
        /// </summary>
        public void Initialize(IPage page, IEditMethod editMethod)
        {
            _page = page;
            _editMethod = editMethod;
            page.Component.DeviceViewSessionEnterEvent += (s, e) => SetScriptToMethod();
            page.Component.PageValidationEvent += (s, e) =>
            {
                // An invalid screen keeps the page open, and nothing is written into the method.
                if (_methodUI != null && !_methodUI.ValidateMethodSettings())
                {
                    e.Fail(string.Format("Method settings of {0} are invalid.", _deviceInformation.GetDeviceName()));
                }
            };
            page.Component.DeviceViewSessionLeaveEvent += (s, e) => SetMethodXmlToScript();
            editMethod.MethodValidationEvent += (s, e) => ValidateMethod(e);
        }

        /// <summary>
        /// The device's steps of the method are checked by the validators; each failure names the
        /// symbols it concerns and refuses saving.
        /// </summary>
        private void ValidateMethod(MethodValidationArgs e)
        {
            var values = _propertyValueFactory.CreateByStages(_editMethod.Stages);
            var result = new MethodValidator(_processIF, ValidatorFactory).Validate(_deviceInformation.GetModuleUID(), values);
            var converter = _deviceInformation.CreateConverter();
            foreach (var error in result.GetErrorResultList())
            {
                var paths = error.DDKPropertyIDs.ConvertAll(id => converter.CreateSymbolFulPath(id));
                foreach (var message in error.GetErrorMessageList(paths))
                {
                    e.AddErrorMessage(message, _page, _deviceInformation.GetDeviceName());
                }
                e.AllowSavingMethodWithErrors = false;
            }
        }

        private MethodConverter CreateMethodConverter()
        {
            return new MethodConverter(_processIF, _converterFactory, _idResolverKeyValue, _valueUpdator, _propertyValueFactory);
        }

        /// <summary>
        /// script＝＞XML＝＝＞UIへ: the device's steps become the screen's method; when nothing
        /// converts, the screen keeps its own settings.
        /// </summary>
        private void SetScriptToMethod()
        {
            var values = _propertyValueFactory.CreateByStages(_editMethod.Stages);
            string xml;
            var result = CreateMethodConverter().ConvertAndCreate(_deviceInformation.GetModuleUID(), values, out xml);
            if (string.IsNullOrEmpty(xml))
            {
                _logger.LogMessage(EAuditLevel.Warning, "Fail to convert method. DeviceName:" + _deviceInformation.GetDeviceName());
                return;
            }
            if (result.GetFailedIDs().Count > 0)
            {
                _logger.LogMessage(EAuditLevel.Warning, "Failed IDs: " + string.Join(",", result.GetFailedIDs()));
            }
            _methodUI.SetMethodSettings(xml);
        }

        /// <summary>
        /// UI＝＞XML＝＝＞scriptへ: the screen's method replaces the device's steps; initial values go
        /// to the method's start, timed values to their minute.
        /// </summary>
        private void SetMethodXmlToScript()
        {
            string xml;
            _methodUI.GetMethodSettings(out xml);
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }
            _processIF.SetMethodSettings(xml);

            List<IPropertyValue> values;
            var result = CreateMethodConverter().Store(_deviceInformation.GetModuleUID(), xml, out values);
            if (!result.IsSuccessed())
            {
                _logger.LogMessage(EAuditLevel.Warning, "Fail to store method. DeviceName:" + _deviceInformation.GetDeviceName());
                return;
            }

            var converter = _deviceInformation.CreateConverter();
            // The device's earlier steps go first, so a value no longer in the screen leaves the method.
            foreach (var stage in _editMethod.Stages)
            {
                foreach (var timeStep in stage.TimeSteps)
                {
                    foreach (var step in timeStep.SymbolSteps.ToList())
                    {
                        if (!string.IsNullOrEmpty(converter.CreatePropertyValueID(step.Symbol, timeStep.Time.IsInitial)))
                        {
                            step.Remove();
                        }
                    }
                }
            }

            foreach (var value in values)
            {
                var symbol = converter.CreateSymbol(value.ID);
                if (symbol == null)
                {
                    continue;
                }
                double minutes;
                var time = value.TryGetTime(out minutes) ? MethodTime.FromMinutes(minutes) : MethodTime.Initial;
                var step = _editMethod.CreateStep(symbol, _page.Component);
                // A step the updator does not take (e.g. a command switched off) is left out.
                if (_valueUpdator.UpdateSymbolStep(step, value))
                {
                    _editMethod.GetOrCreateTimeStep(time).SymbolSteps.Add(step);
                }
            }
            _editMethod.SetModified();
        }
    }
}
