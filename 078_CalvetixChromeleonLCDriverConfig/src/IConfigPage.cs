namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public interface IConfigPage
    {
        string Caption { get; }
        /// <summary>
        /// When set, the page is passed over during navigation.
        /// </summary>
        bool Skip { get; set; }

        /// <summary>
        /// If the UI have a validation code, the UI can specified the method or event way.
        /// false is OK determination. Although it is not definite whether a SSUBOQClient implements this interface, 
        /// it pays attention to the ValidatePage method not being called directly.
        /// </summary>
        bool ValidatePage();
    }
}
