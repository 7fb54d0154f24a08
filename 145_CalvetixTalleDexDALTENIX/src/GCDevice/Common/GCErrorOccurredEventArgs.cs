/*
 * Carries one GC error report as read-only values: a timestamp, a numeric error code and an
 * associated float, all fixed by the constructor.
 */
using System;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Common
{
    internal class GCErrorOccurredEventArgs
    {
        private DateTime _utcDateTime = DateTime.UtcNow;
        private ushort _errorCode = 0;
        private float _errorValue = 0;

        public DateTime UtcDateTime {
            get { return _utcDateTime; }
        }

        public ushort ErrorCode
        {
            get { return _errorCode; }
        }

        public float ErrorValue
        {
            get { return _errorValue; }
        }

        public GCErrorOccurredEventArgs(DateTime dt, ushort code, float value)
        {
            // Replaces the UtcNow default; dt is stored as given, with no conversion to UTC.
            this._utcDateTime = dt;
            this._errorCode = code;
            this._errorValue = value;
            return;
        }
    }
}
