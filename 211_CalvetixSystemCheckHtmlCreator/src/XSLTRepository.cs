/*
 * Loads a stylesheet's text from a culture-resolved path fixed at construction. It returns an
 * empty string when the file is missing or reading fails, and writes the error message to Trace.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace Calvetix.SystemCheck.HtmlCreator
{

    class XSLTRepository
    {
        public XSLTRepository(string fileName, CultureInfo culture)
        {
            // スタイルシートパス対応
            System.Reflection.Assembly.GetExecutingAssembly();
            // The path is resolved once, so a localized file that appears later is not picked up
            // by this instance.
            _fullpath = PathHelper.GetLocalizedPath(fileName, culture);
        }

        public string Get()
        {
            if (!File.Exists(_fullpath))
            {
                return string.Empty;
            }

            try
            {
                string content;
                using (FileStream stream = new FileStream(_fullpath, FileMode.Open, FileAccess.Read))
                {
                    // StreamReader takes the encoding from a byte-order mark and otherwise reads
                    // UTF-8.
                    using (StreamReader readStream = new StreamReader(stream))
                    {
                        content = string.Empty;
                        content = readStream.ReadToEnd();
                        readStream.Close();
                        return content;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                return string.Empty;
            }
        }

        private XSLTRepository()
        { }

        private string _fullpath = string.Empty;
    }
}
