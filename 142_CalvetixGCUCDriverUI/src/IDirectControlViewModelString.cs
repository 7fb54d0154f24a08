/*
 * View model whose value is a string.
 */
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCUCDriverUI
{
    public interface IDirectControlViewModelString : IDirectControlViewModel
    {
        string Value { get; set; }
    }
}
