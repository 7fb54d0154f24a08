using Calvetix.GCGenericData;


namespace Calvetix.GCDriver.GC2030.Report
{
    /// <summary>
    /// Using settings to create factory
    /// </summary>
    public class GC2030ReportFactorySettings : StructDataBase<GC2030ReportFactorySettings>
    {
        /// <summary>
        /// Report mode.
        /// </summary>
        public enum ReportType
        {
            /// <summary>
            /// No use AU:Normal report mode.
            /// </summary>
            Normal = 0,

            /// <summary>
            /// No use AU:EMP/M2M report mode.
            /// </summary>
            EMP = 1,

            /// <summary>
            /// No use AU:EMP File mode.
            /// </summary>
            EMPFull = 2,

            /// <summary>
            /// Use AU: Report Type Resource ID
            /// </summary>
            ResourceID = 3
        }



        #region Properties
        /// <summary>
        /// Selected type.
        /// </summary>
        public EnumDataSimple<ReportType> Mode { get; private set; }

        #endregion


        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public GC2030ReportFactorySettings()
            : base("ReportFactorySettings", "Report Factory Settings", true, true)
        {
            // Mode must be created in the constructor because its setter is private and no other
            // code shown here assigns it.
            this.Initialize();
        }


        #endregion


        #region Initialize

        private void Initialize()
        {
            // Mode is the only field; ReportType lists Normal=0, EMP=1, EMPFull=2 and
            // ResourceID=3, and these numeric values may be stored, so they should not be
            // renumbered.
            this.Mode = new EnumDataSimple<ReportType>("Mode", "Mode", new DefaultEnumResourceProvider(),true, false);
        }

        #endregion



      
    }
}
