/*
 * Writes a set of converted property values into an editable instrument method and then prunes the
 * steps already there. Both public entry points first run PerformStore, which filters the values
 * through the ignore list, finds or creates one step per value, applies the value through the
 * updator and returns the ID and time of each step it updated. The callers then scan every time
 * step of every stage and remove steps by comparing them with those pairs. The device information,
 * updator, ignore list and monitor signal names set in the constructor are shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public class MethodStore
    {
        private static readonly List<string> NotRemoveProperties = new List<string>() { "IsShutdown" };              // システム起動時のメソッドのみにしか現れない IM上の一時ファイルを作るプロパティ。　保存対象とするとメソッドの再起動の際にプロパティが削除される。

        /// <summary>
        /// 該当デバイスが管理する設定情報
        /// </summary>
        private DeviceInformation _deviceInformation;

        /// <summary>
        /// ログ出力
        /// </summary>
        private DriverLogger _logger;

        /// <summary>
        /// 値更新クラス
        /// </summary>
        private IValueUpdator _updator = new DefaultValueUpdator();

        /// <summary>
        /// Resultで設定したMonitor信号
        /// </summary>
        private List<string> _monitorSignalNames = new List<string>();

        /// <summary>
        /// 除けリストしたものを除く
        /// </summary>
        IMethodStoreIgnoreList _ignoreList = new DefaultMethodStoreIgnoreList();

        /// <summary>
        /// メソッド保存クラス
        /// </summary>
        /// <param name="deviceInformation">該当デバイスが管理する設定情報</param>
        /// <param name="updator">メソッド項目値とドライバ値のUpdate作業用</param>
        /// <param name="ignoreList">保存除けプロパティ</param>
        public MethodStore(DeviceInformation deviceInformation, IValueUpdator updator, IMethodStoreIgnoreList ignoreList)
        {
            if (deviceInformation == null) return;

            // メンバにセット
            _deviceInformation = deviceInformation;
            DeviceSymbolProperty property = _deviceInformation.CreateDeviceSymbolProperty();
            _logger = new DriverLogger(this, property.GetInstrumentName());

            // A null updator or ignore list keeps the defaults from the field initialisers, so
            // callers may pass null for either.
            if (updator != null)
            {
                _updator = updator;
            }

            if (ignoreList != null)
            {
                _ignoreList = ignoreList;
            }

            // 信号のSignalIDを保持する。
            IDeviceSettings deviceSetting = _deviceInformation.GetDeviecSettings();
            // Only chromatogram (FID, TCD) and Aux signals count as monitor signals, so their AcqOn and AcqOff
            // steps are kept.
            List<ISignalSettings> signalSettings = deviceSetting.SignalSettingsList.FindAll(one => one.Type == SignalType.Chromatogram || one.Type == SignalType.Aux);
            // Only signal names are kept; IsMonitorAcqOnOff later compares them with the name of
            // the parent symbol of an AcqOn or AcqOff step.
            signalSettings.ForEach(one => { _monitorSignalNames.Add(one.Name); });
        }

        /// <summary>
        /// プロパティの時刻を取得する
        /// </summary>
        private MethodTime GetMethodTime(IPropertyValueInternal oneValue)
        {
            double time;
            // A value with no time is an initial setting; otherwise the time is read as minutes,
            // so a time of 2.5 gives a 2.5-minute step.
            bool failed = ! oneValue.TryGetTime(out time);

            // Initialの場合
            if (failed)
            {
                return MethodTime.Initial;
            }

            return MethodTime.FromMinutes(time);
        }

        /// <summary>
        /// 保存処理のうちの共通部分。変更する値を取得し、変更できないプロパティを列挙する。
        /// </summary>
        private List<KeyValuePair<string, MethodTime>> PerformStore(List<IPropertyValueInternal> convertedValues, IEditMethod distMethod, IPage page, bool isInWizard)
        {
            // Collects one ID and time pair for each value that actually changed a step. The IDs
            // come from the converter in the same form that the removal scans build for existing
            // steps, which is what lets those scans match them.
            List<KeyValuePair<string, MethodTime>> updateValueIDTimePairs = new List<KeyValuePair<string, MethodTime>>();

            var converter = _deviceInformation.CreateConverter();
            PGMStepCollection pgmSteps = new PGMStepCollection(converter, distMethod);
            List<PGMStep> newSteps = new List<PGMStep>();
            InternalValueCollection updateValues = new InternalValueCollection(convertedValues, _ignoreList, _deviceInformation, isInWizard);

            bool isInjectExsited = updateValues.IsInjectExsisted();
            var factory = new PGMStepFactory(page.Component, distMethod, converter);

            foreach (IPropertyValueInternal oneProperty in updateValues)
            {
                // A null symbol means the ID does not belong to this device or cannot be resolved,
                // and the value is skipped.
                var symbol = converter.CreateSymbol(oneProperty.ID);

                if (symbol != null)
                {
                    MethodTime methodTime = GetMethodTime(oneProperty);
                    string commandName;
                    string signalID;
                    string deviceOrder;
                    PropertyIDCreator.CreatePropertyName(oneProperty.ID, out deviceOrder, out signalID, out commandName);
                    List<PGMStep> sameSteps = pgmSteps.GetSameSteps(oneProperty);
                    PGMStep pgmStep = sameSteps.FirstOrDefault();
                    // When the method already holds several steps for the same property, the first
                    // is kept and updated and the rest are marked deleted, so three matching steps
                    // leave one.
                    if (sameSteps.Count() > 1)
                    {
                        sameSteps.Remove(pgmStep);
                        sameSteps.ForEach(one => one.SetDeleted());
                    }

                    bool isNew = (pgmStep == null);
                    // A property with no existing step gets a new one at its method time, added to
                    // the collection before the value is applied.
                    if (pgmStep == null)
                    {
                        pgmStep = factory.Create(symbol, methodTime);
                        pgmSteps.AddStep(pgmStep);
                        newSteps.Add(pgmStep);
                    }

                    // Precedence makes this (!isNew && step is ICommand) || Update(...). An
                    // existing command step therefore counts as updated without calling Update,
                    // while a new command step or any property step counts only if Update returns
                    // true.
                    bool isUpdate = !isNew && pgmStep is ICommand || pgmStep.Update(oneProperty, _updator);
                    if (isUpdate)
                    {
                        // The ID is rebuilt from the symbol, with the initial flag taken from the
                        // step time, so it has the same form as the IDs made for existing steps
                        // during removal.
                        string id = converter.CreatePropertyValueID(symbol, methodTime.IsInitial);
                        updateValueIDTimePairs.Add(new KeyValuePair<string, MethodTime>(id, methodTime));
                        newSteps.RemoveAll(one => one.IsDeleted());
                    }
                }
            }

            return updateValueIDTimePairs;
        }

        #region Remove

        /// <summary>
        /// モニタ信号のAcqOn/Off判定
        /// </summary>
        private bool IsMonitorAcqOnOff(ISymbolStep stepSymbol)
        {
            // AcqOn / OffからSignalのSymbolを尾行している処理に変更した. 2013/02/07
            if (stepSymbol.Symbol.Name != "AcqOn" && stepSymbol.Symbol.Name != "AcqOff") { return false; }
            // The AcqOn or AcqOff command sits under its signal symbol, so the parent name is
            // compared with the monitor signal names; a step without a parent is not a monitor
            // step.
            ISymbol ownerSymbol = stepSymbol.Symbol.Parent;
            if (ownerSymbol == null) return false;
            return _monitorSignalNames.Exists(one => one == ownerSymbol.Name);
        }

        /// <summary>
        /// 与えられたパラメータを使って、DDKのMethodPageに設定を行う。保存ボタン押下時使用。
        /// 更新されるコマンドとプロパティだけ書き換える。
        /// </summary>
        public void StoreOnlyUpdating(List<IPropertyValueInternal> convertedValues, IEditMethod distMethod, IPage page, bool isInWizard)
        {
            // Values are written first, so the scan below also sees the steps that PerformStore
            // just created or updated.
            List<KeyValuePair<string, MethodTime>> updateValueIDTimePairs = PerformStore(convertedValues, distMethod, page, isInWizard);

            var converter = _deviceInformation.CreateConverter();

            // 現在のメソッドに設定されていることがあり得る項目をリストにする。
            List<KeyValuePair<MethodTime, ISymbolStep>> allMethodTimeSymbolStepPars = new List<KeyValuePair<MethodTime, ISymbolStep>>();
            // Null stages and stages without time steps are skipped, and each symbol step is
            // paired with the time of its time step, so the same symbol at two times appears as
            // two entries.
            foreach (IStage oneStage in distMethod.Stages)
            {
                if (oneStage == null) continue;
                if (oneStage.TimeSteps == null) continue;
                foreach (ITimeStep oneTime in oneStage.TimeSteps)
                {
                    foreach (ISymbolStep oneSymbolStep in oneTime.SymbolSteps)
                    {
                        allMethodTimeSymbolStepPars.Add(new KeyValuePair<MethodTime, ISymbolStep>(oneTime.Time, oneSymbolStep));
                    }
                }
            }

            // Remove
            {
                List<KeyValuePair<MethodTime, ISymbolStep>> toRemoveDdkPropertyPars = new List<KeyValuePair<MethodTime, ISymbolStep>>();
                foreach (KeyValuePair<MethodTime, ISymbolStep> oneMethodTimePare in allMethodTimeSymbolStepPars)
                {
                    if (oneMethodTimePare.Value != null)
                    {
                        MethodTime timePar = oneMethodTimePare.Key;
                        bool isInitial = timePar.IsInitial;

                        // DDKの値を取得する。
                        ISymbol symbol = oneMethodTimePare.Value.Symbol;
                        // An empty ID means the step belongs to another device or cannot be
                        // mapped, and such steps are never removed.
                        string ddkID = converter.CreatePropertyValueID(symbol, isInitial);

                        // 更新したプロパティと同じIDで時刻が異なるAcqOn/AcqOff(モニタ信号以外)を削除する。
                        if (!string.IsNullOrEmpty(ddkID) && updateValueIDTimePairs.Exists(one => one.Key == ddkID && one.Value != timePar)
                            && oneMethodTimePare.Value.Symbol.Name != "Wait")
                        {
                            // Of the steps whose ID was updated at another time, only AcqOn and
                            // AcqOff of non-monitor signals are removed; every other property
                            // keeps its steps at other times. For example, moving a non-monitor
                            // signal's AcqOn from 1 to 3 minutes removes the 1-minute step.
                            if (oneMethodTimePare.Value.Symbol.Name == "AcqOn" || oneMethodTimePare.Value.Symbol.Name == "AcqOff")
                            {
                                if (!IsMonitorAcqOnOff(oneMethodTimePare.Value))
                                {
                                    toRemoveDdkPropertyPars.Add(oneMethodTimePare);
                                }
                            }
                        }
                    }
                }

                // Removal waits until the scan is finished, so every decision is made against the
                // method as it stood before any step was removed.
                foreach (KeyValuePair<MethodTime, ISymbolStep> onePair in toRemoveDdkPropertyPars)
                {
                    onePair.Value.Remove();
                }
            }
        }

        /// <summary>
        /// 与えられたパラメータを使って、DDKのMethodPageに設定を行う。保存ボタン押下時使用。<br />
        /// 更新する項目以外を削除する(Waitは除く)。現在の設定をもとにして更新する場合は、<see cref= "StoreOnlyUpdating" /> を使うこと。
        /// </summary>
        public void StoreWithReplacing(List<IPropertyValueInternal> convertedValues, IEditMethod distMethod, IPage page, bool isInWizard)
        {
            // After the values are written, each step of this device is removed unless its ID and
            // time match a pair that was just updated.
            List<KeyValuePair<string, MethodTime>> updateValueIDTimePairs = PerformStore(convertedValues, distMethod, page, isInWizard);

            var converter = _deviceInformation.CreateConverter();

            // 現在のメソッドに設定されていることがあり得る項目をリストにする。
            List<KeyValuePair<MethodTime, ISymbolStep>> allMethodTimeSymbolStepPars = new List<KeyValuePair<MethodTime, ISymbolStep>>();
            foreach (IStage oneStage in distMethod.Stages)
            {
                if (oneStage == null) continue;
                if (oneStage.TimeSteps == null) continue;
                foreach (ITimeStep oneTime in oneStage.TimeSteps)
                {
                    foreach (ISymbolStep oneSymbolStep in oneTime.SymbolSteps)
                    {
                        allMethodTimeSymbolStepPars.Add(new KeyValuePair<MethodTime, ISymbolStep>(oneTime.Time, oneSymbolStep));
                    }
                }
            }

            // Remove
            {
                List<KeyValuePair<MethodTime, ISymbolStep>> toRemoveDdkPropertyPars = new List<KeyValuePair<MethodTime, ISymbolStep>>();
                foreach (KeyValuePair<MethodTime, ISymbolStep> oneMethodTimePare in allMethodTimeSymbolStepPars)
                {
                    if (oneMethodTimePare.Value != null)
                    {
                        MethodTime timePar = oneMethodTimePare.Key;
                        bool isInitial = timePar.IsInitial;

                        // DDKの値を取得する。
                        ISymbol symbol = oneMethodTimePare.Value.Symbol;
                        string ddkID = converter.CreatePropertyValueID(symbol, isInitial);
                        // A step survives if its ID is empty, it matches an updated pair at the
                        // same time, it is a Wait, it is AcqOn or AcqOff of a monitor signal, or
                        // its symbol is named in NotRemoveProperties. For example, a property
                        // updated only at the initial time loses every timed step for it.
                        if (!string.IsNullOrEmpty(ddkID) && !updateValueIDTimePairs.Exists(one => one.Key == ddkID && one.Value == timePar)
                            && oneMethodTimePare.Value.Symbol.Name != "Wait" && !IsMonitorAcqOnOff(oneMethodTimePare.Value) && !IsNotRemoveProperties(oneMethodTimePare.Value))
                        {
                            toRemoveDdkPropertyPars.Add(oneMethodTimePare);
                        }
                    }
                }

                foreach (KeyValuePair<MethodTime, ISymbolStep> onePair in toRemoveDdkPropertyPars)
                {
                    onePair.Value.Remove();
                }
            }
        }

        #endregion Remove

        private bool IsNotRemoveProperties(ISymbolStep symbolStep)
        {
            // Matches on the symbol name alone, so a listed name is kept at any time and under any
            // parent.
            return NotRemoveProperties.Exists(context => context == symbolStep.Symbol.Name);

        }
    }
}
