/*
 * Decides once, at construction, whether a run context is a bare manual acquisition start for one
 * named device, and carries the run's MethodInfo alongside. The result stays fixed for the
 * object's lifetime, so later changes to the run context are not seen.
 */
using System.Linq;

using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.PDA.CustomConverters;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    internal class CustomDataPDA
    {
        private readonly bool _isManualRun;

        private readonly string _deviceName;

        public CustomDataPDA(string deviceName, IRunContext runContext)
        {
            _deviceName = deviceName;
            _isManualRun = ValidateForManualRun(runContext);
        }

        /// <summary>
        /// Returns true only for a manual, non-sample pre-execution check with no property
        /// assignment steps. At least one command step must target a device owned by _deviceName,
        /// and every such step must be AcqOn. Commands on devices without an owner, or owned by
        /// other devices, are ignored.
        /// </summary>
        private bool ValidateForManualRun(IRunContext runContext)
        {
            if (!runContext.IsManual)
            {
                return false;
            }

            if (runContext.IsSample)
            {
                return false;
            }

            if (!runContext.IsPreExecCheck)
            {
                return false;
            }

            var programStep = runContext.ProgramSteps.Cast<IProgramStep>();

            if (programStep.Any(step => step is IPropertyAssignmentStep))
            {
                return false;
            }

            var commands = programStep.Where(step => step is ICommandStep)
                                        .Cast<ICommandStep>()
                                        .Where(command => command.Command.Device.Owner != null)
                                        .Where(command => command.Command.Device.Owner.Name == _deviceName).ToList();
            if (commands == null || commands.Count == 0)
            {
                return false;
            }

            // A single other command for this device, such as AcqOff, makes the run count as not
            // manual.
            if (commands.Any(step => step.Command.Name != "AcqOn"))
            {
                return false;
            }

            return true;
        }

        public bool IsManualRun
        {
            get
            {
                return _isManualRun;
            }
        }

        public MethodInfo MethodInfo
        {
            get;
            set;
        }
    }
}
