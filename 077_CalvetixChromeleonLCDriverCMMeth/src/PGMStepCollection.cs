/*
 * Gives a query view over the steps of the method being edited. Nothing is cached: each query
 * rebuilds PGMStep wrappers from every stage, so results include steps added or removed since the
 * last call. AddStep leaves the choice of stage and time step to PGMStep.AddTo.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class PGMStepCollection  
    {
        private Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditMethod _method;
        private SymbolToIDConverter _idConverter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="idConverter"></param>
        /// <param name="method">編集するメソッドオブジェクト</param>
        public PGMStepCollection(SymbolToIDConverter idConverter,
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditMethod method)
        {
            this._method = method;
            this._idConverter = idConverter;
        }

        /// <summary>
        /// Steps are listed stage by stage, then time step by time step. Stages that are null or
        /// have no time steps are skipped.
        /// </summary>
        private List<PGMStep> GetSteps()
        {
            List<PGMStep> stepList = new List<PGMStep>();

            //
            //メソッドに存在するPGMのステップの方を
            //PGMStepに作り直す
            //
            foreach (Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IStage oneStage in this._method.Stages)
            {
                if (oneStage == null || oneStage.TimeSteps == null)
                {
                    continue;
                }

                foreach (Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ITimeStep oneStep in oneStage.TimeSteps)
                {
                    foreach (Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep symbolStep in oneStep.SymbolSteps)
                    {
                        stepList.Add(new PGMStep(oneStep.Time, symbolStep, this._idConverter));
                    }
                }
            }

            return stepList;
        }

        /// <summary>
        /// 引数にあるChannelシンボルのAcqOnを探す
        /// </summary>
        /// <param name="chSymbolName"></param>
        /// <returns></returns>
        public List<PGMStep> FindAllAcqOn(string chSymbolName)
        {
            return this.GetSteps().FindAll(one => one.IsAcqOn(chSymbolName));
        }

        /// <summary>
        /// 引数にあるChannelシンボルのAcqOffを探す
        /// </summary>
        /// <param name="chSymbolName"></param>
        /// <returns></returns>
        public List<PGMStep> FindAllAcqOff(string chSymbolName)
        {
            return this.GetSteps().FindAll(one => one.IsAcqOff(chSymbolName));
        }

        /// <summary>
        /// メソッドで設定されている、Acq終了時間を返す
        /// </summary>
        /// <returns></returns>
        public double GetAcqEndTime()
        {
            // Returns the PostRun stage's time in minutes. That stage must be available from this
            // one-argument GetStage call.
            return
                this._method.Stages.GetStage(
                Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.SeparationMethodStage.PostRun).Time.Minutes;
        }

        /// <summary>
        /// 引数のpropertyValueのステップを取出す
        /// </summary>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public List<PGMStep> GetSameSteps(Calvetix.ChromeleonLCDriver.DataConverter.IPropertyValueInternal propertyValue)
        {
            // Can return several matches for one value. MethodStore keeps the first and removes
            // the rest.
            return this.GetSteps().FindAll(one => one.IsThis(propertyValue));
        }

        internal void AddStep(PGMStep step)
        {

            // A null step is ignored, which covers PGMStepFactory.Create returning null for a null
            // symbol.
            if (step == null)
            {
                return;
            }

            step.AddTo(this._method);
        }

        /// <summary>
        /// ステップにWait Readyが存在しているか調べる
        /// </summary>
        /// <returns></returns>
        public bool HasWaitReady()
        {
            // Scans a fresh step list built from the current method.
            List<PGMStep> stepList = this.GetSteps();
            if (stepList.Exists(one => one.IsWaitReady()))
            {
                return true;
            }
            return false;
        }
    }
}
