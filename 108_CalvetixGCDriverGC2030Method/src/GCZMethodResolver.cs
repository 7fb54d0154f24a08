/*
 * Rebuilds a stored method so that it fits the instrument's current configuration.
 * CreateConfigChangeResolved builds a fresh method from the current config and parses the method
 * XML into a second instance. UpdateAvailableModule then copies the parsed values onto the fresh
 * method. After that, the Resolve steps compare the config saved with the method against the
 * current config, module by module, and reset the affected values to their defaults where settings
 * differ. CreateResolved is a separate path: it copies a data struct and initializes the copy from
 * the value provider given to the constructor.
 */
using System.Linq;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    public class GCZMethodResolver : IGCZMethodResolver, IDataResolver
    {
        /// <summary>
        /// Read only by CreateResolved; when it is null, CreateResolved returns its input as is.
        /// </summary>
        private IValueProvider _initialValueProvider = null;

        private string _configDataID = string.Empty;

        /// <summary>
        /// A null value provider is accepted and makes CreateResolved a pass-through.
        /// </summary>
        public GCZMethodResolver(IValueProvider valueProvider, string configDataID)
        {
            _initialValueProvider = valueProvider;
            _configDataID = configDataID;
        }


        //Configがあり、ダウンロード時にMethodによって上書きされる想定のものをMethodから取得します
        private void UpdateAvailableModule(GCZMethodData methodData, GCZMethodData targetAllDefault)
        {
            //未インストールのDefaultMethodは無くても実害ないため判定対象にしない
            if (methodData.AOCsMethod.Overlap.IsAvailable() && targetAllDefault.AOCsMethod.Overlap.IsAvailable())
                targetAllDefault.AOCsMethod.Overlap.Update(methodData.AOCsMethod.Overlap.GetValue());

            //ポート数はそこそこ多いので早く終わらせるためにポートが存在しているものに存在しているポートのIDの値を上書きします
            foreach (AOCMethod oneAOC in methodData.AOCsMethod.OfType<AOCMethod>())
            {
                // Entries numbered None are skipped because they cannot be matched by number. Both
                // source and target must be available, so a module that is missing on either side
                // keeps its default.
                if (oneAOC.GetAOCNo() != AOCNo.None && oneAOC.IsAvailable())
                {
                    // Matching is by AOC number and the first match wins, so a second target with
                    // the same number is never updated.
                    AOCMethod target = targetAllDefault.AOCsMethod.OfType<AOCMethod>().FirstOrDefault(oneTarget => oneTarget.GetAOCNo() == oneAOC.GetAOCNo());
                    if (target != null && target.IsAvailable())
                        target.UpdateByOtherIDMethod(oneAOC);
                }
            }

            foreach (InjMethod oneInj in methodData.InjsMethod.OfType<InjMethod>())
            {
                if (oneInj.GetInjNo() != InjNo.None && oneInj.IsAvailable())
                {
                    InjMethod target = targetAllDefault.InjsMethod.OfType<InjMethod>().FirstOrDefault(oneTarget => oneTarget.GetInjNo() == oneInj.GetInjNo());
                    if (target != null && target.IsAvailable())
                        target.UpdateByOtherIDMethod(oneInj);
                }
            }

            //idをキーにして値を上書きします
            foreach (var oneDet in methodData.DetsMethod)
            {
                if (oneDet.IsAvailable())
                {
                    // Detectors, columns, heaters and APCs are matched by ID rather than by port
                    // number.
                    var target = targetAllDefault.DetsMethod.FirstOrDefault(oneTarget => oneTarget.GetID() == oneDet.GetID());
                    if (target != null && target.IsAvailable())
                        target.Update(oneDet.GetValue());
                }
            }
            foreach (var oneColumn in methodData.ColumnsMethod)
            {
                if (oneColumn.IsAvailable())
                {
                    var target = targetAllDefault.ColumnsMethod.FirstOrDefault(oneTarget => oneTarget.GetID() == oneColumn.GetID());
                    if (target != null && target.IsAvailable())
                        target.Update(oneColumn.GetValue());
                }
            }
            // The oven values are copied without any availability check, unlike the per-port
            // collections.
            targetAllDefault.OvenMethod.Update(methodData.OvenMethod.GetValue());
            foreach (AFTMethod oneAFT in methodData.AFTsMethod.OfType<AFTMethod>())
            {
                if (oneAFT.GetPortNo() != AFTNo.None && oneAFT.IsAvailable())
                {
                    AFTMethod target = targetAllDefault.AFTsMethod.OfType<AFTMethod>().FirstOrDefault(oneTarget => oneTarget.GetPortNo() == oneAFT.GetPortNo());
                    if (target != null && target.IsAvailable())
                        target.UpdateByOtherIDMethod(oneAFT);
                }
            }
            foreach (var oneHeaterData in methodData.HeatersMethod)
            {
                if (oneHeaterData.IsAvailable())
                {
                    var target = targetAllDefault.HeatersMethod.FirstOrDefault(oneTarget => oneTarget.GetID() == oneHeaterData.GetID());
                    if (target != null && target.IsAvailable())
                        target.Update(oneHeaterData.GetValue());
                }
            }
            foreach (APCMethod oneAPC in methodData.APCsMethod.OfType<APCMethod>())
            {
                if (oneAPC.IsAvailable())
                {
                    // The source side is filtered to APCMethod, but the target lookup searches
                    // every APC entry by ID.
                    var target = targetAllDefault.APCsMethod.FirstOrDefault(oneTarget => oneTarget.GetID() == oneAPC.GetID());
                    if (target != null && target.IsAvailable())
                        target.Update(oneAPC.GetValue());
                }
            }
            // The general values are copied unconditionally as well.
            targetAllDefault.GeneralMethod.Update(methodData.GeneralMethod.GetValue());
        }


        //一致していないものはデフォルトに戻します
        public GCZMethodData CreateConfigChangeResolved(string methodXML, GCZConfigData currentConfig)
        {
            //Configに存在していて、methodには存在していない場合はデフォルトの値で作られたものを使用︓IGCConfigModuleの実装で行う
            //Methodに存在していて、Configに存在していない場合は文字をNoInstallにするか無視︓IGCConfigModuleの実装で行う
            //Methodに存在していて、Configに存在しているが、機種の違いで存在していない場合はデフォルトに戻す
            //Methodに存在していて、Configに存在しているが、有無が違う場合はデフォルトに戻す

            //newしてないパターンだとそいつが汚染したDefaultを元にMethodとしてのデフォルトになってしまうので、newしてからデフォルトに値を流込む
            GCZMethodData returnData = new GCZMethodData(currentConfig);

            // The parsed method's ConfigData holds the configuration saved with the method. The
            // Resolve steps below compare it against currentConfig.
            GCZMethodData methodData = new GCZMethodData();
            methodData.UpdateByXML(methodXML);

            // The copy must run before the Resolve steps so that their resets to default win. In
            // the reverse order, the copy would put mismatched values back.
            UpdateAvailableModule(methodData, returnData);

            // Only modules in the current config are visited. The method's module is looked up by
            // matching ID.
            foreach (AutoSamplerModuleConfig currentAOCConfig in currentConfig.Modules.GCAutoSamplers.OfType<AutoSamplerModuleConfig>())
            {
                AutoSamplerModuleConfig methodAOCConfig = methodData.ConfigData.Modules.GCAutoSamplers.OfType<AutoSamplerModuleConfig>()
                    .FirstOrDefault(one => one.GetID() == currentAOCConfig.GetID());
                ResolveAOC(currentAOCConfig, methodAOCConfig, returnData);
            }

            foreach (InjModuleConfig currentInjConfig in currentConfig.Modules.GCInjs.OfType<InjModuleConfig>())
            {
                InjModuleConfig methodInjConfig = methodData.ConfigData.Modules.GCInjs.OfType<InjModuleConfig>()
                    .FirstOrDefault(one => one.GetID() == currentInjConfig.GetID());
                ResolveInj(currentInjConfig, methodInjConfig, returnData);
            }

            foreach (DetModuleConfig currentDetConfig in currentConfig.Modules.GCDets.OfType<DetModuleConfig>())
            {
                DetModuleConfig methodDetConfig = methodData.ConfigData.Modules.GCDets.OfType<DetModuleConfig>()
                    .FirstOrDefault(one => one.GetID() == currentDetConfig.GetID());
                ResolveDet(currentDetConfig, methodDetConfig, returnData);
            }

            foreach (AFTModuleConfig currentAFTConfig in currentConfig.Modules.GCAFTs.OfType<AFTModuleConfig>())
            {
                AFTModuleConfig methodAFTConfig = methodData.ConfigData.Modules.GCAFTs.OfType<AFTModuleConfig>()
                    .FirstOrDefault(one => one.GetID() == currentAFTConfig.GetID());
                ResolveAFT(currentAFTConfig, methodAFTConfig, returnData);
            }

            // Heaters and APCs are resolved from returnData.ConfigData, which was built from
            // currentConfig.
            ResolveHeater(methodData, returnData);

            ResolveAPC(methodData, returnData);

            return returnData;
        }

        private void SetToDefault(IIDData target)
        {
            // Resets the item to its own default value, whatever it currently holds.
            target.Update(target.GetDefault());
        }

        /// <summary>
        /// Returns true when availability differs, whatever the values are. For example, current
        /// available and method not available gives true. When both are available with values that
        /// AreSame treats as equal, it gives false.
        /// </summary>
        private bool NeedToSetDefault(IIDData current, IIDData method)
        {
            if (current.IsAvailable() != method.IsAvailable())
                return true;
            return !current.GetValue().AreSame(method.GetValue());
        }

        private void ResolveAOC(AutoSamplerModuleConfig currentAOCConfig, AutoSamplerModuleConfig methodAOCConfig, GCZMethodData targetMethodData)
        {
            //存在確認
            AOCMethod targetAOC = targetMethodData.AOCsMethod.OfType<AOCMethod>().FirstOrDefault(one => one.GetAOCNo() == currentAOCConfig.GetAOCNo());

            //存在しない場合は後処理不要
            if (targetAOC == null)
                return;

            // Only the injection volume depends on syringe capacity, so the other AOC settings
            // keep the copied values.
            if (NeedToSetDefault(currentAOCConfig.SyringeCapacity, methodAOCConfig.SyringeCapacity))
                SetToDefault(targetAOC.InjectionVolume);
        }

        private void ResolveInj(InjModuleConfig currentInjConfig, InjModuleConfig methodInjConfig, GCZMethodData targetMethodData)
        {
            //存在確認
            InjMethod targetInj = targetMethodData.InjsMethod.OfType<InjMethod>().FirstOrDefault(one => one.GetInjNo() == currentInjConfig.InjPortNo.GetEnumValue());

            //存在しない場合は後処理不要
            if (targetInj == null)
                return;

            // A unit type change resets the whole injector. The return then skips the heater check
            // because Temp is already at its default.
            if (NeedToSetDefault(currentInjConfig.UnitType, methodInjConfig.UnitType))
            {
                SetToDefault(targetInj);
                return;
            }

            if (NeedToSetDefault(currentInjConfig.Heater.UnitType, methodInjConfig.Heater.UnitType))
                SetToDefault(targetInj.Temp);
        }

        private void ResolveDet(DetModuleConfig currentDetConfig, DetModuleConfig methodDetConfig, GCZMethodData targetMethodData)
        {
            //存在確認
            DetMethod targetDet = targetMethodData.DetsMethod.OfType<DetMethod>().FirstOrDefault(one => one.GetPortNo() == currentDetConfig.Port.GetEnumValue());

            //存在しない場合は後処理不要
            if (targetDet == null)
                return;

            // A detector unit type change resets the whole detector, and the finer checks below
            // are skipped.
            if (NeedToSetDefault(currentDetConfig.UnitType, methodDetConfig.UnitType))
            {
                SetToDefault(targetDet);
                return;
            }

            // The following three checks are independent, so several resets can apply to one
            // detector. A filter change resets both the H2 and air flows.
            if (NeedToSetDefault(currentDetConfig.FPDFilter, methodDetConfig.FPDFilter))
            {
                SetToDefault(targetDet.H2Flow);
                SetToDefault(targetDet.AirFlow);
            }

            // A base period change resets only the acquisition sampling cycle.
            if (NeedToSetDefault(currentDetConfig.BasePeriod, methodDetConfig.BasePeriod))
                SetToDefault(targetDet.AcqInfo.SamplingCycle);

            if (NeedToSetDefault(currentDetConfig.Heater.UnitType, methodDetConfig.Heater.UnitType))
                SetToDefault(targetDet.Temp);
        }

        private void ResolveAFT(AFTModuleConfig currentAFTConfig, AFTModuleConfig methodAFTConfig, GCZMethodData targetMethodData)
        {
            //存在確認
            AFTMethod targetAFT = targetMethodData.AFTsMethod.OfType<AFTMethod>().FirstOrDefault(one => one.GetPortNo() == currentAFTConfig.AFTNo.GetEnumValue());

            //存在しない場合は後処理不要
            if (targetAFT == null)
                return;

            // For AFTs, only the unit type is compared, and a mismatch resets the whole AFT.
            if (!NeedToSetDefault(currentAFTConfig.UnitType, methodAFTConfig.UnitType))
                return;

            SetToDefault(targetAFT);
        }

        private void ResolveHeater(GCZMethodData methodData, GCZMethodData targetMethodData)
        {
            foreach (HeaterModuleConfig currentOne in targetMethodData.ConfigData.Modules.GCHeaters.OfType<HeaterModuleConfig>())
            {
                // A heater is compared only when it is available in the current config and a
                // matching port is also available in the method config. A heater with no match in
                // the method keeps its copied values.
                if (currentOne.IsAvailable())
                {
                    HeaterModuleConfig target = methodData.ConfigData.Modules.GCHeaters.OfType<HeaterModuleConfig>().FirstOrDefault(one => one.Port.GetEnumValue() == currentOne.Port.GetEnumValue());
                    if (target != null && target.IsAvailable() && NeedToSetDefault(currentOne.UnitType, target.UnitType))
                    {
                        // Each port resets one temperature field, and ports not listed here reset
                        // nothing. The satellite oven also resets the heater temperature program
                        // together with its temperature.
                        if (currentOne.Port.GetEnumValue() == HeaterPort.INJ1)
                            SetToDefault(targetMethodData.HeatersMethod.Inj1Temp);
                        if (currentOne.Port.GetEnumValue() == HeaterPort.INJ2)
                            SetToDefault(targetMethodData.HeatersMethod.Inj2Temp);
                        if (currentOne.Port.GetEnumValue() == HeaterPort.DET1)
                            SetToDefault(targetMethodData.HeatersMethod.Det1Temp);
                        if (currentOne.Port.GetEnumValue() == HeaterPort.DET2)
                            SetToDefault(targetMethodData.HeatersMethod.Det2Temp);
                        if (currentOne.Port.GetEnumValue() == HeaterPort.AUX3)
                            SetToDefault(targetMethodData.HeatersMethod.AUX3Temp);
                        if (currentOne.Port.GetEnumValue() == HeaterPort.AUX4)
                            SetToDefault(targetMethodData.HeatersMethod.AUX4Temp);
                        if (currentOne.Port.GetEnumValue() == HeaterPort.AUX5)
                            SetToDefault(targetMethodData.HeatersMethod.AUX5Temp);
                        if (currentOne.Port.GetEnumValue() == HeaterPort.SatelliteOven)
                        {
                            SetToDefault(targetMethodData.HeatersMethod.SATTemp);
                            SetToDefault(targetMethodData.HeatersMethod.HeaterTempProgram);
                        }
                    }
                }
            }
        }

        private void ResolveAPC(GCZMethodData methodData, GCZMethodData targetMethodData)
        {
            foreach (APCModuleConfig currentOne in targetMethodData.ConfigData.Modules.GCAPCs.OfType<APCModuleConfig>())
            {
                if (currentOne.IsAvailable())
                {
                    APCModuleConfig target = methodData.ConfigData.Modules.GCAPCs.OfType<APCModuleConfig>()
                        .FirstOrDefault(one => one.Port.GetEnumValue() == currentOne.Port.GetEnumValue());
                    if (target != null && target.IsAvailable())
                    {
                        // The APC list is rebuilt for each available config entry. The entry is
                        // then found by its flow port rather than by ID.
                        var apcs = targetMethodData.APCsMethod.OfType<APCMethod>().ToList();
                        var apc = apcs.FirstOrDefault(one => one.GetApcFlowPort() == currentOne.Port.GetEnumValue());
                        // Only the unit type is compared. A mismatch resets the whole APC entry.
                        if (apc != null && NeedToSetDefault(currentOne.UnitType, target.UnitType))
                            SetToDefault(apc);
                    }
                }
            }
        }


        public IIDDataStruct CreateResolved(IIDDataStruct srcData)
        {
            // CreateChanged with the struct's own value yields a new struct carrying the same
            // value. If the result is not an IIDDataStruct, resolvedData is null.
            IIDDataStruct resolvedData = srcData.CreateChanged(srcData.GetValue()) as IIDDataStruct;

            // In this case the original srcData object is returned, not a copy.
            if (_initialValueProvider == null || resolvedData == null)
                return srcData;


            // The provider is rebound with the new struct as its root, so initialization reads
            // against the copy.
            IValueProvider initialRootProvider = _initialValueProvider.CreateChanged(resolvedData);

            // Only structs that implement this interface are initialized. Others are returned as
            // plain copies.
            IIDDataInitializedByValueProvider initialData = resolvedData as IIDDataInitializedByValueProvider;

            if(initialData != null)
                initialData.InitializeBy(initialRootProvider);

            return resolvedData;
        }
    }
}
