/*
 * Wraps an Action as a no-argument command. A null action yields a not-configured result, any
 * exception from the action becomes an error-occurred result, and otherwise a successful result
 * tagged with the id is returned.
 */
using System;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    internal class NoArgCommandPerformer : INoArgCommandPerformer
    {
        private string _id = string.Empty;
        private Action _performAction;

        public NoArgCommandPerformer(string id, Action performAction)
        {
            _id = id;
            _performAction = performAction;
        }

        #region INoArgCommandPerformer メンバ

        public ICommandResult Perform(CommandInfo commandInfo)
        {
            GCZErrorResultFactory errorFactory = new GCZErrorResultFactory();
            if (_performAction == null)
            {
                return errorFactory.CreateNotConfiguredResult(_id, commandInfo);
            }
            try
            {
                _performAction();
            }
            catch
            {
                // The exception itself is dropped; the caller sees only the generic error result.
                return errorFactory.CreateErrorOccured(_id, commandInfo);
            }
            return new DefaultCommandResult(_id, commandInfo, true);
        }

        #endregion
    }
}
