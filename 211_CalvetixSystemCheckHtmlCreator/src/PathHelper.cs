/*
 * Resolves a file name against the assembly folder. It prefers a copy in a subfolder named after
 * the culture, then one named after the parent culture, and otherwise returns the unlocalized path
 * whether or not that file exists. Example: "Styles\style.css" with culture ja-JP tries
 * Styles\ja-JP\style.css, then Styles\ja\style.css, then Styles\style.css.
 */
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Calvetix.SystemCheck.HtmlCreator
{
    class PathHelper
    {
        public static string GetLocalizedPath(string fileName, CultureInfo culture)
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();

            string path = Path.Combine(Path.GetDirectoryName(myAssembly.Location), fileName);
            string dirName = Path.GetDirectoryName(path);
            string _fileName = Path.GetFileName(path);

            if (Directory.Exists(Path.Combine(dirName, culture.Name)))
            {
                string localizedDir = Path.Combine(dirName, culture.ToString());
                localizedDir = Path.Combine(localizedDir, _fileName);
                if (File.Exists(localizedDir))
                {
                    return localizedDir;
                }
            }

            if ((culture.Parent != null) && (Directory.Exists(Path.Combine(dirName, culture.Parent.ToString()))))
            {
                string localizedDir = Path.Combine(dirName, culture.Parent.ToString());
                localizedDir = Path.Combine(localizedDir, _fileName);
                if (File.Exists(localizedDir))
                {
                    return localizedDir;
                }
            }

            return path;
        }
    }
}
