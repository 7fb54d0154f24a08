/*
 * Reads error records once, in the static constructor, from XML held as a string resource, and
 * finds them by code with a linear scan. If deserialization throws, the exception is swallowed and
 * the list stays empty, so every lookup returns a default ErrorInformation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace GC2030HwErr
{
    [ComVisible(false)]
    public class ErrorInformationList
    {
        private static List<ErrorInformation> _list;
        
        static ErrorInformationList()
        {
            _list = new List<ErrorInformation>();
            Load();
        }

        /// <summary>
        /// Returns the ErrorInformation of the specified code.
        /// </summary>
        /// <param name="code">The error code.</param>
        /// <returns>The ErrorInformation.</returns>
        public static ErrorInformation Get(short code)
        {
            foreach (ErrorInformation info in _list)
            {
                // If the XML holds duplicate codes, the first one in the list wins.
                if (info.Code == code) return info;
            }
            // An unknown code yields a new default instance, not null.
            return new ErrorInformation();
        }

        /// <summary>
        /// Loads the ErrorInformation list.
        /// </summary>
        private static void Load()
        {
            try
            {
                using (StringReader reader = new StringReader(ErrorInformationResource.ErrorInformation))
                {
                    // The serializer takes _list's runtime type, so _list must be created before
                    // Load runs.
                    XmlSerializer xml = new XmlSerializer(_list.GetType());
                    _list = (List<ErrorInformation>)xml.Deserialize(reader);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
