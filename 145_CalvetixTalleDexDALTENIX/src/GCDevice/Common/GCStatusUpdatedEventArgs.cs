using System;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Common
{
    /// <summary>
    /// The status GCMonit has just derived from the monitor values.
    /// </summary>
    internal class GCStatusUpdatedEventArgs : EventArgs
    {
        private GCStatus _gcStatus;

        public GCStatusUpdatedEventArgs(GCStatus gcStatus)
        {
            _gcStatus = gcStatus;
        }

        public GCStatus GCStatus
        {
            get { return _gcStatus; }
        }
    }
}
