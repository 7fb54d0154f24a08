/*
 * Wraps an edited method and answers queries about its program steps. Each query rebuilds the list
 * by flattening every stage's time steps into PGMStep objects, one per symbol step, and then
 * filters that list. Results therefore reflect the method's current contents at the time of the
 * call. AddStep writes a single step back into the same method through the step itself.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public class PGMStepCollection
    {
        private IEditMethod _method;
        private SymbolToIDConverter _idConverter;

        public PGMStepCollection(SymbolToIDConverter idConverter, IEditMethod method)
        {
            _method = method;
            _idConverter = idConverter;
        }

        /// <summary>
        /// Stages that are null or have null TimeSteps are skipped. The order follows stages, then
        /// time steps, then symbol steps, and each PGMStep takes its time step's Time.
        /// </summary>
        private List<PGMStep> GetSteps()
        {
            List<PGMStep> steps = new List<PGMStep>();
            foreach (IStage stage in _method.Stages)
            {
                if (stage != null && stage.TimeSteps != null)
                {
                    foreach (ITimeStep oneTimeStep in stage.TimeSteps)
                    {
                        foreach (ISymbolStep oneSymbolStep in oneTimeStep.SymbolSteps)
                        {
                            steps.Add(new PGMStep(oneTimeStep.Time, oneSymbolStep, _idConverter));
                        }
                    }
                }
            }
            return steps;
        }

        /// <summary>
        /// 特定チャンネルのON情報を取得
        /// </summary>
        /// <param name="chSymbolName"></param>
        /// <returns></returns>
        public List<PGMStep> FindAllAcqOn(string chSymbolName)
        {
            List<PGMStep> steps = GetSteps();
            List<PGMStep> turnONSteps = steps.FindAll(delegate(PGMStep one)
            {
                return one.IsAcqOn(chSymbolName);
            });
            return turnONSteps;
        }

        /// <summary>
        /// 特定チャンネルのOFF情報を取得
        /// </summary>
        /// <param name="chSymbolName"></param>
        /// <returns></returns>
        public List<PGMStep> FindAllAcqOff(string chSymbolName)
        {
            List<PGMStep> steps = GetSteps();
            List<PGMStep> turnONSteps = steps.FindAll(delegate(PGMStep one)
            {
                return one.IsAcqOff(chSymbolName);
            });
            return turnONSteps;
        }

        public double GetAcqEndTime()
        {
            // Reads the time of the ACQEND stage in minutes; the stage is not checked for null
            // before its Time is read.
            IStage stage = _method.Stages.GetStage(SeparationMethodStage.ACQEND);
            return stage.Time.Minutes;
        }

        public List<PGMStep> GetSameSteps(IPropertyValueInternal propertyValue)
        {
            List<PGMStep> steps = GetSteps();
            return steps.FindAll(delegate(PGMStep one)
            {
                return one.IsThis(propertyValue);
            });
        }

        internal void AddStep(PGMStep step)
        {
            // A null step is ignored and the method is left unchanged.
            if (step == null)
            {
                return;
            }
            step.AddTo(_method);
        }

        public bool HasWaitReady()
        {
            List<PGMStep> steps = GetSteps();
            // True as soon as any step reports IsWaitReady; an empty method gives false.
            return steps.Exists(delegate(PGMStep one)
            {
                return one.IsWaitReady();
            });
        }
    }
}
