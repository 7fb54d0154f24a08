/*
 * Reads a string value from a registry path whose first segment names a hive. It opens the path as
 * given first. If that key is absent, it retries with "Wow6432Node" inserted after the first
 * subkey. It returns an empty string when neither key opens, the value is absent, or the value is
 * not a string.
 */
using System;
using Microsoft.Win32;
using System.Text;

namespace VerifyTool.InfrastructureLayer
{   
    /// <summary>
    /// RegistryAccessService
    /// </summary>
    public class RegistryAccessService
    {
        /// <summary>
        /// Index of the first segment that follows the inserted "Wow6432Node".
        /// </summary>
        private readonly int INDEX_AFTERWOW6432NAME = 2;

        /// <summary>
        /// GetStringValue method
        /// </summary>
        /// <param name="registryPath">registryPath</param>
        /// <param name="registryKey">RegistryKey</param>
        /// <returns>return value</returns>
        public string GetStringValue(string registryPath, string registryKey)
        {
            string returnValue = string.Empty ;

            // Example: "HKEY_LOCAL_MACHINE\SOFTWARE\A\B" gives the first path "SOFTWARE\A\B" and
            // the second path "SOFTWARE\Wow6432Node\A\B". The path needs at least two segments for
            // splitablePath[1] to exist.
            string[] splitablePath = registryPath.Split('\\');

            string rootAccessKeyString = splitablePath[0];

            string accessKeyStringOn32bitEnv = registryPath.Substring((rootAccessKeyString.Length + 1));

            StringBuilder accessKeyStringOn64bitEnvBuilder = new StringBuilder(splitablePath[1]);
            accessKeyStringOn64bitEnvBuilder.Append("\\Wow6432Node");
            for (int index = INDEX_AFTERWOW6432NAME; index < splitablePath.Length; index++)
            {
                accessKeyStringOn64bitEnvBuilder.Append("\\");
                accessKeyStringOn64bitEnvBuilder.Append(splitablePath[index]);
            }
            string accessKeyStringOn64bitEnv = accessKeyStringOn64bitEnvBuilder.ToString();

            RegistryKey accessKey = null;
            RegistryKey accessKeyOn64bitEnv = null;
            // Hive names must match these upper-case strings exactly.
            switch (rootAccessKeyString)
            {
                case "HKEY_CLASSES_ROOT":
                    {
                        accessKey = Registry.ClassesRoot;
                        break;
                    }
                case "HKEY_CURRENT_USER":
                    {
                        accessKey = Registry.CurrentUser;
                        break;
                    }
                case "HKEY_LOCAL_MACHINE":
                    {
                        accessKey = Registry.LocalMachine;
                        break;
                    }
                case "HKEY_USERS":
                    {
                        accessKey = Registry.Users;
                        break;
                    }
                case "HKEY_CURRENT_CONFIG":
                    {
                        accessKey = Registry.CurrentConfig;
                        break;
                    }
                default:
                    {
                        accessKey = null;
                        break;
                    }
            }

            // Both attempts open the key read-only; the second runs only when the first returns
            // null.
            accessKeyOn64bitEnv = accessKey.OpenSubKey(accessKeyStringOn32bitEnv, false);
            if(accessKeyOn64bitEnv == null)
            {
                accessKeyOn64bitEnv = accessKey.OpenSubKey(accessKeyStringOn64bitEnv, false);
            }

            if (accessKeyOn64bitEnv != null)
            {
                // Non-string values, such as DWORD, become null through "as" and then an empty
                // string.
                returnValue = accessKeyOn64bitEnv.GetValue(registryKey) as string;

                if (returnValue == null)
                {
                    returnValue = string.Empty;
                }

                // Only the opened subkey is closed; the static hive objects are left open.
                accessKeyOn64bitEnv.Close();
            }

            return returnValue;
        }
    }
}
