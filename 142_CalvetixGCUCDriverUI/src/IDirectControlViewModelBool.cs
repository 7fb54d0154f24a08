/*
 * Bool view model; the UI factory gives it DefaultDirectUIBool.
 */
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCUCDriverUI
{
    public interface IDirectControlViewModelBool : IDirectControlViewModel
    {
        bool Value { get; set; }
    }
}
