/*
 * Wraps one instrument method symbol step together with its method time, so that the step can be
 * matched to a property value, placed in the method, updated or removed. IsThis compares the ID
 * built by the SymbolToIDConverter and the time of the value. AddTo classifies the step as Inject,
 * Wait Ready, AcqOn or other, and puts it in the matching stage's time step or in the method's own
 * time step. Update hands the value to an IValueUpdator.
 */
using System;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    /// <summary>
    /// Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStepのラッパークラス
    /// </summary>
    public class PGMStep
    {
        private Dionex.Chromeleon.DDK.V2.Symbols.MethodTime _methodTime;
        private Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep _step;
        /// <summary>
        /// Builds the property value ID of the step's symbol, which IsThis compares with the
        /// value's ID.
        /// </summary>
        private SymbolToIDConverter _idConverter;
        /// <summary>
        /// Tolerance, in minutes, for treating two method times as equal.
        /// </summary>
        private const double TIME_DELTA = 1E-10;

        public PGMStep(Dionex.Chromeleon.DDK.V2.Symbols.MethodTime methodTime, Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep step, SymbolToIDConverter idConverter)
        {
            this._methodTime = methodTime;
            this._step = step;
            this._idConverter = idConverter;
        }

        /// <summary>
        /// スタート時間か判断する
        /// </summary>
        /// <returns></returns>
        public bool IsInitial()
        {
            return this._methodTime.IsInitial;
        }

        /// <summary>
        /// 指定のプロパティー名と同じステップか判断する
        /// </summary>
        /// <param name="oneValue"></param>
        /// <returns></returns>
        public bool IsThis(Calvetix.ChromeleonGCDriver.DataConverter.IPropertyValueInternal oneValue)
        {
            string id = oneValue.ID;
            double dStartTime;
            bool isTime = oneValue.TryGetTime( out dStartTime );




            // A value without a time matches only an initial step. Otherwise the step's minutes
            // must lie within TIME_DELTA of the value's time: 2.5 against 2.5 matches, but 2.5
            // against 2.5001 does not.
            return (
                this._idConverter.CreatePropertyValueID(_step.Symbol, this.IsInitial()) ==
                id)
                &&
                ((this.IsInitial() && !isTime) ||
                Math.Abs(this._methodTime.Minutes - dStartTime) < TIME_DELTA);
        }

        /// <summary>
        /// Matches AcqOn on the named channel by symbol and parent names alone, whatever the step
        /// type. The parameterless overload also requires a command step.
        /// </summary>
        public bool IsAcqOn(string chSymbolName)
        {

            return this._step.Symbol.Name == "AcqOn" && this._step.Symbol.Parent.Name == chSymbolName;
        }

        public bool IsAcqOn()
        {
            return ((_step is Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ICommandStep))
                && this._step.Symbol.Name == "AcqOn";
        }

        public bool IsAcqOff(string chSymbolName)
        {

            return this._step.Symbol.Name == "AcqOff" && this._step.Symbol.Parent.Name == chSymbolName;
        }

        public void SetDeleted()
        {
            // Removes the wrapped step from its method; IsDeleted then reads the step's Removed
            // flag.
            this._step.Remove();
        }

        private Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ITimeStep GetTimeStep(Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditMethod method)
        {
            // The order of checks decides the place: Inject first, then Wait Ready, then AcqOn,
            // each into its own stage. Any other step goes to the method's time step at this
            // step's time.
            if (this.IsInject())
            {
                return method.Stages.GetStage(Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.SeparationMethodStage.Inject, true).TimeSteps.GetOrCreateTimeStep(this._methodTime);
            }
            else if (this.IsWaitReady())
            {
                return method.Stages.GetStage(Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.SeparationMethodStage.InjectPreparation, true).TimeSteps.GetOrCreateTimeStep(this._methodTime);
            }
            else if (this.IsAcqOn())
            {
                return method.Stages.GetStage(Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.SeparationMethodStage.StartRun, true).TimeSteps.GetOrCreateTimeStep(this._methodTime);
            }
            else
            {
                return method.GetOrCreateTimeStep(this._methodTime);
            }
        }

        /// <summary>
        /// Chromeleonオブジェクトに追加する
        /// </summary>
        /// <param name="method"></param>
        public void AddTo(Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditMethod method)
        {
            // The time step is found or created at this step's method time before the step is
            // added to it.
            this.GetTimeStep(method).SymbolSteps.Add(this._step);
        }

        public bool IsInject()
        {
            return ((_step is Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ICommandStep) && (this._step.Symbol.Name == "Inject"));

        }

        /// <summary>
        /// ステップがWait Readyチェック
        /// </summary>
        /// <returns></returns>
        public bool IsWaitReady()
        {
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ICommandStep cStep = this._step as Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ICommandStep;
            if (cStep == null)
            {
                return false;
            }

            // Only the first parameter is read, so a Wait command step needs at least one
            // parameter. Non-command steps never count as Wait Ready.
            return ((this._step.Symbol.Name == "Wait") && (cStep.Parameters[0].BindingValue == "Ready"));
        }

        /// <summary>
        /// 値を更新する
        /// </summary>
        /// <param name="oneValue"></param>
        /// <param name="updator"></param>
        /// <returns></returns>
        public bool Update(Calvetix.ChromeleonGCDriver.DataConverter.IPropertyValueInternal oneValue, IValueUpdator updator)
        {
            // Writing the value is left to the updator, and its result is returned unchanged.
            return updator.UpdateSymbolStep( _step, oneValue );
        }

        /// <summary>
        /// 指定のステップが削除されているか
        /// </summary>
        /// <returns></returns>
        public bool IsDeleted()
        {
            return this._step.Removed;
        }

    }
}
