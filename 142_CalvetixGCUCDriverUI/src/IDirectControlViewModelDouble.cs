/*
 * Numeric view model with display precision and unit, validated per property through
 * IDataErrorInfo.
 */
using System.ComponentModel;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCUCDriverUI
{
    public interface IDirectControlViewModelDouble : IDirectControlViewModel, IDataErrorInfo
    {
        double Value { get; set; }
        int DecimalPlaces { get; }
        string Unit { get; }
    }
}
