using System.Globalization;

namespace GC2030HwErr
{
    /// <summary>
    /// Provides the facilities to retrieve the error information.
    /// </summary>
    public interface IGCZHwError
    {
        /// <summary>
        /// Returns the error information of the specified code.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="cultureInfo">Culture information.</param>
        /// <param name="errorInfo">Returns the error information.</param>
        /// <param name="title">Returns the title of the error information.</param>
        /// <param name="description">Returns the description of the error information.</param>
        void GetErrorInfo(short errorCode, CultureInfo cultureInfo, out ErrorInformation errorInfo, out string title, out string description);
    }
}
