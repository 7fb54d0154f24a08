/*
 * Provides the Chromeleon driver entry point for the LCi series by building one generic
 * DriverPlugIn from configuration, property-map, device, demo-response and send-service factories,
 * and forwarding each IDriver and IDriverSendReceive call to it unchanged. The same graph receives
 * a ProcessDefaultValueCreator, which wraps the default creator of time-program values and adjusts
 * its results for some units. For FLD units, CreateDefault can replace the emission wavelength
 * default with the method resource value. FillByDefault removes wavelength defaults for unused
 * channels and a zero temperature default before delegating. The assembly resolver hook is set up
 * by a field initializer that runs before the plug-in graph is built.
 */
namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CMDriver;
    using Configuration;
    using DataConverter;
    using DataHelper;
    using DataValidator;
    using DeviceControl;
    using Infrastructure;
    using InstrumentDomain;
    using LCiCustomConverters;
    using LCiSeriesMethodOperator;
    using MethodOperator;
    using UniversalControl.KeyValueInterfaces;
    using UniversalControl.ProcessInterfaces;
    using UniversalControl.ResourceInterfaces;
    using DriverIDAttribute = Dionex.Chromeleon.DDK.DriverIDAttribute;
    using IDDK = Dionex.Chromeleon.DDK.IDDK;
    using IDriver = Dionex.Chromeleon.DDK.IDriver;
    using IDriverSendReceive = Dionex.Chromeleon.DDK.IDriverSendReceive;

    /// <summary>
    /// LCiDriverのエントリーポイントを定義するクラス。
    /// </summary>
    [DriverID("Calvetix.LCiSeries")]
    public class LCiDriverPlugIn : IDriver, IDriverSendReceive
    {
        /// <summary>
        /// Module ID of the system controller, passed to DefaultCMDeviceFactory.
        /// </summary>
        private const string MODULEID_CONTROLLER = "SYSCON";

        #region Private Properties

        /// <summary>
        /// Property Mapの辞書を取得します。
        /// </summary>
        private static Dictionary<PropertyCategory, string> _propertyMap
                                                                = new Dictionary<PropertyCategory, string>
                                                                        {
                                                                            { PropertyCategory.Config, @"iSeries_ConfigPropertyMap.xml" },
                                                                            { PropertyCategory.Method, @"iSeries_MethodPropertyMap.xml" },
                                                                            { PropertyCategory.Status, @"iSeries_StatusPropertyMap.xml" }
                                                                        };

        /// <summary>
        /// Declared before the driver plug-in so the resolver is hooked before it is built.
        /// </summary>
        private readonly bool _resolverHooked = HookAssemblyResolver();

        /// <summary>
        /// Adds DefaultAssemblyResolver.ResolveEventHandler to the current AppDomain's
        /// AssemblyResolve event. It returns a constant true so that it can serve as a field
        /// initializer.
        /// </summary>
        private static bool HookAssemblyResolver()
        {
            AppDomain.CurrentDomain.AssemblyResolve += DefaultAssemblyResolver.ResolveEventHandler;
            return true;
        }

        /// <summary>
        /// Holds the whole driver object graph. The final argument repeats the DriverID attribute
        /// string, and _propertyMap supplies the config, method and status map file names to
        /// PropertyFactory.
        /// </summary>
        private DriverPlugIn _driverPlugIn
                                = new DriverPlugIn(
                                        new Configuration.Config()
                                        , new DefaultCMDeviceFactory("CmDriver2", MODULEID_CONTROLLER
                                                                        , new ConverterValidatorFactory()
                                                                        , new PropertyFactory("iSeries", new DefaultPropertyUpdator(), new EnumValueTableFactory(), _propertyMap)
                                                                        , new DefaultChannelDeviceFactory(new CM68PDAChPropertyTypeFactoryCreator(new EnumValueTableFactory()), new AuxChannelPropertyNameFactory())
                                        , new DefaultDeviceControlFactory(@"\Calvetix\Chromeleon72Driver_iSeries", "KeyLock", new DemoResponseFactory())
                                        , new SampleEntiresFactory(new InjectHandlingInfoFactory(), string.Empty)
                                        , new InjectHandlingInfoFactory()
                                        , new TrayDescriptionFactory()
                                        , new ProcessDefaultValueCreator()
                                        , new SolventCalculator()
                                        , new DriverMethodPreValidator())
                                        , new DefaultCMControlSendService("iSeries")
                                        , "Calvetix.LCiSeries");

        #endregion

        /// <summary>
        /// LCiDriverのコンストラクタです。
        /// </summary>
        public LCiDriverPlugIn()
        {
            // The resolver is hooked by the _resolverHooked field initializer; each new instance
            // adds the handler again, so creating several plug-ins registers it several times on
            // the same AppDomain.
        }

        #region IDriver member

        /// <see cref="Dionex.Chromeleon.DDK.IDriver.Configuration"/>
        public string Configuration
        {
            get
            {
                // The configuration string is stored and parsed only by the inner plug-in; this
                // class keeps no copy.
                return this._driverPlugIn.Configuration;
            }

            set
            {
                this._driverPlugIn.Configuration = value;
            }
        }

        /// <see cref="Dionex.Chromeleon.DDK.IDriver.Connect"/>
        public void Connect()
        {
            this._driverPlugIn.Connect();
        }

        /// <see cref="Dionex.Chromeleon.DDK.IDriver.Disconnect"/>
        public void Disconnect()
        {
            this._driverPlugIn.Disconnect();
        }

        /// <see cref="Dionex.Chromeleon.DDK.IDriver.Exit"/>
        public void Exit()
        {
            this._driverPlugIn.Exit();
        }

        /// <see cref="Dionex.Chromeleon.DDK.IDriver.Init"/>
        public void Init(IDDK ddk)
        {
            // The DDK instance is handed on as is; later calls rely on the inner plug-in having
            // received it here.
            this._driverPlugIn.Init(ddk);
        }

        #endregion

        #region IDriverSendReceive member

        /// <see cref="Dionex.Chromeleon.DDK.IDriverSendReceive.OnSendReceive"/>
        public void OnSendReceive(IDDK cmDDK, string inputString, out string outputString)
        {
            // The reply is whatever the inner plug-in writes to outputString; this wrapper adds no
            // handling of its own.
            this._driverPlugIn.OnSendReceive(cmDDK, inputString, out outputString);
        }

        #endregion
    }

    /// <summary>
    /// Defaultのタイムプログラム値を作るクラス。
    /// </summary>
    public class ProcessDefaultValueCreator : IProcessDefaultValueCreator
    {
        #region Private Members

        /// <summary>
        /// Does the generic default work. This class only edits the inputs and outputs around its
        /// calls.
        /// </summary>
        private DefaultProcessDefaultValueCreator _defaultFactory
                                = new DefaultProcessDefaultValueCreator(new PropertyFilter());

        #endregion
        /// <summary>
        /// UCID looked up in the "method" resource to get the emission wavelength from the default
        /// method settings.
        /// </summary>
        private static string EmissionWavlengthUCID = @"EmissionWavelength1";

        /// <summary>
        /// コントロールに表示する温調ユニットの温調PropertyのUCID
        /// </summary>
        private static readonly Dictionary<string, string> TemperaturePropertyList
                                                                = new Dictionary<string, string>
                                                                    {
                                                                        {"OVEN",  @"Temperature.Nominal"},
                                                                        {"UVD",  @"CellTemp.Nominal"},
                                                                        {"PDA",  @"Temperature.Nominal"},
                                                                        {"RID",  @"Temperature.Nominal"},
                                                                        {"FLD",  @"Temperature.Nominal"}
                                                                    };

        #region IProcessDefaultValueCreator メンバ

        /// <see cref="CMDriver.IProcessDefaultValueCreator.CreateDefault"/>
        public List<IPropertyValueInternal> CreateDefault(Calvetix.ChromeleonLCDriver.AbstructInstrument.ModuleUniqueID uid, List<ICMProperty> allProperties, IUCProcessIFMethod processIf)
        {
            // Builds the generic defaults first. Only FLD units are adjusted after that, so every
            // other unit gets the base result unchanged.
            var defVal = this._defaultFactory.CreateDefault(uid, allProperties, processIf);
            if (uid.GetUnitID() == @"FLD")
            {
                this.SetEm1Wavelength(uid, defVal, processIf);
            }

            return defVal;
        }

        private void SetEm1Wavelength(Calvetix.ChromeleonLCDriver.AbstructInstrument.ModuleUniqueID uid, List<IPropertyValueInternal> defaultCollection, IUCProcessIFMethod processIf)
        {
            // Fetching the resource value also applies the default method settings to processIf as
            // a side effect.
            var defaultValues = GetDefaultKeyValue(processIf, EmissionWavlengthUCID);
            if (defaultValues == null)
            {
                return;
            }

            // A null here means the resource value is none of the four handled key-value types, so
            // the defaults stay as they are.
            var currentValue = GetCurrentKeyValue(defaultValues);
            if (currentValue == null)
            {
                return;
            }

            // 次に、モードによるデフォルト値のPropertyを取得する
            var signalMode = defaultCollection.FirstOrDefault(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), "Signal1", @"EmWavelength", false));
            // The Signal1 EmWavelength entry is read as an int. The override applies only when
            // that entry exists, holds an int and equals 0.
            int modeInt;
            if (signalMode == null || !signalMode.TryGetValue<int>(out modeInt) || modeInt != 0)
            {
                return;
            }

            // モードが固定の場合、モードによって取得したデフォルト値を破棄し、形式ファイル由来の値を設定する
            defaultCollection.RemoveAll(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), "Signal1", @"EmWavelength", false));
            defaultCollection.Add(signalMode.CreateValueChanged(currentValue));
        }

        private static IUCKeyValue GetDefaultKeyValue(IUCProcessIFMethod processIf, string ucID)
        {
            string defaultSettings;
            // Reads the default settings and then writes them back. This makes the "method"
            // resource below report default values, not the current settings.
            processIf.GetDefaultMethodSettings(out defaultSettings);
            processIf.SetMethodSettings(defaultSettings);

            // Returns null when processIf has no resource interface, and the caller then leaves
            // the defaults untouched.
            var resourceProvider = processIf as IUCResourcesProvider;
            if (resourceProvider == null)
            {
                // アサートは内部に任せる。
                return null;
            }
            IUCResources methodResource;
            resourceProvider.GetResourceInterface("method", out methodResource);
            IUCKeyValue defaultValues;
            // Any result other than OK is treated as "no value", and the caller skips the
            // override.
            var result = methodResource.GetResourceProperty(ucID, out defaultValues);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return null;
            }

            return defaultValues;
        }

        /// <summary>
        /// Tries bool, int, double and string in that order and returns the first match's value
        /// boxed as object. Any other key-value type yields null.
        /// </summary>
        private static object GetCurrentKeyValue(IUCKeyValue currentValue)
        {
            var valueOfBool = currentValue as IUCKeyValueBool;
            if (valueOfBool != null)
            {
                return valueOfBool.Value;
            }

            var valueOfInt = currentValue as IUCKeyValueInt;
            if (valueOfInt != null)
            {
                return valueOfInt.Value;
            }

            var valueOfDouble = currentValue as IUCKeyValueDouble;
            if (valueOfDouble != null)
            {
                return valueOfDouble.Value;
            }

            var valueOfString = currentValue as IUCKeyValueString;
            if (valueOfString != null)
            {
                return valueOfString.Value;
            }

            return null;
        }

        /// <see cref="CMDriver.IProcessDefaultValueCreator.FillByDefault"/>
        public List<IPropertyValueInternal> FillByDefault(Calvetix.ChromeleonLCDriver.AbstructInstrument.ModuleUniqueID uid, List<IPropertyValueInternal> stepValueCollection, List<IPropertyValueInternal> defaultInitialCollection)
        {
            // When the number of UV channels is one,
            // remove the wavelength2 property from the collection of initial Value
            List<IPropertyValueInternal> defaultCollection = new List<IPropertyValueInternal>();
            // Works on a copy, so the RemoveAll calls below never change the caller's
            // defaultInitialCollection.
            defaultCollection.AddRange(defaultInitialCollection);
            // GetNumberOfChs returns 1 when no Mode step is present. A UVD without a Mode step
            // therefore also loses its Signal2 wavelength default.
            if (uid.GetUnitID() == "UVD" && this.GetNumberOfChs(stepValueCollection, uid) == 1)
            {
                defaultCollection.RemoveAll(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), "Signal2", @"Wavelength", false));
            }

            // Remove ex/em of the fluorescence detector channels beyond the number of channels set
            if (uid.GetUnitID() == "FLD")
            {
                var numOfCh = this.GetNumberOfChs(stepValueCollection, uid);
                // Counts down from channel 4 while it exceeds the channel count. For example,
                // numOfCh 2 removes Signal4 and Signal3, numOfCh 1 removes Signal4 to Signal2, and
                // 4 or more removes nothing.
                for (int i = 4; numOfCh < i; i--)
                {
                    // The lambdas run at once inside RemoveAll, so each one compares against the
                    // current value of i.
                    defaultCollection.RemoveAll(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), @"Signal" + i.ToString(), @"ExWavelength", false));
                    defaultCollection.RemoveAll(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), @"Signal" + i.ToString(), @"EmWavelength", false));
                }
            }

            // Remove the temperature default when it is zero and no step sets the temperature
            if (SetDefaultTempature(uid, stepValueCollection, defaultInitialCollection))
            {
                // The dictionary lookup cannot throw here, because SetDefaultTempature returns
                // true only for unit IDs found in TemperaturePropertyList.
                defaultCollection.RemoveAll(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), string.Empty, TemperaturePropertyList[uid.GetUnitID()], false));
            }

            // The pruned copy replaces the caller's defaults when the base creator fills the step
            // values.
            return this._defaultFactory.FillByDefault(uid, stepValueCollection, defaultCollection);
        }

        private static bool SetDefaultTempature(Calvetix.ChromeleonLCDriver.AbstructInstrument.ModuleUniqueID uid, List<IPropertyValueInternal> stepValueCollection, List<IPropertyValueInternal> defaultInitialCollection)
        {
            // Units without a temperature entry, for example a unit ID other than the five listed,
            // never have a temperature default removed.
            if (!TemperaturePropertyList.ContainsKey(uid.GetUnitID()))
            {
                return false;
            }

                // Checks whether any step already sets the temperature property for this unit,
                // such as OVEN Temperature.Nominal or UVD CellTemp.Nominal.
                var yetSteps = stepValueCollection.FirstOrDefault(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), string.Empty, TemperaturePropertyList[uid.GetUnitID()], false));
                var property = defaultInitialCollection.FirstOrDefault(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), string.Empty, TemperaturePropertyList[uid.GetUnitID()], false));

                int value;
                // A missing default, or one that is not readable as an int, keeps the default.
                if (property == null || !property.TryGetValue<int>(out value))
                {
                    return false;
                }

                if (value != 0)
                {
                    return false;
                }

                // True only when the default is 0 and no step sets the property. For example, OVEN
                // with a default of 0 and no temperature step returns true.
                return yetSteps == null;
        }

        private int GetNumberOfChs(List<IPropertyValueInternal> stepValueCollection, Calvetix.ChromeleonLCDriver.AbstructInstrument.ModuleUniqueID uid)
        {
            // The channel count is taken from the Mode property in the step values, with an empty
            // channel name in the property ID.
            var mode = stepValueCollection.FirstOrDefault(one => one.ID == PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), string.Empty, @"Mode", false));
            int value;
            if (mode == null || !mode.TryGetValue<int>(out value))
            {
                // Falls back to one channel when Mode is absent or not an int; otherwise the raw
                // int is returned without range checks.
                return 1;
            }

            return value;
        }

        #endregion
    }
}
