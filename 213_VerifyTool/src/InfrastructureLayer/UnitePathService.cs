/*
 * Joins two path strings so that exactly one backslash sits at the seam; nothing else in either
 * string is changed.
 */
using System.Text;


namespace VerifyTool.InfrastructureLayer
{
    /// <summary>
    /// UnitePathService
    /// </summary>
    public class UnitePathService
    {
        /// <summary>
        /// UnitePath
        /// </summary>
        /// <param name="currentPath">current path</param>
        /// <param name="pathString">path</param>
        /// <returns>after unite</returns>
        public string UnitePath(string currentPath, string pathString)
        {
            // A null or empty second part returns the first part unchanged.
            if (string.IsNullOrEmpty(pathString))
            {
                return currentPath;
            }

            StringBuilder pathBuilder = new StringBuilder(currentPath);

            // An empty first part returns the second part as given, without adding a backslash.
            if (currentPath.Length == 0)
            {
                pathBuilder.Append(pathString);
            }
            else if (currentPath.Substring(currentPath.Length - 1, 1) == "\\" &&
                pathString.Substring(0, 1) == "\\")
            {
                // Both sides have a backslash, so one is removed. Example: "C:\a\" + "\b" gives
                // "C:\a\b".
                pathBuilder.Remove(pathBuilder.Length - 1, 1);
                pathBuilder.Append(pathString);
            }
            else if (currentPath.Substring(currentPath.Length - 1, 1) != "\\" &&
                pathString.Substring(0, 1) != "\\")
            {
                // Neither side has one, so one is added. Example: "C:\a" + "b" gives "C:\a\b".
                pathBuilder.Append("\\");
                pathBuilder.Append(pathString);
            }
            else
            {
                // Exactly one side already has the backslash, so plain concatenation gives a
                // single separator.
                pathBuilder.Append(pathString);
            }

            string returnPath = pathBuilder.ToString();

            return returnPath;
        }
    }
}
