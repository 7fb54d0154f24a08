/*
 * Carries out a set-value command by calling delegates supplied at construction. It optionally
 * switches the instrument into direct mode, performs the set with the argument as a Single, then
 * optionally switches back. A missing perform delegate yields a not-configured result. Any
 * exception from the delegates yields an error-occurred result, and otherwise the result is
 * success.
 */
using Calvetix.GCGenericData;
using Calvetix.GCUCDriverDomain;
using System;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    class ValueSetPerformer : IGenericCommandPerformer<DoubleValue>
    {
        private string _id;
        /// <summary>
        /// Only this delegate is required. Either mode-switch delegate may be null and is then
        /// skipped.
        /// </summary>
        private Action<Single> _performAction;
        private Action _setDirectAction;
        private Action _setUndirectAction;


        public ValueSetPerformer(string id, Action<Single> performAction, Action setDirectAction, Action setUndirectAction)
        {
            _id = id;
            _performAction = performAction;
            _setDirectAction = setDirectAction;
            _setUndirectAction = setUndirectAction;
        }



        public ICommandResult Perform(CommandInfo commandInfo, DoubleValue argument)
        {
            var errFac = new GCZErrorResultFactory();
            if (_performAction == null) return errFac.CreateNotConfiguredResult(_id, commandInfo);
            try
            {
                // If the switch into direct mode throws, neither the perform nor the undirect
                // delegate runs, and the outer catch returns an error.
                if (_setDirectAction != null) _setDirectAction();
                try
                {
                    // The double argument is narrowed to Single, so the delegate receives the
                    // nearest float value, for example 0.1 arrives as about 0.100000001.
                    _performAction((Single)argument.GetValue());
                }
                finally
                {
                    // Also run when the perform action throws, so the instrument leaves direct
                    // mode.
                    if (_setUndirectAction != null) _setUndirectAction();
                }
            }
            catch
            {
                return errFac.CreateErrorOccured(_id, commandInfo);
            }
            return new DefaultCommandResult(_id, commandInfo, true);
        }
    }
}
