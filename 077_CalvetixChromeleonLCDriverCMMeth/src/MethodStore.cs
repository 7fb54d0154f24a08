/*
 * Writes a list of converted property values into a Chromeleon instrument method, then removes
 * steps it treats as stale. PerformStore walks the values, looks up existing steps with the same
 * ID and time, keeps the first match and removes the rest, creates a missing step through
 * PGMStepFactory, and updates it through the IValueUpdator. It records the DDK ID and time of each
 * successful update. StoreOnlyUpdating and StoreWithReplacing both run PerformStore first, then
 * scan every step of the method and delete by different rules. Wait steps, AcqOn/AcqOff steps of
 * monitored signals, and IsShutdown steps are protected from deletion.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class MethodStore
    {
        /// <summary>
        /// Names of symbols whose steps StoreWithReplacing never removes, even when the store did
        /// not write them; compared by exact string equality.
        /// </summary>
        private static readonly List<string> NotRemoveProperties
                   = new List<string>() { "IsShutdown" };

        private DeviceInformation _deviceInformation;
        private Calvetix.ChromeleonLCDriver.Infrastructure.DriverLogger _logger;
        /// <summary>
        /// Default updator, replaced only when the constructor receives a non-null one.
        /// </summary>
        private IValueUpdator _updator = new DefaultValueUpdator();
        /// <summary>
        /// Names of Scan and Chromatogram signals from the device settings, filled once by the
        /// constructor and read by IsMonitorAcqOnOff.
        /// </summary>
        private List<string> _monitorSignalNames = new List<string>();
        /// <summary>
        /// Default ignore list, replaced only when the constructor receives a non-null one.
        /// </summary>
        private IMethodStoreIgnoreList _ignoreList = new DefaultMethodStoreIgnoreList();

        public MethodStore(DeviceInformation deviceInformation,
            IValueUpdator updator, IMethodStoreIgnoreList ignoreList)
        {
            // With null device information, the constructor returns before any field is set.
            // _deviceInformation and _logger stay null, the updator and ignore-list arguments are
            // not applied, and no signal names are collected.
            if (deviceInformation == null)
            {
                return;
            }

            this._deviceInformation = deviceInformation;
            var symbolProperty = this._deviceInformation.CreateDeviceSymbolProperty();
            // The logger is tied to this store and tagged with the instrument name read from the
            // device symbol property.
            this._logger = new Infrastructure.DriverLogger(this,
                symbolProperty.GetInstrumentName());

            if (updator != null)
            {
                this._updator = updator;
            }

            if (ignoreList != null)
            {
                this._ignoreList = ignoreList;
            }

            // MS scan and UV/FL chromatogram signal names are collected; their AcqOn and AcqOff steps are kept and
            // not deleted as stale.
            this._deviceInformation.GetDeviecSettings().SignalSettingsList.FindAll(one =>
                one.Type == AbstructInstrument.SignalType.Scan ||
                one.Type == AbstructInstrument.SignalType.Chromatogram).ForEach(one =>
                {
                    this._monitorSignalNames.Add(one.Name);
                });

        }

        /// <summary>
        /// Maps a value to its step time. A value carrying a time of 2.5 becomes 2.5 minutes. A
        /// value without a time goes to the method's Initial time.
        /// </summary>
        private Dionex.Chromeleon.DDK.V2.Symbols.MethodTime GetMethodTime(ChromeleonLCDriver.DataConverter.IPropertyValueInternal oneValue)
        {
            double timeVal;
            if (oneValue.TryGetTime(out timeVal))
            {
                return Dionex.Chromeleon.DDK.V2.Symbols.MethodTime.FromMinutes(timeVal);
            }
            else
            {
                return Dionex.Chromeleon.DDK.V2.Symbols.MethodTime.Initial;
            }
        }

        /// <summary>
        /// ストア実行メソッド
        /// ただのストアで、特に後処理（すでに存在している
        /// PGMを削除する等）は行わない
        /// </summary>
        /// <param name="convertedValues">ストアする値</param>
        /// <param name="distMethod">ストア先のPGM</param>
        /// <param name="page">Chromeleonのメソッドエディタのページ</param>
        private List<KeyValuePair<string, Dionex.Chromeleon.DDK.V2.Symbols.MethodTime>>
            PerformStore(
            List<ChromeleonLCDriver.DataConverter.IPropertyValueInternal> convertedValues,
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditMethod distMethod,
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IPage page, bool isInWizard)
        {
            // Holds one (DDK ID, time) pair for each value whose step was reported as stored. The
            // public store methods compare the method's steps against this list.
            List<KeyValuePair<string, Dionex.Chromeleon.DDK.V2.Symbols.MethodTime>> addedElements
                = new List<KeyValuePair<string, Dionex.Chromeleon.DDK.V2.Symbols.MethodTime>>();

            SymbolToIDConverter converter = this._deviceInformation.CreateConverter();
            // The collection reads the method again on every query, so steps created in earlier
            // iterations are seen by later GetSameSteps calls.
            PGMStepCollection pgmSteps = new PGMStepCollection(converter, distMethod);

            List<PGMStep> newAdded = new List<PGMStep>();

            InternalValueCollection valueCollection =
                new InternalValueCollection(convertedValues, this._ignoreList, this._deviceInformation, isInWizard);
            valueCollection.IsInjectExsisted();

            PGMStepFactory factory
                = new PGMStepFactory(page.Component, distMethod, converter);

            foreach (var oneValue in valueCollection)
            {
                //Stepの作成対象はディバイスシンボルのみ
                Dionex.Chromeleon.DDK.V2.Symbols.Client.ISymbol symbol = converter.CreateSymbol(oneValue.ID);
                // A value whose ID does not resolve to a device symbol gets no step and is not
                // recorded.
                if (symbol == null)
                {
                    continue;
                }

                //Stepを作成する
                //Create実行中で、エラーとなった値は、
                //デフォルト値に戻すことはできない（Chromeleon側の制限）
                Dionex.Chromeleon.DDK.V2.Symbols.MethodTime methodTime = this.GetMethodTime(oneValue);

                //書き込み対象のプロパティー名を取出し、
                //それぞれのプロパティーが
                //Chromeleonのメソッドに存在しているか確認する
                string key;
                string parent;
                string other;
                DataConverter.PropertyIDCreator.CreatePropertyName(oneValue.ID,
                    out key, out parent, out other);

                // A step matches when its DDK ID equals the value's ID and its time agrees, as
                // PGMStep.IsThis decides.
                List<PGMStep> sameSteps = pgmSteps.GetSameSteps(oneValue);

                PGMStep oldSameStep = sameSteps.FirstOrDefault();
                // When duplicates exist, the first match is kept and all others are removed from
                // the method. For example, three matches leave one step.
                if (2 <= sameSteps.Count())
                {
                    sameSteps.Remove(oldSameStep);
                    sameSteps.ForEach(one =>
                    {
                        one.SetDeleted();
                    });
                }

                bool isExsisted = (oldSameStep != null);
                PGMStep pgmStep = oldSameStep;


                // With no match, a new step is created at the value's time, placed in the method
                // at once and remembered in newAdded. It stays in the method even if the following
                // update fails.
                if (oldSameStep == null)
                {
                    pgmStep = factory.Create(symbol, methodTime);
                    pgmSteps.AddStep(pgmStep);
                    newAdded.Add(pgmStep);
                }

                // The updater's result decides whether this value counts as stored. Only stored
                // values are recorded, so only they shield their ID and time from the later
                // deletion pass.
                if ((isExsisted && (pgmStep is Dionex.Chromeleon.DDK.V2.Symbols.Client.ICommand)) ||
                    pgmStep.Update(oneValue, this._updator))
                {
                    // The ID is built with the Initial flag of the step time, so an initial-time
                    // step and a timed step of the same symbol can produce different IDs.
                    string ddkID = converter.CreatePropertyValueID(symbol, methodTime.IsInitial);
                    addedElements.Add(new KeyValuePair<string, Dionex.Chromeleon.DDK.V2.Symbols.MethodTime>(ddkID, methodTime));
                    // Steps removed as duplicates drop out of the newly-added list.
                    newAdded.RemoveAll(one => one.IsDeleted());
                }
            }
            return addedElements;
        }

        /// <summary>
        /// True only for an AcqOn or AcqOff step whose parent symbol is named after one of the Scan
        /// or Chromatogram signals collected in the constructor. A step without a parent is not
        /// treated as monitored.
        /// </summary>
        private bool IsMonitorAcqOnOff(Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep stepSymbol)
        {
            if (stepSymbol.Symbol.Name != "AcqOn" && stepSymbol.Symbol.Name != "AcqOff")
            {
                return false;
            }

            Dionex.Chromeleon.DDK.V2.Symbols.Client.ISymbol nsOwner = stepSymbol.Symbol.Parent;
            if (nsOwner == null)
            {
                return false;
            }

            return this._monitorSignalNames.Exists(one => one == nsOwner.Name);
        }


        /// <summary>
        /// 値を更新するストア
        /// 値のあるところにはストア値を入れる処理を行う
        /// </summary>
        /// <param name="convertedValues"></param>
        /// <param name="distMethod"></param>
        /// <param name="page"></param>
        public void StoreOnlyUpdating(
            List<ChromeleonLCDriver.DataConverter.IPropertyValueInternal> convertedValues,
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditMethod distMethod,
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IPage page, bool isInWizard)
        {
            // The store runs first, so the stage scan below also sees steps it just created. Its
            // result lists the (ID, time) pairs written.
            List<KeyValuePair<string, Dionex.Chromeleon.DDK.V2.Symbols.MethodTime>> addedElements
                = this.PerformStore(convertedValues, distMethod, page, isInWizard);

            SymbolToIDConverter converter = this._deviceInformation.CreateConverter();
            List<KeyValuePair<Dionex.Chromeleon.DDK.V2.Symbols.MethodTime, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep>> allIDs
                        = new List<KeyValuePair<Dionex.Chromeleon.DDK.V2.Symbols.MethodTime, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep>>();

            //
            //ストア前のメソッドのプロパティー名のIDをすべて取得する
            //
            foreach (Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IStage oneStage in distMethod.Stages)
            {
                if (oneStage == null || oneStage.TimeSteps == null)
                {
                    continue;
                }

                foreach (Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ITimeStep oneStep in oneStage.TimeSteps)
                {
                    foreach (Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep symbolStep in oneStep.SymbolSteps)
                    {
                        allIDs.Add(new KeyValuePair<Dionex.Chromeleon.DDK.V2.Symbols.MethodTime, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep>
                            (oneStep.Time, symbolStep));
                    }
                }
            }

            //
            //ストア前のPGMのIDリストから新規追加、削除されるプロパティを処理する
            //updateの値が分からないため、すべて再追加する
            //それ以外はそのままにする
            //
            List<KeyValuePair<Dionex.Chromeleon.DDK.V2.Symbols.MethodTime, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep>> deleteTargets
                        = new List<KeyValuePair<Dionex.Chromeleon.DDK.V2.Symbols.MethodTime, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep>>();
            allIDs.ForEach(one =>
                {
                    // Entries without a step are skipped.
                    if (one.Value == null)
                    {
                        return;
                    }
                    Dionex.Chromeleon.DDK.V2.Symbols.MethodTime methodTime = one.Key;
                    string ddkID = converter.CreatePropertyValueID(one.Value.Symbol, methodTime.IsInitial);
                    // A step whose symbol gives no DDK ID is never a deletion candidate.
                    bool isAdded = !(string.IsNullOrEmpty(ddkID));

                    // A step becomes a candidate only when the store wrote the same ID at a
                    // different time, and it is not Wait. For example, if a non-monitored
                    // channel's AcqOn was stored at 0.0 min, an older AcqOn with that ID at 5.0
                    // min is removed. Candidates of any other symbol name are left in place.
                    if (isAdded &&
                        addedElements.Exists(
                        new Predicate<KeyValuePair<string, Dionex.Chromeleon.DDK.V2.Symbols.MethodTime>>(
                       added =>
                       {
                           return ((added.Key == ddkID) && (added.Value != methodTime));
                       })) &&
                       one.Value.Symbol.Name != "Wait")
                    {
                        //AcqOn, AcqOffはすでに非表示にしているので、ここで却下する
                        if (one.Value.Symbol.Name == "AcqOn" || one.Value.Symbol.Name == "AcqOff")
                        {
                            if (false == this.IsMonitorAcqOnOff(one.Value))
                            {
                                deleteTargets.Add(one);
                            }
                        }
                    }
                });

            // Removal waits until the scan has finished, so the method is not changed while its
            // steps are still being collected.
            deleteTargets.ForEach(one =>
                {
                    one.Value.Remove();
                });
        }


        /// <summary>
        /// 値を更新するストア
        /// すでにあるPGMは削除して、ストア値だけのPGMを作成する
        /// </summary>
        /// <param name="convertedValues"></param>
        /// <param name="distMethod"></param>
        /// <param name="page"></param>
        public void StoreWithReplacing(
            List<ChromeleonLCDriver.DataConverter.IPropertyValueInternal> convertedValues,
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditMethod distMethod,
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IPage page, bool isInWizard)
        {
            // Unlike StoreOnlyUpdating, every identifiable step that the store did not write at
            // the same ID and time is removed, unless it is protected.
            List<KeyValuePair<string, Dionex.Chromeleon.DDK.V2.Symbols.MethodTime>> addedElements
                = this.PerformStore(convertedValues, distMethod, page, isInWizard);

            SymbolToIDConverter converter = this._deviceInformation.CreateConverter();
            List<KeyValuePair<Dionex.Chromeleon.DDK.V2.Symbols.MethodTime, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep>> allIDs
                        = new List<KeyValuePair<Dionex.Chromeleon.DDK.V2.Symbols.MethodTime, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep>>();

            //
            //ストア前のメソッドのプロパティー名のIDをすべて取得する
            //
            foreach (Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IStage oneStage in distMethod.Stages)
            {
                if (oneStage == null || oneStage.TimeSteps == null)
                {
                    continue;
                }

                foreach (Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ITimeStep oneStep in oneStage.TimeSteps)
                {
                    foreach (Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep symbolStep in oneStep.SymbolSteps)
                    {
                        allIDs.Add(new KeyValuePair<Dionex.Chromeleon.DDK.V2.Symbols.MethodTime, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep>
                            (oneStep.Time, symbolStep));
                    }
                }
            }

            //
            //ストア前のPGMのIDリストから新規追加、削除されるプロパティを処理する
            //updateの値が分からないため、すべて再追加する
            //それ以外はそのままにする
            //
            List<KeyValuePair<Dionex.Chromeleon.DDK.V2.Symbols.MethodTime, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep>> deleteTargets
                        = new List<KeyValuePair<Dionex.Chromeleon.DDK.V2.Symbols.MethodTime, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep>>();
            allIDs.ForEach(one =>
            {
                if (one.Value == null)
                {
                    return;
                }
                Dionex.Chromeleon.DDK.V2.Symbols.MethodTime methodTime = one.Key;
                string ddkID = converter.CreatePropertyValueID(one.Value.Symbol, methodTime.IsInitial);
                bool isAdded = !(string.IsNullOrEmpty(ddkID));

                // Deletion needs all of these: a valid ID, no stored pair with the same ID and
                // time, not a Wait step, not a monitored AcqOn/AcqOff, and not in
                // NotRemoveProperties. For example, an existing timed Flow step at 3.0 min is
                // removed when the store wrote no Flow step at 3.0 min.
                if (isAdded &&
                    false == addedElements.Exists(
                    new Predicate<KeyValuePair<string, Dionex.Chromeleon.DDK.V2.Symbols.MethodTime>>(
                    added =>
                    {
                        return ((added.Key == ddkID) && (added.Value == methodTime));
                    })) &&
                    one.Value.Symbol.Name != "Wait" &&
                    false == IsMonitorAcqOnOff(one.Value) &&
                    (IsNotRemoveProperties(one.Value) == false))
                {
                    deleteTargets.Add(one);
                }
            });

            // Removal happens after the scan, for the same reason as in StoreOnlyUpdating.
            deleteTargets.ForEach(one =>
            {
                one.Value.Remove();
            });
        }

        /// <summary>
        /// Exact, case-sensitive match of the step's symbol name against NotRemoveProperties.
        /// </summary>
        private bool IsNotRemoveProperties(Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep symbolStep)
        {
            return (MethodStore.NotRemoveProperties.Exists(m => (m == symbolStep.Symbol.Name)));
        }
    }
}
