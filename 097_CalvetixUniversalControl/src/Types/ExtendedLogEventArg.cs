/*
 * Carries one extended log entry: a message and its English version, a category, the action
 * requested in response, an optional sequence line and details for a recoverable error.
 */
using System;


namespace Calvetix.UniversalControl.Types
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ExtendedLogEventArg : System.EventArgs
    {
        public String Message { get; set; }
        public String MessageEN { get; set; }
        public LogCategory Category { get; set; }
        /// <summary>
        /// This refers to the nested Action enum, which hides System.Action inside this class.
        /// </summary>
        public Action Reaction { get; set; }
        public int SequenceLine { get; set; }
        /// <summary>
        /// Marks whether SequenceLine holds a value.
        /// </summary>
        public bool SequenceLineSpecified { get; set; }
        public RecoverableErrorInformation RecoverableErrorInformation { get; set; }

        public enum LogCategory
        {
            Error,
            Warning,
            Information,
            InteractionInformation,
        }

        public enum Action
        {
            None,
            AbortRun,
            AbortSequence,
            PauseSequenceExecution,
            StopSequenceExecution
        }
    }
}
