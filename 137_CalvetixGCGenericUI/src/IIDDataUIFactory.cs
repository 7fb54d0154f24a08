/*
 * Builds a list of IIDDataUI objects from one view model.
 */
using System.Collections.Generic;

namespace Calvetix.GCGenericUI
{
    public interface IIDDataUIFactory
    {
        List<IIDDataUI> Create(IViewModel viewModel);
    }
}
