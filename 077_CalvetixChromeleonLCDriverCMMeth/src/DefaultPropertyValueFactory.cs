/*
 * Builds the internal property values for one device from a Chromeleon instrument method. It can
 * produce defaults from the device's writable symbols through CreateDefaultInitialStepValue and
 * CreateByProperty. It can also convert every symbol step in the method's stages through
 * CreateDDKValueByStages and CreateBySymbolStep. When filling is requested, FillByDefault merges
 * the two lists so that step values replace matching defaults. The filter decides which names and
 * IDs count as ramp steps and which defaults are left out as time-step-only. Creation from
 * resources is handed to a DefaultPropertyValueFactoryUC instance.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;
using System;
using System.Collections.Generic;


namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class DefaultPropertyValueFactory : IPropertyValueFactory, IPropertyValueFactoryUC
    {
        /// <summary>
        /// Used for three checks: ramp-step tests by DDK name and by ID, and the time-step-only
        /// exclusion applied to defaults.
        /// </summary>
        IPropertyFilter _filter;
        DefaultPropertyValueFactoryUC _defaultPropertyValueFactoryUC = new DefaultPropertyValueFactoryUC();

        /// <summary>
        /// Tolerance in minutes for treating a step time as zero in FillByDefault.
        /// </summary>
        readonly double TIME_EPSILON = 1e-10;

        public DefaultPropertyValueFactory(IPropertyFilter filter)
        {
            _filter = filter;
        }

        /// <summary>
        /// Turns a symbol's current value into a default value whose ID is built from the unit ID,
        /// device order, signal ID and possibly prefixed name. It returns null for a numeric symbol
        /// with no value, a string symbol with a null value, or any symbol that is neither a
        /// property nor a command.
        /// </summary>
        IPropertyValueInternal CreateByProperty(DeviceInformation info, string signalID, ISymbol propertySymbol)
        {
            // Only a folder or struct parent is kept in the name, giving "Folder.Name"; a symbol
            // directly under its device or channel uses its bare name.
            string symbolOnChPrefix = (propertySymbol.Parent.Type == SymbolType.Folder || propertySymbol.Parent.Type == SymbolType.Struct) ? propertySymbol.Parent.Name + "." : string.Empty;

            // The ramp-step flag is checked on the same prefixed name that goes into the ID, and
            // it is also passed to CreateDDKID.
            bool isRampStep = _filter.IsRampStepDDKName(symbolOnChPrefix + propertySymbol.Name);

            string propertyId = PropertyIDCreator.CreateDDKID(info.GetUnitID(), info.GetDeviceOrder(), signalID, symbolOnChPrefix + propertySymbol.Name, isRampStep);

            {
                INumericProperty numeric = propertySymbol as INumericProperty;
                if (numeric != null)
                {
                    if (numeric.Value.HasValue)
                    {

                        if (isRampStep)
                        {
                            // A ramp step gets an explicit time of 0 minutes through the timed
                            // constructor, while other values use the untimed form.
                            return new PropertyValue<double>(propertyId, 0d, numeric.Value.Value);
                        }
                        else
                        {
                            return new PropertyValue<double>(propertyId, numeric.Value.Value);
                        }
                    }
                }
            }

            {
                IStringProperty str = propertySymbol as IStringProperty;
                if (str != null && str.Value != null)
                {
                    // An empty string is replaced by the literal "BlankText", so a stored default
                    // string is never empty.
                    string value = string.IsNullOrEmpty(str.Value) ? "BlankText" : str.Value;

                    if (isRampStep)
                    {
                        return new PropertyValue<string>(propertyId, 0d, value);

                    }
                    else
                    {
                        return new PropertyValue<string>(propertyId, value);
                    }
                }
            }

            // Commands carry no value of their own, so their default is the integer 1.
            if (propertySymbol is ICommand)
            {
                if (isRampStep)
                {
                    return new PropertyValue<int>(propertyId, 0d, 1);
                }
                else
                {
                    return new PropertyValue<int>(propertyId, 1);
                }
            }
            // Callers skip null results.
            return null;
        }

        /// <summary>
        /// The dictionary keys of the writable symbols are used as signal IDs when the IDs are
        /// built. Symbols with no usable value, and values the filter marks as time-step-only, are
        /// dropped.
        /// </summary>
        public List<DDKPropertyValueInternal> CreateDefaultInitialStepValue(DeviceInformation deviceInformation)
        {

            Dictionary<string, List<ISymbol>> writableSymbols = deviceInformation.GetWritableSymbols();

            List<DDKPropertyValueInternal> result = new List<DDKPropertyValueInternal>();

            foreach (KeyValuePair<string, List<ISymbol>> kvp in writableSymbols)
            {
                foreach (ISymbol one in kvp.Value)
                {
                    IPropertyValueInternal v = CreateByProperty(deviceInformation, kvp.Key, one);

                    if (v != null)
                    {
                        if (!_filter.IsTimeStepOnly(v))
                        {
                            // The stored name is the symbol's bare name, without the folder or
                            // struct prefix used in the ID.
                            result.Add(new DDKPropertyValueInternal(v, one.Name, one is ICommand));
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Starts from the defaults and appends each step value in input order, first removing any
        /// entry with the same ID that it should replace. A non-time-step entry, whether a default
        /// or an earlier step, is always replaced. A time-step entry is replaced only when its ID
        /// is a ramp step and the incoming step's time is within TIME_EPSILON of 0. For example, a
        /// default with ID A that is not a time step is removed as soon as a step with ID A
        /// arrives.
        /// </summary>
        public List<DDKPropertyValueInternal> FillByDefault(List<DDKPropertyValueInternal> stepValueCollection, List<DDKPropertyValueInternal> defaultInitialCollection)
        {
            List<DDKPropertyValueInternal> results = new List<DDKPropertyValueInternal>();

            results.AddRange(defaultInitialCollection);

            foreach (DDKPropertyValueInternal oneStep in stepValueCollection)
            {

                results.RemoveAll(
                    (one)=>
                    {
                      return ((one.GetID() == oneStep.GetID()))
                            && ( !one.IsTimeStep() || (_filter.IsRampStep(one.GetID()) && Math.Abs(oneStep.GetTimeInMin()) < TIME_EPSILON ));
                    }
                   );
                // Each step is added even when nothing was removed, so a step whose ID has no
                // default still appears after the defaults.
                results.Add(oneStep);
            }


            return results;
        }

        /// <summary>
        /// Walks stages, then time steps, then symbol steps, in order. Steps that belong to other
        /// devices or have no resolvable ID convert to null and are skipped. Without filling, only
        /// the converted step values are returned; otherwise they are merged over this device's
        /// defaults.
        /// </summary>
        public List<DDKPropertyValueInternal> CreateDDKValueByStages(DeviceInformation deviceInformation, IStageCollection stages, bool needFillByDefault)
        {
            List<DDKPropertyValueInternal> converted = new List<DDKPropertyValueInternal>();

            foreach (IStage stage in stages)
            {
                foreach (ITimeStep timeStep in stage.TimeSteps)
                {
                    ISymbolStepCollection symbolSteps = timeStep.SymbolSteps;

                    MethodTime methodTime = timeStep.Time;

                    foreach (ISymbolStep symbolStep in symbolSteps)
                    {
                        IPropertyValueInternal v = CreateBySymbolStep(deviceInformation, symbolStep, methodTime);
                        if (v != null)
                        {
                            // The symbol name and command flag are kept alongside the value for
                            // later lookups.
                            converted.Add(new DDKPropertyValueInternal(v, symbolStep.Symbol.Name, symbolStep is ICommandStep));
                        }
                    }
                }
            }

            if (!needFillByDefault)
            {
                return converted;
            }

            List<DDKPropertyValueInternal> defaultConverted = CreateDefaultInitialStepValue(deviceInformation);
            return FillByDefault(converted, defaultConverted);
        }

        /// <summary>
        /// Same conversion as CreateDDKValueByStages, returned as the unwrapped internal values.
        /// </summary>
        public List<IPropertyValueInternal> CreateByStages(DeviceInformation deviceInformation, IStageCollection stages, bool needFillByDefault)
        {
            var converted = this.CreateDDKValueByStages(deviceInformation, stages, needFillByDefault);

            List<IPropertyValueInternal> resultCollection = new List<IPropertyValueInternal>();

            converted.ForEach(
                (one) =>
                {
                    resultCollection.Add(one.GetProeprtyValueInternal());
                });

            return resultCollection;
        }

        /// <summary>
        /// Returns null unless the step's symbol lies under this device by name, or under a channel
        /// the device reports as its own. The ID comes from the device's converter. Numeric and
        /// string values are read as constants from the value expression, and commands get 1.
        /// Initial-time steps use the untimed constructor; other steps are stamped with their time
        /// in minutes.
        /// </summary>
        IPropertyValueInternal CreateBySymbolStep(DeviceInformation deviceInformation, ISymbolStep symbolStep, MethodTime time)
        {
            ISymbol devOrCH = SymbolInterpreter.FindDeviceOrCh(symbolStep.Symbol);

            if (deviceInformation == null || devOrCH == null || (( deviceInformation.GetDeviceName()!=devOrCH.Name ) && (!deviceInformation.IsBelongedCh(devOrCH)) ) )
            {
                return null;
            }

            ISymbol condidateStepValue = symbolStep.Symbol;

            // The initial flag for the ID comes from the step's own time step.
            // CreateDDKValueByStages passes that same time step's time, so the two agree.
            bool isInitial = symbolStep.TimeStep.Time.IsInitial;

            // An empty ID means the converter could not map the symbol to this device or one of
            // its known channels.
            string internalDDKIdOrg = deviceInformation.CreateConverter().CreatePropertyValueID(condidateStepValue, isInitial);

            if (string.IsNullOrEmpty(internalDDKIdOrg))
            {
                return null;
            }

            IPropertyStep propStep = symbolStep as IPropertyStep;
            if (propStep != null)
            {
                ISymbolValue symbolValue = propStep.SymbolValue;//this symbolValue is not enable to confirm if value is double or string 
                IValueExpression valueExpression = propStep.ValueExpression;

                bool isOnStepTime = !time.IsInitial;
                double timeInMin = time.Minutes;


                if (symbolValue is INumericSymbolValue)
                {
                    double v = valueExpression.ValueAsConstantDouble.Value;//this code is done by the reason mentioned above

                    if (!isOnStepTime)
                    {
                        return new PropertyValue<double>(internalDDKIdOrg, v);
                    }

                    return new PropertyValue<double>(internalDDKIdOrg, timeInMin, v);
                }

                if (symbolValue is IStringSymbolValue)
                {
                    string v = valueExpression.ValueAsConstantString;//this code is done by the reason mentioned above

                    if (!isOnStepTime)
                    {
                        return new PropertyValue<string>(internalDDKIdOrg, v);
                    }
                    return new PropertyValue<string>(internalDDKIdOrg, timeInMin, v);
                }
            }

            // A command step is checked only after the property-step branch found neither a
            // numeric nor a string value.
            if (symbolStep is ICommandStep)
            {
                bool isOnSepTime = !time.IsInitial;
                double timeInMin = time.Minutes;

                if (!isOnSepTime)
                {
                    return new PropertyValue<int>(internalDDKIdOrg, 1);
                }
                return new PropertyValue<int>(internalDDKIdOrg, timeInMin, 1);
            }

            return null;
        }

        /// <summary>
        /// Creation from resources is handed entirely to the shared DefaultPropertyValueFactoryUC
        /// instance.
        /// </summary>
        public List<IPropertyValueInternal> CreateByResources(ModuleUniqueID uID, IUCProcessIFMethod processIF, string methodXML, List<string> ucIDCollection)
        {
            return _defaultPropertyValueFactoryUC.CreateByResources(uID, processIF, methodXML, ucIDCollection);
        }
    }


}
