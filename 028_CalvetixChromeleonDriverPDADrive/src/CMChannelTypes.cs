using Dionex.Chromeleon.Symbols;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.ChromeleonDriver.AbstructInstrument;

// Channel and monitoring contracts of the PDA CMDriver namespace (018) that only this driver uses.
namespace Calvetix.ChromeleonDriver.CMDriver
{
    /// <summary>
    /// A data channel: its name, signal, acquisition commands and trace count.
    /// </summary>
    public interface ICMChannel
    {
        string Name { get; }

        IDevice AsIDevice();

        ICMCommand AcquisitionOnCommand { get; }

        ICMCommand AcquisitionOffCommand { get; }

        int TraceNum { get; }

        SignalType SignalType { get; }

        AcquisitionInfo AcquisitionInfo { get; }

        /// <summary>
        /// Shows whether the channel can still take data; NoMoreData marks the end of acquisition.
        /// </summary>
        bool CanUpdateData { get; }

        void SetAcquisitionInfo(AcquisitionInfo acquisitionInfo);

        void NoMoreData();
    }

    /// <summary>
    /// A PDA channel also carries its wavelength range and bunch width properties.
    /// </summary>
    public interface ICMPDAChannel : ICMChannel
    {
        ICMProperty MinWavelengthProperty { get; }

        ICMProperty MaxWavelengthProperty { get; }

        ICMProperty BunchWidthProperty { get; }
    }

    public interface ICMChromTrace
    {
        void UpdateData(double[] time, double[] chromData, IUCChromTraceDataInfo traceDataInfo);

        void UpdateDummyData();
    }

    public interface ICMSpectrumTrace
    {
        void UpdateData(IUCUVSpectra[] uvSpectraArray, IUCUVSpectrumTraceDataInfo traceDataInfo);

        void UpdateDummyData();
    }

    /// <summary>
    /// A monitored property that reads its current value from its source.
    /// </summary>
    public interface ICMMonitoringPropery
    {
        void Update();
    }

    /// <summary>
    /// A property that takes an explicit new value.
    /// </summary>
    public interface ICMMProperyUpdateWithValue<T>
    {
        void Update(T newValue);
    }
}
