/*
 * Picks the IHtmlFactory for an input path. Only a path ending exactly in ".lscx" (compared
 * case-sensitively) gets the translator-based HtmlFactory; a null or empty path and every other
 * extension get SingleStyleHtmlFactory.
 */
using System.Globalization;
using System.IO;
using Calvetix.SystemCheck.HtmlCreator.SingleStyle;

namespace Calvetix.SystemCheck.HtmlCreator
{
    public class AbstructHtmlFactory
    {
        public static IHtmlFactory Create(string fullPath, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(fullPath))
            {
                return new SingleStyleHtmlFactory(fullPath, culture);
            }

            string extension = Path.GetExtension(fullPath);
            if (extension == ".lscx")
            {
                return new HtmlFactory(fullPath, culture);
            }
            else
            {
                return new SingleStyleHtmlFactory(fullPath, culture);
            }
        }
    }
}
