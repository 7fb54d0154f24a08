/*
 * Turns the stages of a Chromeleon instrument method into a flat list of property values for one
 * device. It also passes resource and key-value requests on to a DefaultPropertyValueFactoryRC
 * held in a field. CreateByStages walks each stage, time step and symbol step, and keeps whatever
 * CreateBySymbolStep returns that is not null. CreateBySymbolStep first checks that the step's
 * symbol sits under the configured device or one of its channels. It then asks the device's
 * converter for an ID and builds a double, string or command value, either timed or initial.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonDriver.DataConverter;
using RCKV = Calvetix.UniversalControl.KeyValueInterfaces;
using RCR = Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK.V2.Symbols;

namespace Calvetix.ChromeleonDriver.CMMethodUI
{
    /// <summary>
    /// 通常のPropertyValue取得実装クラス
    /// </summary>
    public class DefaultPropertyValueFactory : IPropertyValueFactory, IPropertyValueFactoryRC
    {
        /// <summary>
        /// With this constructor _deviceInformation stays null, so CreateBySymbolStep returns null
        /// for every step and CreateByStages returns an empty list; only the two forwarding methods
        /// do any work.
        /// </summary>
        public DefaultPropertyValueFactory()
        {
        }

        public DefaultPropertyValueFactory(DeviceInformation deviceInfo)
        {
            _deviceInformation = deviceInfo;
        }

        private DeviceInformation _deviceInformation;

        /// <summary>
        /// Created per instance and independent of deviceInfo; CreateByResources and
        /// CreateByKeyValue use nothing else.
        /// </summary>
        private DefaultPropertyValueFactoryRC _defaultPropertyValueFactoryRC = new DefaultPropertyValueFactoryRC();

        #region IPropertyValueFactory methods

        public List<IPropertyValue> CreateByStages(IStageCollection stages)
        {
            var res = new List<IPropertyValue>();
            foreach (var stage in stages)
            {
                var timeSteps = stage.TimeSteps;

                foreach (var ts in timeSteps)
                {
                    var symbolSteps = ts.SymbolSteps;
                    var time = ts.Time;

                    foreach (var symbolStep in symbolSteps)
                    {
                        // The time passed in is the enclosing time step's Time, which decides
                        // below whether the value carries minutes.
                        var pv = CreateBySymbolStep(symbolStep, time);
                        if (pv != null)
                        {
                            res.Add(pv);
                        }
                    }
                }
            }
            return res;
        }

        public IPropertyValue CreateBySymbolStep(ISymbolStep symbolStep, MethodTime time)
        {
            var deviceOrCh = SymbolInterpreter.FindDeviceOrCh(symbolStep.Symbol);
            // A step is kept only if the nearest device or channel above its symbol has the
            // configured device name or is a channel that IsBelongedCh accepts; symbols under a
            // method symbol give a null deviceOrCh and are dropped.
            if (_deviceInformation == null || deviceOrCh == null
                || (_deviceInformation.GetDeviceName() != deviceOrCh.Name && !_deviceInformation.IsBelongedCh(deviceOrCh)))
            {
                return null;
            }

            var symbol = symbolStep.Symbol;
            // The ID form comes from the step's own time step, while the time argument decides
            // whether the value carries minutes.
            var isInitial = symbolStep.TimeStep.Time.IsInitial;
            // A new converter is obtained on every call.
            var converter = _deviceInformation.CreateConverter();

            var valID = converter.CreatePropertyValueID(symbol, isInitial);
            // An empty ID means the converter could not map this symbol to the device or a
            // configured channel, so the step is skipped.
            if (string.IsNullOrEmpty(valID))
            {
                return null;
            }

            var propertyStep = symbolStep as IPropertyStep;
            //prop
            if (propertyStep != null)
            {
                var svalue = propertyStep.SymbolValue;
                var expression = propertyStep.ValueExpression;

                // An initial time gives a value without a time, and any other time gives a timed
                // value; for example, a numeric step at 2.5 minutes becomes
                // PropertyValue<double>(valID, 2.5, eval).
                var isEventTime = !time.IsInitial;
                var min = time.Minutes;

                //double
                var dv = svalue as Dionex.Chromeleon.DDK.V2.Symbols.INumericSymbolValue;
                if (dv != null)
                {
                    // Numeric symbols take their value from the expression's constant double.
                    var eval = expression.ValueAsConstantDouble.Value;

                    if (!isEventTime)
                    {
                        return new PropertyValue<double>(valID, eval);
                    }
                    else
                    {
                        return new PropertyValue<double>(valID, min, eval);
                    }
                }

                //string
                var sv = svalue as Dionex.Chromeleon.DDK.V2.Symbols.IStringSymbolValue;
                if (sv != null)
                {
                    // String symbols take the expression's constant string as it is.
                    var eval = expression.ValueAsConstantString;

                    if (!isEventTime)
                    {
                        return new PropertyValue<string>(valID, eval);
                    }
                    else
                    {
                        return new PropertyValue<string>(valID, min, eval);
                    }
                }
            }

            //command
            var commandStep = symbolStep as ICommandStep;
            // A property step whose value is neither numeric nor string also reaches this check,
            // and it returns null at the end unless it is a command step as well.
            if (commandStep != null)
            {
                //int 1 固定

                var isEventTime = !time.IsInitial;
                var min = time.Minutes;

                if (!isEventTime)
                {
                    // Command values are always 1; only the ID and the time differ between command
                    // steps.
                    return new PropertyValue<int>(valID, 1);
                }
                else
                {
                    return new PropertyValue<int>(valID, min, 1);
                }
            }
            return null;
        }

        public List<IPropertyValue> CreateByResources(RCR.IUCResources resources, List<string> rcIDCollection)
        {
            return _defaultPropertyValueFactoryRC.CreateByResources(resources, rcIDCollection);
        }

        #endregion

        #region IPropertyValueFactoryRC methods

        /// <summary>
        /// The nullable time is handed over unchanged to the RC factory.
        /// </summary>
        public IPropertyValue CreateByKeyValue(RCKV.IUCKeyValue keyValue, double? time)
        {            
            return _defaultPropertyValueFactoryRC.CreateByKeyValue(keyValue, time);
        }

        #endregion
    }    
}
