using Calvetix.ChromeleonGCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Describes the GUI operations of rack control.
    /// </summary>
    public interface IRackControlUI
    {
        /// <summary>
        /// The rack setting the control edits; InitializeContorl and UpdateControl work on it.
        /// </summary>
        RackSetting RackSetting
        {
            get;
            set;
        }

        void InitializeContorl();
        bool Exist();

        void UpdateControl();

    }
}
