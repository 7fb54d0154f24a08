using System;

using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// A plain settable bag with no checks. ScanData stays null unless it is assigned, and
    /// EndOfData marks the last batch for TraceNumber.
    /// </summary>
    public class MassSpecDataEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the index number for the MassSpec trace to which this data belongs to.
        /// </summary>
        public int TraceNumber { get; set; }

        /// <summary>
        /// Returns the mass spectra returned with names and identifiers.
        /// </summary>
        public IUCMassSpecScan[] ScanData { get; set; }

        /// <summary>
        /// Returns true if no more data can be returned.
        /// </summary>
        public bool EndOfData { get; set; }
    }
}
