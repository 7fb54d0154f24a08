namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Detailed Relay IN/OUT Event number.
    /// </summary>
    public enum RelayEventNo: int
    {
        /// <summary>
        /// Event1
        /// </summary>
        Event1 = 1,
        /// <summary>
        /// Event2
        /// </summary>
        Event2 = 2,
        /// <summary>
        /// Event3
        /// </summary>
        Event3 = 3,
        /// <summary>
        /// Event4
        /// </summary>
        Event4 = 4,
        /// <summary>
        /// Event5
        /// </summary>
        Event5 = 5,
        /// <summary>
        /// Event6
        /// </summary>
        Event6 = 6,
        /// <summary>
        /// Event7
        /// </summary>
        Event7 = 7,
        /// <summary>
        /// Event8
        /// </summary>
        Event8 = 8,
        /// <summary>
        /// Event9
        /// </summary>
        Event9 = 9,
        /// <summary>
        /// Event10
        /// </summary>
        Event10 = 10,
        /// <summary>
        /// Event11
        /// </summary>
        Event11 = 11,
        /// <summary>
        /// Event12
        /// </summary>
        Event12 = 12,
        /// <summary>
        /// Event13
        /// </summary>
        Event13 = 13,
        /// <summary>
        /// Event14
        /// </summary>
        Event14 = 14,
        /// <summary>
        /// Event15
        /// </summary>
        Event15 = 15,
        /// <summary>
        /// Event16
        /// </summary>
        Event16 = 16,
        /// <summary>
        /// Event91
        /// </summary>
        Event91 = 91,
        /// <summary>
        /// Event92
        /// </summary>
        Event92 = 92,
        /// <summary>
        /// Event93
        /// </summary>
        Event93 = 93,
        /// <summary>
        /// Event94
        /// </summary>
        Event94 = 94
    }
}
