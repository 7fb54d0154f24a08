namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Describes a mechanism for supporting the configuration of setup environment.
    /// </summary>
    public interface IConfigView
    {
        /// <summary>
        /// Reprezents an XML undescribed by report config template.
        /// The element will be added by autoconfigure command.
        /// </summary>
        string Configuration
        {
            // Holds the XML elements not described by the report config template, added by the
            // autoconfigure command.
            get;
        }
    }
}
