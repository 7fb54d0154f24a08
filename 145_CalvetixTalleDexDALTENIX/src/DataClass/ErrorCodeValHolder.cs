namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    /// Keeps the last error the instrument reported since the holder was cleared. Errors arrive on
    /// the monitor thread and are queried from others, so every access is locked.
    /// </summary>
    internal class ErrorCodeValHolder
    {
        private ErrorCodeVal _last = new ErrorCodeVal();

        public void Append(ushort errorCode, float errorValue)
        {
            lock (this)
            {
                _last = new ErrorCodeVal(errorCode, errorValue);
            }
        }

        /// <summary>
        /// A copy; code and value are 0 when no error came since the last Clear.
        /// </summary>
        public void Query(out ErrorCodeVal errorInfo)
        {
            lock (this)
            {
                errorInfo = new ErrorCodeVal(_last.ErrorCode, _last.ErrorVal);
            }
        }

        public void Clear()
        {
            lock (this)
            {
                _last = new ErrorCodeVal();
            }
        }
    }
}
