using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Model of an device trace channel.
    /// </summary>
    public interface ICMChannel
    {
        /// <summary>
        /// Name of the channel
        /// </summary>
        string Name { get; }

        /// <summary>
        /// signal id is for the ChromatographyStudio :common symbol name
        /// </summary>
        string SignalID { get; }

        /// <summary>
        /// Cast into a IDevice object.
        /// </summary>
        /// <returns>IDevice</returns>
        IDevice AsIDevice();

        /// <summary>
        /// The command_ action for acquisition on
        /// </summary>
        ICMCommand AcquisitionOnCommand { get; }

        /// <summary>
        /// The command that stops acquisition on this channel; the counterpart of
        /// AcquisitionOnCommand.
        /// </summary>
        ICMCommand AcquisitionOffCommand { get; }

        /// <summary>
        /// Index of the trace this channel feeds.
        /// </summary>
        int TraceNum { get;}

        /// <summary>
        /// Kind of signal the channel carries, as a Chromeleon symbol type.
        /// </summary>
        SignalType SignalType { get; }

        /// <summary>
        /// Current acquisition state; CanUpdateData is derived from its IsAcquired flag.
        /// </summary>
        AcquisitionInfo AcquisitionInfo { get; }

        /// <summary>
        /// if current AcquisitionInfo.IsAcquired is true, return true
        /// or return false.
        /// </summary>
        /// <returns>true if current data can update</returns>
        bool CanUpdateData { get; }

        /// <summary>
        /// Replaces the acquisition state, which in turn changes what CanUpdateData returns.
        /// </summary>
        void SetAcquisitionInfo(AcquisitionInfo acquisitionInfo);

        /// <summary>
        /// Signals that the channel's acquisition has ended and no further data follows.
        /// </summary>
        void NoMoreData();
    }
}
