/*
 * Turns a command list into direct-control view models, given the XML sender they use.
 */
using System.Collections.Generic;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCUCDriverUI
{
    public interface IViewModelFactoryCommand
    {
        List<IDirectControlViewModel> Create(List<ICommand> commandCollection, IDirectControlXMLSender sender);
    }
}
