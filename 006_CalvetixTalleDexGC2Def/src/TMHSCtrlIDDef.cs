namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Headspace status takes one of the values below.
    /// </summary>
    public static class TMHSCtrlIDDef
    {
        /// <summary>
        /// Not connected
        /// </summary>
        public const int ST_HS40_NOTCONNECT = 99;
        /// <summary>
        /// No status(WMD)
        /// </summary>
        public const int ST_HS40_NOSTATUS = 0;
        /// <summary>
        /// Initializing
        /// </summary>
        public const int ST_HS40_INITIALIZATION = 10;
        /// <summary>
        /// Standby
        /// </summary>
        public const int ST_HS40_STANDBY = 11;
        /// <summary>
        /// Waiting for external ready
        /// </summary>
        public const int ST_HS40_WATINGFOREXTREADY = 12;

        // WMD with status as maintained above
        // * Vial not inserted
        // * Vial transferring (sampling)
        // * Standby & ext.ready [WMD option; 1Needle1, GL2]

        /// <summary>
        /// Preparing
        /// </summary>
        public const int ST_HS40_PREPARATION = 13;
        /// <summary>
        /// Tempering
        /// </summary>
        public const int ST_HS40_EQUILIBRATION = 14;
        /// <summary>
        /// Stopping
        /// </summary>
        public const int ST_HS40_STOPPING = 15;
        /// <summary>
        /// Finishing
        /// </summary>
        public const int ST_HS40_FINISHING = 16;
        /// <summary>
        /// Magazine stepping (WMR)
        /// </summary>
        public const int ST_HS40_MAGAZINEMOVING = 17;
        /// <summary>
        /// Environmental Temperature control
        /// </summary>
        public const int ST_HS40_EXTTHERMOSTATING = 18;
        /// <summary>
        /// Thermostating = StandBy (Vial not inserted, Vial transferring (sampling))
        /// </summary>
        public const int ST_HS40_THERMOSTATTING = 20;
        /// <summary>
        /// Pressurizing
        /// </summary>
        public const int ST_HS40_PRESSURIZATION = 21;
        /// <summary>
        /// Inlet Time Control
        /// </summary>
        public const int ST_HS40_INJECTION = 22;
        /// <summary>
        /// Injection & Constant press maintain
        /// </summary>
        public const int ST_HS40_WITHDRAWAL = 23;
        /// <summary>
        /// WMD Start - After Injection - Relese pressure to atmspheric for needle withdrawal
        /// </summary>
        public const int ST_HS40_VENTING = 24;
        /// <summary>        
        /// Cryofocus
        /// </summary>
        public const int ST_HS40_CRYOFOCUSING = 25;
        /// <summary>
        /// Precutting
        /// </summary>
        public const int ST_HS40_PRECUTTING = 26;
        /// <summary>
        /// Backflushing
        /// </summary>
        public const int ST_HS40_BACKFLUSHING = 27;
        /// <summary>
        /// Analyzing
        /// </summary>
        public const int ST_HS40_ANALYZING = 28;
        /// <summary>
        /// // Backflush Cal - Taking out and Putting in during Ready // Vial not inserted
        /// </summary>
        public const int ST_HS40_BACKFLUSHCAL = 30;
        /// <summary>
        /// WMD Start [Leak test]
        /// </summary>
        public const int ST_HS40_LEAKTEST = 31;
        /// <summary>
        /// WMD Start [Inlet Leak test Error] WMD with Load 1Needle2Syr
        /// </summary>
        public const int ST_HS40_ERRORCONDITION = 32;
        /// <summary>
        /// Eco Mode Idle and Analysis
        /// </summary>
        public const int ST_HS40_ECONOMYMODE = 33;

        // WMD with status as maintained above
        // * Vial not inserted
        // * Vial transferring (sampling)
        // •Standby & ext.ready [WMD option; 1Needle1, GL2]

        /// <summary>
        /// CF OFF test
        /// </summary>
        public const int ST_HS40_CRYOFOCUSTEST = 34;
    }
}
