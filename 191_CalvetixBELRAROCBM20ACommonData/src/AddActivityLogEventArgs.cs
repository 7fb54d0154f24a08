using System;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// AddActivityLog event argument.
    /// </summary>
    public class AddActivityLogEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the log.
        /// </summary>
        /// <value>
        /// The log.
        /// </value>
        public string Log { get; set; }

        /// <summary>
        /// Gets or sets the en log.
        /// </summary>
        /// <value>
        /// The en log.
        /// </value>
        public string EnLog { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddActivityLogEventArgs"/> class.
        /// </summary>
        /// <param name="log">The log.</param>
        /// <param name="enLog">The en log.</param>
        public AddActivityLogEventArgs(string log, string enLog)
        {
            // Both texts are stored as given; the constructor neither checks for null nor derives
            // one value from the other, so a handler may receive either one as null.
            Log    = log;
            // EnLog is a separate field from Log, so a handler can choose between the two texts
            // without translating either one.
            EnLog  = enLog;
        }
    }
}
