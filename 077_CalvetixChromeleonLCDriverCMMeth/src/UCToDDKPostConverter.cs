/*
 * Moves the settings of a method UI into a Chromeleon method. It reads the UI's settings string
 * and has a converter from the factory turn it into property values, limited to the target IDs. A
 * store from the same factory then writes those values through StoreOnlyUpdating. Both the
 * converter and the store are built on each call with the device's instrument name.
 */
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class UCToDDKPostConverter : IUCtoDDKPostConverter
    {
        DeviceInformation _deviceInformation;
        Calvetix.UniversalControl.ProcessInterfaces.IUCProcessIFMethod _processIF;
        Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase _methodUI;
        Calvetix.ChromeleonLCDriver.DataConverter.IRelatedValueFactory _relatedValueFactory;
        private IMethodOperatorFactory _methodOperatorFactory;
        List<string> _targetUCIDs = new List<string>();

        public UCToDDKPostConverter(DeviceInformation deviceInformation,
            Calvetix.UniversalControl.ProcessInterfaces.IUCProcessIFMethod processIF,
            Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase methodUI,
            IMethodOperatorFactory methodOperatorFactory,
            Calvetix.ChromeleonLCDriver.DataConverter.IRelatedValueFactory relatedValueFactory,
            List<string> targetUCIDs)
        {
            this._deviceInformation = deviceInformation;
            this._processIF = processIF;
            this._methodUI = methodUI;
            this._relatedValueFactory = relatedValueFactory;
            // The target IDs are copied into this object's own list, so later changes to the
            // caller's list have no effect; a null list throws here.
            targetUCIDs.ForEach(one => _targetUCIDs.Add(one));
            this._methodOperatorFactory = methodOperatorFactory;
        }

        /// <summary>
        /// メソッドUCの方、Chromeleonのメソッドにそれぞれ
        /// 値を入れる処理をする
        /// </summary>
        /// <param name="distMethod"></param>
        /// <param name="page"></param>
        public void ConvertAndStore(
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditMethod distMethod,
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IPage page, bool isInWizard)
        {
            string settingData;
            // The UI provides its current settings as one string through an out parameter.
            _methodUI.GetMethodSettings( out settingData );

            List<IPropertyValueInternal> converted
                 = new List<IPropertyValueInternal>();

            // The converter's Store call fills converted through its out parameter, replacing the
            // empty list created above.
            _methodOperatorFactory.CreateConverter(
                _deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(),
                _processIF).Store(_deviceInformation.GetDeviecSettings(),
                settingData,
                _relatedValueFactory,
                _targetUCIDs,
                out converted);

            // The converted values are passed unchanged to the factory's store, together with the
            // target method, page and wizard flag.
            _methodOperatorFactory.CreateStore(
                _deviceInformation.CreateDeviceSymbolProperty().GetInstrumentName(),
                _deviceInformation).StoreOnlyUpdating(converted, distMethod, page, isInWizard);
        }
    }
}
