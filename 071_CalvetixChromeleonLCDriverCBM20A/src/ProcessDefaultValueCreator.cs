/*
 * Produces method default values for CBM20A modules by wrapping DefaultProcessDefaultValueCreator
 * and adjusting its lists per unit. CreateDefault takes the common defaults and, for FLD, replaces
 * a zero Signal1 emission wavelength with the method default read from the process interface.
 * FillByDefault copies the initial defaults and then removes wavelength defaults for signals
 * beyond the step's Mode channel count (UVD and FLD). It also removes a zero temperature default
 * that the step does not set, then lets the wrapped creator fill the step. Property lookups match
 * on IDs built by PropertyIDCreator from the module's unit ID and device order.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    /// <summary>
    /// Class <c>ProcessDefaultValueCreator</c> Default
    /// </summary>
    public class ProcessDefaultValueCreator : IProcessDefaultValueCreator
    {
        /// <summary>
        /// Shared by both public methods. All common defaulting is delegated to it, and the methods
        /// here only edit its input or output lists.
        /// </summary>
        private DefaultProcessDefaultValueCreator _defaultFactory =
            new DefaultProcessDefaultValueCreator(new PropertyFilter());

        /// <summary>
        /// Key of the emission wavelength in the "method" resource of the process interface.
        /// </summary>
        private static string EmissionWavlengthUCID = "EmissionWavelength1";

        /// <summary>
        /// Maps each unit ID that has a temperature property to that property's name. Units not
        /// listed skip the temperature check in FillByDefault.
        /// </summary>
        private static readonly Dictionary<UnitID, string> TemperaturePropertyList = new Dictionary<UnitID, string>
        {
            {UnitID.SAMPLER, "CoolerTemperature" },
            {UnitID.OVEN, "Temperature.Nominal" },
            {UnitID.UVD, "CellTemperature.Nominal" },
            {UnitID.PDA, "CellTemperature.Nominal" },
            {UnitID.RID, "CellTemperature.Nominal" },
            {UnitID.FLD, "CellTemperature.Nominal" },
        };

        /// <summary>
        /// Builds the common defaults first and then, for FLD only, replaces the signal 1
        /// emission wavelength default with the method default.
        /// </summary>
        public List<IPropertyValueInternal> CreateDefault(ModuleUniqueID uid, List<ICMProperty> allProperties, IUCProcessIFMethod processIf)
        {
            var defaultCollection = _defaultFactory.CreateDefault(uid, allProperties, processIf);

            // An unrecognised unit ID converts to None, so it skips the FLD adjustment.
            if (uid.GetUnitID().ToEnum(UnitID.Unknown) == UnitID.FLD)
            {
                SetEm1Wavelength(uid, defaultCollection, processIf);
            }

            return defaultCollection;
        }

        /// <summary>
        /// Acts only when the Signal1 EmWavelength entry, held in mode, has the int value 0. That
        /// entry is removed and a changed copy carrying the method default is appended, so it moves
        /// to the end of the list. A missing resource, an unsupported value type or a non-int entry
        /// leaves the list as it is.
        /// </summary>
        private void SetEm1Wavelength(ModuleUniqueID uid, List<IPropertyValueInternal> defaultCollection, IUCProcessIFMethod processIf)
        {
            var keyValue = GetDefaultKeyValue(processIf, EmissionWavlengthUCID);

            if (keyValue == null)
            { return; }

            var defaultValue = GetCurrentKeyValue(keyValue);
            if (defaultValue == null)
            { return; }

            var mode = defaultCollection.FirstOrDefault(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(),
                                                                                                        uid.GetDeviceOrder(),
                                                                                                        "Signal1",
                                                                                                        "EmWavelength",
                                                                                                        false));
            int modeValue;
            if (mode == null || !mode.TryGetValue<int>(out modeValue))
            { return; }

            if (modeValue == 0)
            {
                defaultCollection.RemoveAll(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(),
                                                                                           uid.GetDeviceOrder(),
                                                                                           "Signal1",
                                                                                           "EmWavelength",
                                                                                           false));
                defaultCollection.Add(mode.CreateValueChanged(defaultValue));
            }
        }

        private static IUCKeyValue GetDefaultKeyValue(IUCProcessIFMethod processIf,
                                                      string ucID)
        {
            string eventSettings;

            // The default method settings are loaded into processIf before the "method" resource
            // is read, so the returned value is the default rather than whatever method was set
            // before. This replaces the settings held by processIf for any later user of the same
            // instance.
            processIf.GetDefaultMethodSettings(out eventSettings);
            processIf.SetMethodSettings(eventSettings);

            var resourceProvider = processIf as IUCResourcesProvider;
            if (resourceProvider == null)
            { return null; }

            IUCResources resource;
            resourceProvider.GetResourceInterface("method", out resource);

            IUCKeyValue returnValue;
            if (resource.GetResourceProperty(ucID, out returnValue).ResourceResult != EResourceResult.OK)
            { return null; }

            return returnValue;
        }

        /// <summary>
        /// Unboxes the key value by trying bool, int, double and string in that order. Any other
        /// kind returns null, which makes SetEm1Wavelength do nothing.
        /// </summary>
        private static object GetCurrentKeyValue(IUCKeyValue currentValue)
        {
            var bValue = currentValue as IUCKeyValueBool;
            if (bValue != null)
            {
                return bValue.Value;
            }

            var iValue = currentValue as IUCKeyValueInt;
            if (iValue != null)
            {
                return iValue.Value;
            }

            var dValue = currentValue as IUCKeyValueDouble;
            if (dValue != null)
            {
                return dValue.Value;
            }

            var sValue = currentValue as IUCKeyValueString;
            if (sValue != null)
            {
                return sValue.Value;
            }

            return null;
        }

        public List<IPropertyValueInternal> FillByDefault(
                                                 ModuleUniqueID uid,
                                                 List<IPropertyValueInternal> stepValueCollection,
                                                 List<IPropertyValueInternal> defaultInitialCollection)
        {
            // Filling a new list means the removals below leave the caller's
            // defaultInitialCollection list unchanged; the entries themselves are shared.
            List<IPropertyValueInternal> newDefaultCollection = new List<IPropertyValueInternal>();

            newDefaultCollection.AddRange(defaultInitialCollection);

            var unitID = uid.GetUnitID().ToEnum(UnitID.Unknown);
            var crator = new PropertyIDCreator(uid.GetUnitID(), uid.GetDeviceOrder());

            // With UVD in single-channel mode, the Signal2 wavelength default is dropped.
            if (unitID == UnitID.UVD && GetNumberOfChs(stepValueCollection, crator) == 1)
            {
                newDefaultCollection.RemoveAll(one => one.ID == crator.CreateDDKIDWithSignal("Signal2", "Wavelength", false));
            }

            // FLD has up to four signals. Ex/Em defaults are removed for every signal above the
            // channel count, for example Mode 2 removes Signal4 and Signal3. Mode 4 or higher
            // removes nothing.
            if (unitID == UnitID.FLD)
            {
                // A missing Mode counts as 1, so Signal4, Signal3 and Signal2 are removed. A Mode
                // of 0 or below lets the loop reach id 1 and removes all four signals.
                var numberOfChs = GetNumberOfChs(stepValueCollection, crator);

                for (var id = 4; numberOfChs < id; id--)
                {
                    newDefaultCollection.RemoveAll(one => one.ID == crator.CreateDDKIDWithSignal("Signal" + id, "ExWavelength", false));
                    newDefaultCollection.RemoveAll(one => one.ID == crator.CreateDDKIDWithSignal("Signal" + id, "EmWavelength", false));
                }
            }

            // TemperaturePropertyList is indexed below only when SetDefaultTempature returns true,
            // and it returns false for any unit not in the map.
            if (SetDefaultTempature(uid, stepValueCollection, defaultInitialCollection))
            {
                newDefaultCollection.RemoveAll(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(),
                                                                                              uid.GetDeviceOrder(),
                                                                                              string.Empty,
                                                                                              TemperaturePropertyList[unitID],
                                                                                              false));
            }

            // The wrapped creator fills the step from the trimmed defaults, so the removed entries
            // are not filled in.
            return _defaultFactory.FillByDefault(uid, stepValueCollection, newDefaultCollection);
        }

        /// <summary>
        /// Returns true only when the unit has a temperature property, the initial defaults hold it
        /// as the int 0 and the step does not set it. For example, an OVEN with an initial
        /// Temperature.Nominal of 0 and no step value returns true, so FillByDefault drops that
        /// default. An initial value of 35, or any step value, returns false and the default stays.
        /// </summary>
        private static bool SetDefaultTempature(ModuleUniqueID uid,
                                                List<IPropertyValueInternal> stepValueCollection,
                                                List<IPropertyValueInternal> defaultInitialCollection)
        {
            var unitID = uid.GetUnitID().ToEnum(UnitID.Unknown);

            if (!TemperaturePropertyList.ContainsKey(unitID))
            { return false; }

            var step = stepValueCollection.FirstOrDefault(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(),
                                                                                                         uid.GetDeviceOrder(),
                                                                                                         string.Empty,
                                                                                                         TemperaturePropertyList[unitID],
                                                                                                         false));
            var initial = defaultInitialCollection.FirstOrDefault(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(),
                                                                                                         uid.GetDeviceOrder(),
                                                                                                         string.Empty,
                                                                                                         TemperaturePropertyList[unitID],
                                                                                                         false));
            int initialValue;
            if (initial == null || !initial.TryGetValue(out initialValue))
            { return false; }

            return initialValue == 0 && step == null;
        }

        /// <summary>
        /// The channel count is the int Mode value found in the step. A missing or non-int Mode
        /// counts as 1.
        /// </summary>
        private int GetNumberOfChs(List<IPropertyValueInternal> stepValueCollection, PropertyIDCreator crator)
        {
            var mode = stepValueCollection.FirstOrDefault(one => one.ID == crator.CreateDDKID("Mode", false));
            int modeValue;
            if (mode == null || !mode.TryGetValue(out modeValue))
            { return 1; }

            return modeValue;
        }
    }
}
