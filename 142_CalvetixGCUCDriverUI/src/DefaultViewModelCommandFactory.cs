/*
 * Maps each command to a direct-control view model whose type is chosen by the command's
 * interfaces. Every view model gets the same XML sender, so all of them send their XML through
 * that one object.
 */
using System.Collections.Generic;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCGenericUI;

namespace Calvetix.GCUCDriverUI
{
    public class DefaultViewModelCommandFactory : IViewModelFactoryCommand
    {
        #region IViewModelFactoryCommand Members

        public List<IDirectControlViewModel> Create(List<ICommand> commandCollection, IDirectControlXMLSender sender)
        {
            List<IDirectControlViewModel> ret = new List<IDirectControlViewModel>();
            IDirectControlViewModel viewModel;

            // CreateViewModel always returns an object, so the result keeps the input order with
            // one view model per command.
            foreach (ICommand command in commandCollection)
            {
                viewModel = CreateViewModel(command, sender);
                if (viewModel != null)
                {
                    ret.Add(viewModel);
                }
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// Checks run in a fixed order: bool, then double, then the anytime case. A command
        /// implementing more than one interface gets the first match.
        /// </summary>
        private IDirectControlViewModel CreateViewModel(ICommand command, IDirectControlXMLSender sender)
        {
            ICommandBool commandBool = command as ICommandBool;
            if (commandBool != null)
            {
                return new DirectControlViewModelBool(commandBool, sender);
            }

            ICommandDouble commandDouble = command as ICommandDouble;
            if (commandDouble != null)
            {
                return new DirectControlViewModelDouble(commandDouble, sender);
            }

            // A command without privileges that may run at any time stays usable whatever the
            // screen's state.
            ICommandNoPrivileges commandNoPrivileges = command as ICommandNoPrivileges;
            // Both interfaces are required; a no-privileges command that is not ICommandAnytime
            // becomes a plain DirectControlViewModel.
            if (commandNoPrivileges != null && command is ICommandAnytime)
            {
                return new DirectControlViewModelAnytime(commandNoPrivileges, sender);
            }

            return new DirectControlViewModel(command, sender);
        }
    }
}
