/*
 * Adds to IIDDataUIFactory a method that turns direct-control view models into UI commands.
 */
using System.Collections.Generic;
using Calvetix.GCGenericUI;

namespace Calvetix.GCUCDriverUI
{
    public interface IIDDataCommandUIFactory : IIDDataUIFactory
    {
        List<IUICommand> Create(List<IDirectControlViewModel> commandViewModel);
    }
}
