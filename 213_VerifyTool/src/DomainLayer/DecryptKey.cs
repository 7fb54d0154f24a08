/*
 * Builds the RSAKeyValue XML that RSACryptoServiceProvider.FromXmlString reads, using appSettings
 * "ModuleID" as the modulus and "ExID" as the exponent; AnswerDataTable.Verify loads the public
 * key from this string.
 */
using System.Configuration;

namespace VerifyTool.DomainLayer
{
    /// <summary>
    /// DecryptKey class
    /// </summary>
    public class DecryptKey
    {
        /// <summary>
        /// Get method
        /// </summary>
        /// <returns>string type value</returns>
        public string Get()
        {
            // Config values are inserted unchanged, so they must already be Base64. A missing key
            // yields an empty element.
            string modulus  = "<Modulus>" + ConfigurationManager.AppSettings["ModuleID"] + "</Modulus>";
            string exponent = "<Exponent>" + ConfigurationManager.AppSettings["ExID"] + "</Exponent>";
            string returnValue  = "<RSAKeyValue>" + modulus + exponent + "</RSAKeyValue>";
            return returnValue;
        }
    }   
}
