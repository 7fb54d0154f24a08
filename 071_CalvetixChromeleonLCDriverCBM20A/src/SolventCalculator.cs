/*
 * Estimates how much of each mobile-phase solvent a batch needs and logs the result.
 * SetConfiguration must run first: it walks the configured devices, flattening combined devices
 * into their sub-devices. For each device order it records a solvent port count and keeps one
 * method-processing interface loaded with default settings. Calculate then loads each batch
 * entry's method XML for one device into that interface. It reads flow and composition from the
 * Method resources and purge amounts from the SolventCalculator resources, and sums consumption
 * per port.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    internal class SolventCalculator : ISolventCalculator
    {
        /// <summary>
        /// One method interface per device order. Calculate reuses it by loading each entry's XML,
        /// so after a call it holds the settings of the last entry loaded.
        /// </summary>
        private Dictionary<int, IUCProcessIFMethod> _processIFMap;
        public void SetConfiguration(IConfiguration configuration)
        {
            // Both maps are rebuilt on each call, so a repeated call drops earlier devices; Add
            // throws if two devices share a device order.
            _numberOfMobilePhasePortMap = new Dictionary<int, int>();
            _processIFMap = new Dictionary<int, IUCProcessIFMethod>();
            var ucCreator = new UCCreator(configuration.PackageKey);
            foreach (IDeviceSettings deviceSettings in configuration.DeviceSettingsList)
            {
                // Combined devices are not registered themselves; each sub-device gets its own
                // port count and interface under its own device order.
                if (deviceSettings is IDeviceSettingsCombined)
                {
                    foreach (IDeviceSettings subDeviceSettings in ((IDeviceSettingsCombined)deviceSettings).GetSubDeviceSettings())
                    {
                        CheckNumberOfMobilePhase(ucCreator, subDeviceSettings);
                        IUCProcessIFMethod iFMethod = ucCreator.CreateProcessIF(subDeviceSettings.ModuleID) as IUCProcessIFMethod;
                        iFMethod.SetConfigSettings(subDeviceSettings.CBMConfiguration);
                        string defaultMethodValues;
                        // The interface starts from the module's default method settings before
                        // Calculate loads any batch XML into it.
                        iFMethod.GetDefaultMethodSettings(out defaultMethodValues);
                        iFMethod.SetMethodSettings(defaultMethodValues);
                        _processIFMap.Add(subDeviceSettings.DeviceOrder, iFMethod);
                    }
                }
                else
                {
                    CheckNumberOfMobilePhase(ucCreator, deviceSettings);
                    IUCProcessIFMethod iFMethod = ucCreator.CreateProcessIF(deviceSettings.ModuleID) as IUCProcessIFMethod;
                    iFMethod.SetConfigSettings(deviceSettings.CBMConfiguration);
                    string defaultMethodValues;
                    iFMethod.GetDefaultMethodSettings(out defaultMethodValues);
                    iFMethod.SetMethodSettings(defaultMethodValues);
                    _processIFMap.Add(deviceSettings.DeviceOrder, iFMethod);
                }
            }
        }

        /// <summary>
        /// Records a device's solvent port count only when its configuration interface exposes
        /// Config resources with an OperationMode property. Otherwise no entry is added, and
        /// Calculate later ignores that device order.
        /// </summary>
        private void CheckNumberOfMobilePhase(UCCreator ucCreator, IDeviceSettings device)
        {
            var ucConfigMix = ucCreator.CreateConfigIF(device.ModuleID) as IUCConfigIFBase;
            if (ucConfigMix == null)
            {
                return;
            }

            ucConfigMix.SetConfigSettings(device.CBMConfiguration);
            var providerMix = ucConfigMix as IUCResourcesProvider;
            if (providerMix == null)
            {
                return;
            }

            IUCResources resourcesMix;
            providerMix.GetResourceInterface(UCResourceIdentifier.Config.ToStringExt(), out resourcesMix);

            var resourceDescriptionsMix = resourcesMix as IUCResourceDescriptions;
            if (resourceDescriptionsMix == null)
            {
                return;
            }

            IUCKeyValue keyValue;
            resourceDescriptionsMix.GetResourceProperty("OperationMode", out keyValue);
            if (keyValue == null)
            {
                return;
            }

            // Unrecognized module IDs become Unknown and fall to the default case, which records 0
            // ports; Calculate treats 0 the same as a missing entry.
            var moduleId = device.ModuleID.ToEnum(ModuleID.Unknown);
            switch (moduleId)
            {
                case ModuleID.ISO:
                    _numberOfMobilePhasePortMap.Add(device.DeviceOrder, 1);
                    break;
                case ModuleID.BGE:
                case ModuleID.BINPUMP:
                    _numberOfMobilePhasePortMap.Add(device.DeviceOrder, 2);
                    break;
                case ModuleID.TGE:
                    _numberOfMobilePhasePortMap.Add(device.DeviceOrder, 3);
                    break;
                case ModuleID.LPGE:
                    _numberOfMobilePhasePortMap.Add(device.DeviceOrder, 4);
                    break;
                default:
                    _numberOfMobilePhasePortMap.Add(device.DeviceOrder, 0);
                    break;


            }


        }
        /// <summary>
        /// For each solvent port of one device, sums flow times that port's percentage plus its
        /// purged amount over all batch entries, then logs each total with an after-end rate.
        /// Entries without run data, method info or XML are skipped. A device-count mismatch, a
        /// missing device order or missing SolventCalculator resources end the call with nothing
        /// logged.
        /// </summary>
        public void Calculate(IBatchEntryPreflightList batchEntryPreflightList, int deviceOrder, DriverLogger _logger)
        {
            if (batchEntryPreflightList.Count == 0)
            {
                return;
            }

            if (_numberOfMobilePhasePortMap.ContainsKey(deviceOrder) == false || _numberOfMobilePhasePortMap[deviceOrder] == 0)
            {
                return;
            }

            double[] consumedSolvent = new double[_numberOfMobilePhasePortMap[deviceOrder]];
            double flow = 0.0;
            double[] percent = new double[_numberOfMobilePhasePortMap[deviceOrder]];
            IUCProcessIFMethod method = _processIFMap[deviceOrder];
            foreach (IBatchEntryPreflight item in batchEntryPreflightList)
            {
                RunContextData data = item.RunContext.CustomData as RunContextData;
                if (data == null)
                {
                    continue;
                }

                SystemMethodInfo systemMethodInfo = data.SystemMethodInfo;
                if (systemMethodInfo == null)
                {
                    continue;
                }

                // Method info must cover exactly as many devices as were configured; otherwise the
                // whole calculation stops, even if earlier entries were already summed.
                if (systemMethodInfo.DeviceMethodInfos.Count != _processIFMap.Count)
                {
                    return;
                }

                if (systemMethodInfo.DeviceMethodInfos.ContainsKey(deviceOrder) == false)
                {
                    return;
                }

                string xml = systemMethodInfo.DeviceMethodInfos[deviceOrder].MethodXml;
                if (string.IsNullOrEmpty(xml))
                {
                    continue;
                }

                method.SetMethodSettings(xml);
                var provider = method as IUCResourcesProvider;
                IUCResources resourcesMix;
                IUCResources resourcesPurge;
                provider.GetResourceInterface(UCResourceIdentifier.Method.ToStringExt(), out resourcesMix);
                provider.GetResourceInterface(UCResourceIdentifier.SolventCalculator.ToStringExt(), out resourcesPurge);
                if (resourcesPurge == null)
                {
                    return;
                }

                IUCKeyValueDouble flowMix = GetKeyValue(resourcesMix, "Flow") as IUCKeyValueDouble;
                flow = flowMix.Value;
                // Port 0 takes whatever the other ports leave: with three ports at 30 and 20
                // percent, percent[0] becomes 50. Only percent[0] is reset per entry, so a port
                // whose key is missing keeps its value from the previous entry.
                percent[0] = 100.0;
                for (int i = 1; i < _numberOfMobilePhasePortMap[deviceOrder]; i++)
                {
                    var key = "Percent" + AlphaNumConverter.NumToAlpha(i + 1);
                    IUCKeyValueDouble percentMix = GetKeyValue(resourcesMix, key) as IUCKeyValueDouble;
                    if (percentMix != null)
                    {
                        percent[i] = percentMix.Value;
                        percent[0] -= percent[i];
                    }
                }

                for (int i = 0; i < _numberOfMobilePhasePortMap[deviceOrder]; i++)
                {
                    var key = "Solvent" + AlphaNumConverter.NumToAlpha(i + 1) + "_Amount";
                    IUCKeyValueDouble purgedVolume = GetKeyValue(resourcesPurge, key) as IUCKeyValueDouble;
                    if (purgedVolume != null)
                    {
                        // Example: a flow of 1.0 at 50 percent with a purged amount of 2.0 adds
                        // 0.5 + 2.0 = 2.5 to that port.
                        var requiredSolvent = flow * percent[i] / 100.0;
                        consumedSolvent[i] += requiredSolvent + purgedVolume.Value;
                    }
                }
            }
            // The after-end rates use the flow and percentages left from the last processed entry.
            // The factor 60 turns the flow into the per-hour figure in the message, so 1.0 at 50
            // percent gives 30.
            var name = new string[_numberOfMobilePhasePortMap[deviceOrder]];
            var flowAtend = new double[_numberOfMobilePhasePortMap[deviceOrder]];
            for (int i = 0; i < _numberOfMobilePhasePortMap[deviceOrder]; i++)
            {
                flowAtend[i] = percent[i] / 100.0 * flow * 60.0;
                name[i] = "%" + AlphaNumConverter.NumToAlpha(i + 1);
                // The {0:F0} format rounds to whole numbers, so a total under 0.5 is logged as 0.
                _logger.LogMessage(EAuditLevel.Debug, string.Format("Approximately {0:F0} ml {1} needed (+ {2:F0} ml/h after end)", consumedSolvent[i], name[i], flowAtend[i]));
            }
        }

        /// <summary>
        /// 引数に指定した制御インターフェイスからキー値を取得します。.
        /// </summary>
        /// <param name="resources">プロパティが格納されているinterface。</param>
        /// <param name="key">プロパティのキー値。</param>
        /// <returns>成功の場合は指定したプロパティを、失敗の場合はnullを返します。</returns>
        private static Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue GetKeyValue(IUCResources resources, string key)
        {
            // Starts at null; the percent and purge steps skip a port when the lookup leaves it
            // null.
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue resultProperty = null;

            resources.GetResourceProperty(key, out resultProperty);

            return resultProperty;
        }

        /// <summary>
        /// Solvent port count per device order, filled by CheckNumberOfMobilePhase; a device order
        /// that is absent here or mapped to 0 produces no estimate.
        /// </summary>
        private Dictionary<int, int> _numberOfMobilePhasePortMap = new Dictionary<int, int>();
    }
}
