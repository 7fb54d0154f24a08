/*
 * Translates between a Chromeleon instrument method being edited and the driver's flat list of
 * property values. CreateInternalValues rebuilds a cache of the steps that use the device's
 * editable symbols and reads their values. It then adds the current value of each editable
 * property that no step sets. UpdateProperties goes the other way: each incoming value updates the
 * cached step with a matching ID, or gets a new step placed in a stage chosen from its symbol and
 * time. UpdateProperties and RemoveNoUpdate work against the cache that CreateInternalValues last
 * filled.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.CMMethodEditor
{
    public class DDKPGMEditor
    {
        /// <summary>
        /// Stage IDs are built from plain integers. GetStage maps each newly created step to one of
        /// these positions.
        /// </summary>
        private const SeparationMethodStage StageInitial = (SeparationMethodStage)(-40000);

        private const SeparationMethodStage StageMinus = (SeparationMethodStage)(-30000);

        private const SeparationMethodStage StageInject = (SeparationMethodStage)0;

        private const SeparationMethodStage StageAcqOn = (SeparationMethodStage)10000;

        private const SeparationMethodStage StageBlock = (SeparationMethodStage)20000;

        private const SeparationMethodStage StageUnused = (SeparationMethodStage)40000;

        private IEditorComponent _editorComponent;

        private IEditMethod _edit;

        private ISymbol _deviceSymbol;

        private bool _isSelectedinjector = true;

        /// <summary>
        /// Set by the first NotifyModified and cleared by NotifyBeginEdit, so SetModified reaches
        /// the method only once per edit session.
        /// </summary>
        private bool _isDirty;

        private bool _methodXmlWasSetToScript;

        private StepsCache _stepsCache = new StepsCache();

        private readonly double DEFAULT_ACQ_TIME = 60.0;

        public DDKPGMEditor(IEditMethod edit, IEditorComponent editorComponent, ISymbol deviceSymbol)
        {
            _edit = edit;
            _editorComponent = editorComponent;
            _deviceSymbol = deviceSymbol;
        }

        public void NotifyBeginEdit()
        {
            _isDirty = false;
            _methodXmlWasSetToScript = false;
        }

        public void NotifyModified()
        {
            // Returns early when there is no method or it was already marked, so repeated changes
            // call SetModified at most once.
            if (_edit == null || _isDirty)
                return;
            _isDirty = true;
            _edit.SetModified();
        }

        public bool IsMethodXMLSetToScript()
        {
            return _methodXmlWasSetToScript;
        }

        public void NotifyMethodXMLWasSetToScript()
        {
            // The flag becomes true only if the method is not in Programming mode when this is
            // called.
            _methodXmlWasSetToScript = (_edit.Mode != EditMode.Programming);
        }

        /// <summary>
        /// Visits every stage, every time step and every symbol step, and skips stages with no time
        /// steps. Symbols are compared by reference, because == on interface types is not
        /// overloaded. Returns an empty list, not null, when no step uses the symbol.
        /// </summary>
        private List<ISymbolStep> GetSteps(ISymbol symbol)
        {
            List<ISymbolStep> symbolStepList = new List<ISymbolStep>();
            foreach (IStage stage in (IEnumerable<IStage>)_edit.Stages)
            {
                if (stage != null && stage.TimeSteps != null)
                {
                    foreach (ITimeStep timeStep in (IEnumerable<ITimeStep>)stage.TimeSteps)
                    {
                        foreach (ISymbolStep symbolStep in (IEnumerable<ISymbolStep>)timeStep.SymbolSteps)
                        {
                            if (symbolStep.Symbol == symbol)
                                symbolStepList.Add(symbolStep);
                        }
                    }
                }
            }
            return symbolStepList;
        }

        /// <summary>
        /// Clears and refills the cache from scratch. It makes one full pass over all steps for
        /// each editable symbol of the device.
        /// </summary>
        private void UpdateStepsCache()
        {
            SymbolFinder symbolFinder = new SymbolFinder();
            List<ISymbol> editableSymbolList = symbolFinder.CreateEditableSymbolList(_deviceSymbol);
            _stepsCache.Clear();
            foreach (ISymbol symbol in editableSymbolList)
            {
                List<ISymbolStep> steps = GetSteps(symbol);
                if (steps != null && steps.Count<ISymbolStep>() != 0)
                    _stepsCache.AddRange(steps);
            }
        }

        /// <summary>
        /// Rebuilds the editable symbol list on every call. UpdateProperties calls this once for
        /// each value that has no cached step.
        /// </summary>
        public bool IsInjectCommandDevice()
        {
            SymbolFinder symbolFinder = new SymbolFinder();
            List<ISymbol> editableSymbolList = symbolFinder.CreateEditableSymbolList(this._deviceSymbol);

            //Inject コマンドがあるかどうか
            return editableSymbolList.Exists(
                delegate(ISymbol one)
                {
                    return one.Name == "Inject";
                });
        }

        /// <summary>
        /// One ID factory and one updater are reused for the whole list instead of being created
        /// per value.
        /// </summary>
        public void UpdateProperties(List<IPropertyValueInternal> ddkValues, IMethodEditorConfig configuration)
        {
            PGMIDFactory cachedIDFactory = new PGMIDFactory();
            PGMStepUpdater cachedUpdater = new PGMStepUpdater();
            foreach (IPropertyValueInternal oneDDKValue in ddkValues)
            {
                ISymbolStep symbolStep = _stepsCache.Find(oneDDKValue);
                if (symbolStep == null)
                {
                    //IDを持つコマンドがないので、新しく作る必要がある。
                    //もし、Injectコマンドのないデバイスで、
                    //外部から Inject 系のオートメーションオブジェクトを実行された場合
                    //新たにステップが登録されて困るので、スキップする。
                    if (IsInjectCommandDevice() == false && oneDDKValue.ID.IsDDKInject())
                        continue;

                    // The new step is also added to the cache, so it is visible to later Find
                    // calls in this loop.
                    AddNotExisted(oneDDKValue, cachedIDFactory, cachedUpdater, configuration);
                }
                else
                {
                    //IDを持つコマンドがあるので値を更新する。
                    cachedUpdater.UpdateSymbolStep(symbolStep, oneDDKValue);
                }
            }
        }

        /// <summary>
        /// The order of checks decides ties. An initial time wins over every name, so an AcqOn at
        /// initial time goes to StageInitial. Name checks come before the sign of the time, so an
        /// Inject at -1 minute goes to StageInject. A step named Flow at -2 minutes goes to
        /// StageMinus, and at 3 minutes it goes to StageBlock.
        /// </summary>
        private SeparationMethodStage GetStage(ISymbol symbolOfStep, MethodTime time, IMethodEditorConfig configuration)
        {
            //時間が-0のものはInitialに表示される。
            if (time.IsInitial)
                return StageInitial;

            //AcqOn は、10000の位置に表示されるのが標準。
            if (symbolOfStep.Name == "AcqOn")
                return StageAcqOn;

            //AcqOff
            if (symbolOfStep.Name == "AcqOff")
            {
                // The parent symbol's name decides the stage. AcqOff goes to the block stage for
                // ordinary devices and to the unused stage for AUX or Monitor ones.
                if (!configuration.IsAUXorMonitor(symbolOfStep.Parent.Name))//AUX or Monitor
                    //20000の位置に表示させる
                    return StageBlock;
                else
                    //使われないので、40000の位置
                    return StageUnused;
            }

            //Injectは0の位置
            if (symbolOfStep.Name == "Inject")
                return StageInject;

            //マイナスは、マイナスの位置
            if (IsMinus(time))
                return StageMinus;

            //それ以外は、ブロック表示させる
            return StageBlock;
        }

        private static bool IsMinus(MethodTime time)
        {
            // A 1e-6 minute tolerance keeps tiny negative rounding noise, such as -0.0000001, out
            // of the minus stage, while -0.5 still counts as negative.
            return time.Minutes < -1e-6;
        }

        /// <summary>
        /// Steps run in a fixed order: resolve the symbol from the ID, derive the time, pick the
        /// stage, then find or create the stage and the time step before creating the step. Values
        /// that are not time steps get MethodTime.Initial, which GetStage always sends to
        /// StageInitial.
        /// </summary>
        private void AddNotExisted(IPropertyValueInternal oneDDKValue, PGMIDFactory factory, PGMStepUpdater updater, IMethodEditorConfig configuration)
        {
            //DDK IDで、鍵を検索する。
            ISymbol symbol = factory.Create(_edit.SymbolTable, oneDDKValue.ID);

            //鍵が取得できなければ、処理をスキップ
            if (symbol == null)
                return;

            //時間を取得
            MethodTime time = oneDDKValue.IsTimeStep ? MethodTime.FromMinutes(oneDDKValue.Time) : MethodTime.Initial;

            //時間、鍵からステージを計算する
            SeparationMethodStage stageID = GetStage(symbol, time, configuration);

            //ステージのIDから、ステージを逆引き（なければ作る）
            IStage stage = _edit.Stages.GetStage(stageID, true);

            //ステージと時間から、タイムステップを逆引き（なければ作る）
            ITimeStep timeStep = stage.TimeSteps.GetOrCreateTimeStep(time);

            //ステップを作成する
            ISymbolStep step = _edit.CreateStep(symbol, this._editorComponent);

            //stepのsymbolは、editableになっている。
            if (step == null)
                return;

            //ステップを、埋め込む。
            timeStep.SymbolSteps.Add(step);
            //キャッシュにも追加
            _stepsCache.Add(step);
            //値を更新する。
            updater.UpdateSymbolStep(step, oneDDKValue);
        }

        /// <summary>
        /// Passes the incoming values and configuration straight to the steps cache.
        /// </summary>
        public void RemoveNoUpdate(List<IPropertyValueInternal> ddkValues, IMethodEditorConfig configuration)
        {
            _stepsCache.RemoveNoUpdated(ddkValues, configuration);
        }


        /// <summary>
        /// Must run before UpdateProperties, because it is the only place where the cache is
        /// rebuilt from the method.
        /// </summary>
        public List<IPropertyValueInternal> CreateInternalValues()
        {
            //関連するステップの中からステップを集める
            UpdateStepsCache();

            //ドライバの値を作成する。
            List<IPropertyValueInternal> propertyValues = new List<IPropertyValueInternal>();
            //関連するステップが持つ値を集める
            List<IPropertyValueInternal> valuesInSteps = _stepsCache.CreateInternalValues();
            // Values read from existing steps come first in the result. Property defaults follow
            // them.
            propertyValues.AddRange(valuesInSteps);

            //full property のうち、まだ登録されていないものを集める
            SymbolFinder symbolFinder = new SymbolFinder();
            List<ISymbol> symbolList = symbolFinder.CreateEditableSymbolList(_deviceSymbol);

            PGMIDFactory cachedIDFactory = new PGMIDFactory();

            // Only property symbols are considered. Commands in the editable list produce no
            // default value.
            foreach (IProperty property in symbolList.OfType<IProperty>())
            {
                PropertyValueId id = cachedIDFactory.Create(property);

                //IDに一致する物がない場合は、追加
                if (!valuesInSteps.Exists(
                    delegate(IPropertyValueInternal one)
                    {
                        // Duplicates are checked only against the step values, not against
                        // defaults added earlier in this loop.
                        return one.ID.AreSame(id);
                    })
                    )
                {
                    //StringとDoubleで分ける
                    INumericProperty numericProperty = property as INumericProperty;
                    // A numeric property whose value is null is not numeric here. It falls to the
                    // string branch, and if that cast also fails, no value is produced for it.
                    if (numericProperty != null && numericProperty.Value != null)
                    {
                        //値が整数かどうかを、Intに逃げて判断し、処理を分けて値を作る
                        ITypeNumeric typeNumeric = numericProperty.DataType;
                        // A numeric property without a data type is treated as a double.
                        if (typeNumeric != null && typeNumeric.Digits == 0)
                        {
                            // Digits of 0 means an integer type, so 3.0 becomes 3. Convert.ToInt32
                            // rounds half to even, so 2.5 would become 2.
                            int intValue = Convert.ToInt32(numericProperty.Value.Value);
                            PropertyValueFilled<int> intPropertyValue = new PropertyValueFilled<int>(id, intValue);
                            propertyValues.Add(intPropertyValue);
                        }
                        else
                        {
                            PropertyValueFilled<double> doublePropertyValue = new PropertyValueFilled<double>(id, numericProperty.Value.Value);
                            propertyValues.Add(doublePropertyValue);
                        }
                    }
                    else
                    {
                        //数値でなければ文字列であるかどうか試してみる。
                        IStringProperty stringProperty = property as IStringProperty;
                        if (stringProperty != null)
                        {
                            // The string is taken as the property holds it, including a null
                            // value.
                            PropertyValueFilled<string> stringPropertyValue = new PropertyValueFilled<string>(id, stringProperty.Value);
                            propertyValues.Add(stringPropertyValue);
                        }
                    }
                }
            }
            return propertyValues;
        }
    }
}
