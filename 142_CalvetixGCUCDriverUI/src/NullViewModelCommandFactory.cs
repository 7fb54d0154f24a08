/*
 * Ignores its commands and sender and returns a new empty list on every call. Callers can
 * therefore take a "no view models" factory and still iterate the result without a null check.
 */
using System.Collections.Generic;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCGenericUI;

namespace Calvetix.GCUCDriverUI
{
    public class NullViewModelCommandFactory : IViewModelFactoryCommand
    {
        #region IViewModelFactoryCommand Members

        public List<IDirectControlViewModel> Create(List<ICommand> commandCollection, IDirectControlXMLSender sender)
        {
            return new List<IDirectControlViewModel>();
        }

        #endregion
    }
}
