using Calvetix.DriverDeployment.Interfaces;

namespace Calvetix.DriverDeployment
{
    /// <summary>
    /// Message creator.
    /// </summary>
    public static class MessageCreator
    {
        /// <summary>
        /// Format text using product name.
        /// </summary>
        /// <param name="formatText">format text.</param>
        /// <returns>formatted text.</returns>
        public static string FormatWithProductName(string formatText)
        {
            // The product name fills placeholder {0}; text holding other placeholders or stray
            // braces throws FormatException.
            return string.Format(formatText, DeploymentSettings.Settings.ProductName);
        }
    }
}
