/*
 * Event set an instrument raises: status change, GC error, communication error, barcode read, data
 * acquired, adhoc stop, safety check required and a start-time warning. The two delegates declared
 * here take only their EventArgs, with no sender argument.
 */
using System;

namespace Calvetix.TalleDex.DALTENIX
{
    public delegate void ReadBarcodeEventHandler(ReadBarcodeEventArgs e);
    public delegate void SafetyCheckRequiredEventHandler(SafetyCheckRequiredEventArgs e);

    public interface IGCZInstrumentEvents
    {
        event GCStatusChangeEventHandler GCStatusChanged;
        event GCErrorEventHandler GCError;
        event CommunicationErrorEventHandler CommunicationError;
        event ReadBarcodeEventHandler ReadBarcode;
        event DataAcquiredEventHandler DataAcquired;
        event EventHandler StoppedAdhocRun;  //アドホック停止時
        event SafetyCheckRequiredEventHandler SafetyCheckRequired;
        event EventHandler WarningStartTimeInfiniteOnStart;
    }

}
