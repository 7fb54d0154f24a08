/*
 * Estimates how much of each of four mobile-phase solvents a batch needs and writes the estimates
 * to the driver log. SetConfiguration builds one process interface per configured module, keyed by
 * device order, and must run before Calculate. For the given device, Calculate loads each batch
 * entry's method XML into that module's shared process interface. It then reads flow, percentages
 * and per-solvent amounts from the interface's resources and accumulates the amounts over all
 * entries. A mismatch between an entry's methods and the configured modules ends the calculation
 * without any log message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;


namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    internal class SolventCalculator : ISolventCalculator
    {
        /// <summary>
        /// Rebuilt from scratch by each SetConfiguration call. Calculate reuses one interface from
        /// this map for every entry of a batch.
        /// </summary>
        Dictionary<int, UniversalControl.ProcessInterfaces.IUCProcessIFMethod> _processIFMap;
        private static readonly int NumberOfMobilePhasePort = 4;

        public void SetConfiguration(IConfiguration configuration)
        {
            _processIFMap = new Dictionary<int, UniversalControl.ProcessInterfaces.IUCProcessIFMethod>();
            UCCreator creator = new UCCreator(configuration.PackageKey);

            foreach (IDeviceSettings one in configuration.DeviceSettingsList)
            {
                // For combined devices, only the sub-modules are registered, each under its own
                // DeviceOrder. The combined entry itself gets no interface.
                if (one is IDeviceSettingsCombined)
                {
                    foreach (IDeviceSettings sub in (one as IDeviceSettingsCombined).GetSubDeviceSettings())
                    {
                        UniversalControl.ProcessInterfaces.IUCProcessIFMethod process = creator.CreateProcessIF(sub.ModuleID) as UniversalControl.ProcessInterfaces.IUCProcessIFMethod;
                        process.SetConfigSettings(sub.CBMConfiguration);
                        string methodSettings;
                        process.GetDefaultMethodSettings(out methodSettings);
                        // Default method settings are loaded so that each interface holds a
                        // complete method before any batch method XML arrives.
                        process.SetMethodSettings(methodSettings);

                        // Dictionary.Add throws if two modules share a DeviceOrder.
                        _processIFMap.Add(sub.DeviceOrder, process);
                    }
                    continue;
                }

                UniversalControl.ProcessInterfaces.IUCProcessIFMethod tmpProcess = creator.CreateProcessIF(one.ModuleID) as UniversalControl.ProcessInterfaces.IUCProcessIFMethod;
                tmpProcess.SetConfigSettings(one.CBMConfiguration);
                string tmpMethodSettings;
                tmpProcess.GetDefaultMethodSettings(out tmpMethodSettings);
                tmpProcess.SetMethodSettings(tmpMethodSettings);

                _processIFMap.Add(one.DeviceOrder, tmpProcess);
            }
        }

        public void Calculate(Dionex.Chromeleon.Symbols.IBatchEntryPreflightList batchEntryPreflightList, int deviceOrder, DriverLogger _logger)
        {
            if (batchEntryPreflightList.Count == 0)
            {
                return;
            }

            double[] requiredAmount = new double[NumberOfMobilePhasePort];
            double totalFlow = 0;
            double[] percents = new double[NumberOfMobilePhasePort];

            // Throws KeyNotFoundException if deviceOrder was not part of the configuration.
            UniversalControl.ProcessInterfaces.IUCProcessIFMethod process = _processIFMap[deviceOrder];

            // calcurate required amount of each solvents per entries
            foreach (Dionex.Chromeleon.Symbols.IBatchEntryPreflight one in batchEntryPreflightList)
            {
                RunContextData tmpRunContext = one.RunContext.CustomData as RunContextData;

                // Entries without run context data or system method info are skipped.
                if (tmpRunContext == null) continue;

                SystemMethodInfo info = tmpRunContext.SystemMethodInfo;

                if (info == null) continue;

                // Stops the whole calculation, with no log output, if an entry's method does not
                // cover exactly the configured modules.
                if (info.DeviceMethodInfos.Count != _processIFMap.Count)
                {
                    // partial config?
                    return;
                }
                if (!info.DeviceMethodInfos.ContainsKey(deviceOrder))
                {
                    // partial config?
                    return;
                }


                string methodXml = info.DeviceMethodInfos[deviceOrder].MethodXml;

                if (string.IsNullOrEmpty(methodXml))
                {
                    continue;
                }

                // set parameter to solvent calc class
                process.SetMethodSettings(methodXml);

                UniversalControl.ResourceInterfaces.IUCResourcesProvider provider = process as UniversalControl.ResourceInterfaces.IUCResourcesProvider;

                UniversalControl.ResourceInterfaces.IUCResources config;
                UniversalControl.ResourceInterfaces.IUCResources method;
                provider.GetResourceInterface(DataHelper.UCImplementation.UCResourceIdentifierExt.ToStringExt(DataHelper.UCImplementation.UCResourceIdentifier.Method), out config);
                provider.GetResourceInterface(DataHelper.UCImplementation.UCResourceIdentifierExt.ToStringExt(DataHelper.UCImplementation.UCResourceIdentifier.SolventCalculator), out method);

                if (method == null)
                {
                    return;
                }

                // Flow and percentages come from the method resource, while the per-solvent
                // amounts come from the solvent calculator resource.
                totalFlow = (GetKeyValue(config, "Flow") as UniversalControl.KeyValueInterfaces.IUCKeyValueDouble).Value;

                // Port A gets whatever the other ports leave: 100 minus each Percent value found.
                // For example, 30 and 10 with the third value missing leaves percents[0] = 60.
                percents[0] = 100;

                for (int i = 1; i < NumberOfMobilePhasePort; i++)
                {
                    // Keys use NumToAlpha of 2 to 4, one for each port after the first.
                    string key = string.Format("Percent{0}", InstrumentDomain.AlphaNumConverter.NumToAlpha(i + 1));

                    UniversalControl.KeyValueInterfaces.IUCKeyValueDouble percent =
                        GetKeyValue(config, key) as UniversalControl.KeyValueInterfaces.IUCKeyValueDouble;

                    if (percent == null)
                    {
                        continue;
                    }

                    percents[i] = percent.Value;

                    percents[0] = percents[0] - percents[i];
                }

                for (int i = 0; i < NumberOfMobilePhasePort; i++)
                {
                    string key = string.Format("Solvent{0}_Amount", InstrumentDomain.AlphaNumConverter.NumToAlpha(i + 1));

                    UniversalControl.KeyValueInterfaces.IUCKeyValueDouble amount =
                        GetKeyValue(method, key) as UniversalControl.KeyValueInterfaces.IUCKeyValueDouble;

                    if (amount == null)
                    {
                        continue;
                    }

                    // With Flow 1.0 and 60 percent, runAmount is 0.6. It is added to that port's
                    // amount from the solvent calculator resource, and the totals accumulate over
                    // all entries.
                    double runAmount = (totalFlow * percents[i] / 100);

                    requiredAmount[i] += runAmount + amount.Value;
                }
            }

            // get comment
            string[] mpsPercents = new string[NumberOfMobilePhasePort];
            double[] vol = new double[NumberOfMobilePhasePort];

            for (int i = 0; i < NumberOfMobilePhasePort; i++)
            {
                // The after-end rate uses the flow and percentages of the last entry processed,
                // times 60. For example, 60 percent at flow 1.0 gives 36.
                vol[i] = (percents[i] / 100) * totalFlow * 60;

                mpsPercents[i] = string.Format("%{0}", InstrumentDomain.AlphaNumConverter.NumToAlpha(i + 1));
                // Logs one message per port, with values rounded to whole numbers by the F0
                // format.
                _logger.LogMessage(EAuditLevel.Message, string.Format("Approximately {0:F0} ml {1} needed (+ {2:F0} ml/h after end)",
                                       requiredAmount[i], mpsPercents[i], vol[i]));
            }
        }

        private static UniversalControl.KeyValueInterfaces.IUCKeyValue GetKeyValue(UniversalControl.ResourceInterfaces.IUCResources resources, string key)
        {
            UniversalControl.KeyValueInterfaces.IUCKeyValue result;
            // The result code is ignored; callers look only at the out value.
            resources.GetResourceProperty(key, out result);
            return result;
        }

        
    }
}
