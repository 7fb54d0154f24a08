namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// Event data for a safety check. Processed starts false and stays false unless a handler sets
    /// it.
    /// </summary>
    public class SafetyCheckRequiredEventArgs
    {
        private bool _processed;

        /// <summary>
        ///  Gets or sets the value that indicates if the safety check is processed iside the system or not.
        /// </summary>
        public bool Processed
        {
            get { return _processed; }
            set { _processed = value; }
        }
    }
}
