/*
 * Caches the steps of an instrument method, each paired with a PropertyValueId built by
 * PGMIDFactory, so the editor can map between method steps and internal property values. Add sorts
 * Inject, AcqOn and AcqOff command steps into their own lists and groups every other step by the
 * logical device ID of its key. Find looks a value up by ID kind and time, and
 * CreateInternalValues turns the cached steps back into property values. RemoveNoUpdated and
 * RemoveAllTimeSteps call Remove on the chosen steps and also drop their pairs from the cache, so
 * both stay in step.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.CMMethodEditor
{
    /// <summary>
    /// Each added step lands in at most one of the four collections, chosen in Add by the step's
    /// symbol name.
    /// </summary>
    internal class StepsCache
    {
        /// <summary>
        /// Holds only steps that are ICommandStep, because Add drops Inject, AcqOn or AcqOff steps
        /// of any other type.
        /// </summary>
        private List<KeyValuePair<PropertyValueId, ICommandStep>> _injectList = new List<KeyValuePair<PropertyValueId, ICommandStep>>();
        private List<KeyValuePair<PropertyValueId, ICommandStep>> _acqOnList = new List<KeyValuePair<PropertyValueId, ICommandStep>>();
        private List<KeyValuePair<PropertyValueId, ICommandStep>> _acqOffList = new List<KeyValuePair<PropertyValueId, ICommandStep>>();
        /// <summary>
        /// Keyed by GetLogicalDeviceID of each pair's key. A device's list is created on its first
        /// Add, and RemoveAllTimeSteps deletes a key once its list is empty.
        /// </summary>
        private Dictionary<string, List<KeyValuePair<PropertyValueId, ISymbolStep>>> _entries = new Dictionary<string, List<KeyValuePair<PropertyValueId, ISymbolStep>>>();

        /// <summary>
        /// Exact, case-sensitive match on the symbol name; the same holds for IsAcqOff and
        /// IsInject.
        /// </summary>
        private bool IsAcqOn(ISymbolStep step)
        {
            return step.Symbol.Name == "AcqOn";
        }

        private bool IsAcqOff(ISymbolStep step)
        {
            return step.Symbol.Name == "AcqOff";
        }

        private bool IsInject(ISymbolStep step)
        {
            return step.Symbol.Name == "Inject";
        }

        /// <summary>Clears the steps.</summary>
        public void Clear()
        {
            // Only forgets the cached pairs; unlike the Remove methods, it calls Remove on no
            // step.
            _acqOffList.Clear();
            _acqOnList.Clear();
            _entries.Clear();
            _injectList.Clear();
        }

        /// <summary>
        /// Steps go through Add in list order, so a step whose ID cannot be created is skipped
        /// without error.
        /// </summary>
        public void AddRange(List<ISymbolStep> steps)
        {
            steps.ForEach(delegate(ISymbolStep one)
            {
                Add(one);
            });
        }

        /// <summary>
        /// Removes every cached Inject, AcqOn and AcqOff step whatever its time. Of the per-device
        /// steps, it removes those timed at zero minutes but not marked Initial.
        /// </summary>
        public void RemoveAllTimeSteps()
        {
            foreach (KeyValuePair<PropertyValueId, ICommandStep> on in _injectList)
            {
                if (on.Key != null || on.Value != null)
                {
                    on.Value.Remove();
                }
            }
            _injectList.Clear();
            foreach (KeyValuePair<PropertyValueId, ICommandStep> ac in _acqOnList)
            {
                if (ac.Key != null || ac.Value != null)
                {
                    ac.Value.Remove();
                }
            }
            _acqOnList.Clear();
            foreach (KeyValuePair<PropertyValueId, ICommandStep> ac in _acqOffList)
            {
                if (ac.Key != null || ac.Value != null)
                {
                    ac.Value.Remove();
                }
            }
            _acqOffList.Clear();
            // Empty device keys are collected and removed after the loop, because removing from a
            // Dictionary while enumerating it throws InvalidOperationException.
            List<string> emptyDeviceKeys = new List<string>();
            foreach (KeyValuePair<string, List<KeyValuePair<PropertyValueId, ISymbolStep>>> _entry in _entries)
            {
                // Initial steps are always kept. A timed step matches when its minutes are within
                // 1e-6 of zero: for example, 0.0000004 matches and 0.001 does not.
                List<KeyValuePair<PropertyValueId, ISymbolStep>> keyValuePairs = _entry.Value.FindAll((KeyValuePair<PropertyValueId, ISymbolStep> one) =>
                {
                    MethodTime time = one.Value.TimeStep.Time;
                    return time.IsInitial ? false : Math.Abs(one.Value.TimeStep.Time.Minutes) < 0.000001;
                });
                keyValuePairs.ForEach(delegate(KeyValuePair<PropertyValueId, ISymbolStep> one)
                {
                    one.Value.Remove();
                });
                List<KeyValuePair<PropertyValueId, ISymbolStep>> keyValuePairs1 = keyValuePairs;
                Action<KeyValuePair<PropertyValueId, ISymbolStep>> action = null;

                keyValuePairs1.ForEach(action = delegate(KeyValuePair<PropertyValueId, ISymbolStep> one)
                {
                    _entry.Value.Remove(one);
                });

                // After each pair is dropped, a device whose list now has no entries is queued for
                // deletion. A key queued more than once does no harm, because Dictionary.Remove
                // returns false for an absent key.
                foreach (KeyValuePair<PropertyValueId, ISymbolStep> keyValuePair in keyValuePairs)
                {
                    keyValuePair.Value.Remove();
                    _entry.Value.Remove(keyValuePair);
                    if (_entry.Value.Count<KeyValuePair<PropertyValueId, ISymbolStep>>() > 0)
                    {
                        continue;
                    }
                    emptyDeviceKeys.Add(_entry.Key);
                }
            }
            emptyDeviceKeys.ForEach(delegate(string one)
            {
                _entries.Remove(one);
            });
        }

        /// <summary>
        /// Dispatches on the ID kind in the order AcqOn, AcqOff, Inject, then per device, and needs
        /// both the same ID and the same time. With no match, FirstOrDefault yields a default pair
        /// whose Value is null, so the method returns null.
        /// </summary>
        public ISymbolStep Find(IPropertyValueInternal internalValue)
        {
            PropertyValueId iD = internalValue.ID;
            if (iD.IsDDKAcqOn())
            {
                return _acqOnList.FirstOrDefault((KeyValuePair<PropertyValueId, ICommandStep> one) =>
                {
                    return (!one.Key.AreSame(iD) ? false : AreSameTime(internalValue, one.Value));
                }).Value;
            }
            if (iD.IsDDKAcqOff())
            {
                return _acqOffList.FirstOrDefault((KeyValuePair<PropertyValueId, ICommandStep> one) =>
                {
                    return (!one.Key.AreSame(iD) ? false : AreSameTime(internalValue, one.Value));
                }).Value;
            }
            if (iD.IsDDKInject())
            {
                return _injectList.FirstOrDefault((KeyValuePair<PropertyValueId, ICommandStep> one) =>
                {
                    return (!one.Key.AreSame(iD) ? false : AreSameTime(internalValue, one.Value));
                }).Value;
            }
            // Guards the indexer below, which would throw KeyNotFoundException for a device with
            // no cached steps.
            if (!_entries.ContainsKey(iD.GetLogicalDeviceID()))
            {
                return null;
            }
            return _entries[iD.GetLogicalDeviceID()].FirstOrDefault((KeyValuePair<PropertyValueId, ISymbolStep> one) =>
            {
                return (!one.Key.AreSame(iD) ? false : AreSameTime(internalValue, one.Value));
            }).Value;
        }

        /// <summary>
        /// A value that is not a time step matches only an Initial step. A time step matches only a
        /// non-initial step within 1e-6 minutes: for example, 2.0 against 2.0000005 matches, and
        /// 2.0 against 2.001 does not. Every other combination gives false.
        /// </summary>
        private bool AreSameTime(IPropertyValueInternal internalValue, ISymbolStep step)
        {
            if (!internalValue.IsTimeStep)
            {
                MethodTime time = step.TimeStep.Time;
                if (time.IsInitial)
                {
                    return true;
                }
            }
            if (internalValue.IsTimeStep)
            {
                MethodTime methodTime = step.TimeStep.Time;
                if (!methodTime.IsInitial)
                {
                    return (Math.Abs(internalValue.Time - step.TimeStep.Time.Minutes) >= 0.000001 ? false : true);
                }
            }
            return false;
        }

        /// <summary>
        /// Treats ddkValues as the current set of values and removes every cached step that no
        /// longer has a matching value. Inject steps, and device steps whose key is Inject,
        /// sharable or shutdown, are never removed here.
        /// </summary>
        public void RemoveNoUpdated(List<IPropertyValueInternal> ddkValues, IMethodEditorConfig configuration)
        {
            List<KeyValuePair<PropertyValueId, ISymbolStep>> keyValuePairs = new List<KeyValuePair<PropertyValueId, ISymbolStep>>();
            foreach (KeyValuePair<string, List<KeyValuePair<PropertyValueId, ISymbolStep>>> _entry in _entries)
            {
                // Removes AcqOn and AcqOff values from the candidate list, since those are
                // compared against their own lists further down. The list is rebuilt on each pass
                // with the same contents.
                List<IPropertyValueInternal> list = (
                    from one in ddkValues
                    where !one.ID.IsDDKAcqOn() && !one.ID.IsDDKAcqOff()
                    select one).ToList<IPropertyValueInternal>();
                IEnumerable<KeyValuePair<PropertyValueId, ISymbolStep>> keyValuePairs1 = (
                    from one in _entry.Value
                    where !one.Key.IsDDKInject() && !one.Key.IsDDKSharable() && !one.Key.IsShutdown()
                    select one);
                // Keeps the device steps for which no value has the same ID and the same time as
                // judged by AreSameTime; these are the ones to remove.
                IEnumerable<KeyValuePair<PropertyValueId, ISymbolStep>> keyValuePairs2 = keyValuePairs1.Where((KeyValuePair<PropertyValueId, ISymbolStep> oneIdStep) =>
                {
                    return !list.Exists((IPropertyValueInternal one) =>
                    {
                        return (!one.ID.AreSame(oneIdStep.Key) ? false : AreSameTime(one, oneIdStep.Value));
                    });
                });
                keyValuePairs.AddRange(keyValuePairs2);
            }
            // AcqOn steps whose parent symbol the configuration reports as AUX or monitor are
            // always kept. Others are matched on ID and on minutes within 1e-4, with no Initial
            // check. ToList materializes the result first, because _acqOnList is changed in the
            // loop below.
            List<KeyValuePair<PropertyValueId, ICommandStep>> keyValuePairs3 = _acqOnList.Where((KeyValuePair<PropertyValueId, ICommandStep> oneAcqOn) =>
            {
                string name = oneAcqOn.Value.Symbol.Parent.Name;
                return (configuration.IsAUXorMonitor(name) ? false : !ddkValues.Exists((IPropertyValueInternal one) =>
                {
                    return (!one.ID.AreSame(oneAcqOn.Key) ? false : Math.Abs(one.Time - oneAcqOn.Value.TimeStep.Time.Minutes) < 0.0001);
                }));
            }).ToList<KeyValuePair<PropertyValueId, ICommandStep>>();
            foreach (KeyValuePair<PropertyValueId, ICommandStep> keyValuePair in keyValuePairs3)
            {
                // The command pair is rewrapped as an ISymbolStep pair so that the shared removal
                // loop below can handle it.
                keyValuePairs.Add(new KeyValuePair<PropertyValueId, ISymbolStep>(keyValuePair.Key, keyValuePair.Value));
                _acqOnList.Remove(keyValuePair);
            }
            // Same rule as for AcqOn above, applied to _acqOffList.
            List<KeyValuePair<PropertyValueId, ICommandStep>> keyValuePairs4 = _acqOffList.Where((KeyValuePair<PropertyValueId, ICommandStep> oneAcqOff) =>
            {
                string name = oneAcqOff.Value.Symbol.Parent.Name;
                return (configuration.IsAUXorMonitor(name) ? false : !ddkValues.Exists((IPropertyValueInternal one) =>
                {
                    return (!one.ID.AreSame(oneAcqOff.Key) ? false : Math.Abs(one.Time - oneAcqOff.Value.TimeStep.Time.Minutes) < 0.0001);
                }));
            }).ToList<KeyValuePair<PropertyValueId, ICommandStep>>();
            foreach (KeyValuePair<PropertyValueId, ICommandStep> keyValuePair1 in keyValuePairs4)
            {
                keyValuePairs.Add(new KeyValuePair<PropertyValueId, ISymbolStep>(keyValuePair1.Key, keyValuePair1.Value));
                _acqOffList.Remove(keyValuePair1);
            }
            // Removal waits until all enumeration of _entries is finished, because changing those
            // lists while iterating them would throw.
            foreach (KeyValuePair<PropertyValueId, ISymbolStep> keyValuePair2 in keyValuePairs)
            {
                keyValuePair2.Value.Remove();
                // AcqOn and AcqOff pairs normally have no entry in _entries, so they are only
                // removed from the method here. They were already dropped from their own lists above.
                if (keyValuePair2.Key == null || !_entries.ContainsKey(keyValuePair2.Key.GetLogicalDeviceID()))
                {
                    continue;
                }
                // List.Remove compares the pair's key and value with default equality. The pair
                // was taken from this same list, so it matches.
                _entries[keyValuePair2.Key.GetLogicalDeviceID()].Remove(keyValuePair2);
            }
        }

        /// <summary>
        /// A new PGMIDFactory is created for each call, and a null ID means the step is not cached.
        /// Nothing checks for duplicates, so adding the same step twice caches it twice.
        /// </summary>
        public void Add(ISymbolStep step)
        {
            PGMIDFactory pGMIDFactory = new PGMIDFactory();
            PropertyValueId id = pGMIDFactory.Create(step);
            if (id == null)
            {
                return;
            }
            if (IsAcqOn(step))
            {
                if (!(step is ICommandStep))
                {
                    return;
                }
                _acqOnList.Add(new KeyValuePair<PropertyValueId, ICommandStep>(id, step as ICommandStep));
                return;
            }
            if (IsAcqOff(step))
            {
                if (!(step is ICommandStep))
                {
                    return;
                }
                _acqOffList.Add(new KeyValuePair<PropertyValueId, ICommandStep>(id, step as ICommandStep));
                return;
            }
            if (IsInject(step))
            {
                if (!(step is ICommandStep))
                {
                    return;
                }
                _injectList.Add(new KeyValuePair<PropertyValueId, ICommandStep>(id, step as ICommandStep));
            }
            else
            {
                // Every step that is not Inject, AcqOn or AcqOff is grouped by the logical device
                // ID of its key.
                KeyValuePair<PropertyValueId, ISymbolStep> keyValuePair = new KeyValuePair<PropertyValueId, ISymbolStep>(id, step);
                string logicalDeviceID = id.GetLogicalDeviceID();
                if (!_entries.ContainsKey(logicalDeviceID))
                {
                    _entries.Add(logicalDeviceID, new List<KeyValuePair<PropertyValueId, ISymbolStep>>());
                }
                _entries[logicalDeviceID].Add(keyValuePair);
            }
        }

        /// <summary>
        /// Builds values in the order Inject, AcqOn, AcqOff, then device entries in dictionary
        /// order. Each command-list step becomes a PropertyValue&lt;int&gt; of 1 at the step's
        /// minutes, and the Initial flag is not checked for these.
        /// </summary>
        public List<IPropertyValueInternal> CreateInternalValues()
        {
            List<IPropertyValueInternal> internalValues = new List<IPropertyValueInternal>();
            foreach (KeyValuePair<PropertyValueId, ICommandStep> inject in _injectList)
            {
                // A pair is skipped only when both its key and its value are null.
                if (inject.Key == null && inject.Value == null)
                {
                    continue;
                }
                PropertyValue<int> propertyValue = new PropertyValue<int>(inject.Key, ((ISymbolStep)inject.Value).TimeStep.Time.Minutes, 1);
                internalValues.Add(propertyValue);
            }
            foreach (KeyValuePair<PropertyValueId, ICommandStep> acqOn in _acqOnList)
            {
                if (acqOn.Key == null && acqOn.Value == null)
                {
                    continue;
                }
                PropertyValue<int> acqOnPropertyValue = new PropertyValue<int>(acqOn.Key, ((ISymbolStep)acqOn.Value).TimeStep.Time.Minutes, 1);
                internalValues.Add(acqOnPropertyValue);
            }
            foreach (KeyValuePair<PropertyValueId, ICommandStep> acqOff in _acqOffList)
            {
                if (acqOff.Key == null && acqOff.Value == null)
                {
                    continue;
                }
                PropertyValue<int> acqOffPropertyValue = new PropertyValue<int>(acqOff.Key, ((ISymbolStep)acqOff.Value).TimeStep.Time.Minutes, 1);
                internalValues.Add(acqOffPropertyValue);
            }
            foreach (KeyValuePair<string, List<KeyValuePair<PropertyValueId, ISymbolStep>>> _entry in _entries)
            {
                foreach (KeyValuePair<PropertyValueId, ISymbolStep> value in _entry.Value)
                {
                    if (value.Key == null && value.Value == null)
                    {
                        continue;
                    }
                    MethodTime time = value.Value.TimeStep.Time;
                    bool isInitial = time.IsInitial;
                    double minutes = time.Minutes;
                    // A numeric value becomes an int when the property type has zero digits, and a
                    // double otherwise. Initial steps use the constructor without a time. A
                    // numeric step with no value produces nothing here.
                    if (value.Value is IPropertyStep)
                    {
                        IPropertyStep iPropertyStep = value.Value as IPropertyStep;
                        if (iPropertyStep.SymbolValue is INumericSymbolValue)
                        {
                            INumericSymbolValue symbolValue = iPropertyStep.SymbolValue as INumericSymbolValue;
                            if (symbolValue.Value.HasValue)
                            {
                                IProperty symbol = iPropertyStep.Symbol as IProperty;
                                // A symbol that is not an IProperty skips the whole step,
                                // including the command check below.
                                if (symbol == null)
                                {
                                    continue;
                                }
                                ITypeNumeric valueType = symbol.ValueType as ITypeNumeric;
                                if (valueType != null && valueType.Digits == 0)
                                {
                                    // Convert.ToInt32 rounds to the nearest integer, with ties
                                    // going to the even number: 2.6 becomes 3, and 2.5 becomes 2.
                                    int intValue = Convert.ToInt32(symbolValue.Value.Value);
                                    PropertyValue<int> intPropertyValue = (isInitial ? new PropertyValue<int>(value.Key, intValue) : new PropertyValue<int>(value.Key, minutes, intValue));
                                    internalValues.Add(intPropertyValue);
                                    // The int branch leaves the step here. The double branch falls
                                    // through to the string and command checks.
                                    continue;
                                }
                                else
                                {
                                    PropertyValue<double> doublePropertyValue = (isInitial ? new PropertyValue<double>(value.Key, symbolValue.Value.Value) : new PropertyValue<double>(value.Key, minutes, symbolValue.Value.Value));
                                    internalValues.Add(doublePropertyValue);
                                }
                            }
                        }
                        if (iPropertyStep.SymbolValue is IStringSymbolValue)
                        {
                            IStringSymbolValue stringSymbolValue = iPropertyStep.SymbolValue as IStringSymbolValue;
                            // A null or empty string is stored as "BlankText", so the value is
                            // never empty.
                            string stringValue = (string.IsNullOrEmpty(stringSymbolValue.Value) ? "BlankText" : stringSymbolValue.Value);
                            PropertyValue<string> stringPropertyValue = (isInitial ? new PropertyValue<string>(value.Key, stringValue) : new PropertyValue<string>(value.Key, minutes, stringValue));
                            internalValues.Add(stringPropertyValue);
                        }
                    }
                    // Any ICommandStep adds a value of 1, timed unless Initial, on top of any
                    // value added above for the same step.
                    if (!(value.Value is ICommandStep))
                    {
                        continue;
                    }
                    PropertyValue<int> commandPropertyValue = (isInitial ? new PropertyValue<int>(value.Key, 1) : new PropertyValue<int>(value.Key, minutes, 1));
                    internalValues.Add(commandPropertyValue);
                }
            }
            return internalValues;
        }
    }
}
