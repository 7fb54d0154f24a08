/*
 * Decides, from the caller's device IDs and XML setting strings, whether the automatic setup
 * resolution step is required. The arrays are validated, every setting is deserialized, and the
 * pump configurations inside entries with pump IDs are collected. Resolution is needed whenever at
 * least one is found.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{
    public class PostAutoConfigIF : IUCPostAutoConfigIF
    {
        #region ** Methods **

        #region ** IUCPostAutoConfigIF members **

        /// <summary>
        /// If the automatic setup resolution is needed, return true.
        /// </summary>
        /// <param name="deviceID">Array of deviceID</param>
        /// <param name="autoConfigSettings">Array of configuration data of the device</param>
        /// <returns>Result</returns>
        public bool IsAutoConfigResolutionNeeded(string[] deviceID, string[] autoConfigSettings)
        {
            // Null arrays, empty arrays and arrays of different lengths are all rejected with the
            // helper-built argument exception before any parsing.
            if (deviceID == null || autoConfigSettings == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            if (deviceID.Length < 1
                || autoConfigSettings.Length < 1
                || deviceID.Length != autoConfigSettings.Length)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            AutoConfigData[] deviceSettings = new AutoConfigData[autoConfigSettings.Length];

            List<CbmConfigData> pumpSettings = new List<CbmConfigData>();
            XmlSerializer serializer = AutoConfigData.Serializer;
            for (int scan = 0; scan < autoConfigSettings.Length; scan++)
            {
                using (StringReader stringReader = new StringReader(autoConfigSettings[scan]))
                {
                    // A setting that fails to deserialize is wrapped in a UCControlException with
                    // the LogAndAbortSequence action, logged through DriverLogger and thrown, so
                    // one bad entry ends the check.
                    try
                    {
                        // Get configuration data of the device
                        deviceSettings[scan] = (AutoConfigData)serializer.Deserialize(stringReader);
                    }
                    catch (Exception e)
                    {
                        UCControlException e1 = new UCControlException(UCControlException.UCActions.LogAndAbortSequence, e);
                        DriverLogger.LogUCControlException(UCControlException.UCActions.LogAndAbortSequence, e1.Message, e1);
                        throw e1;
                    }
                }

                // Pump IDs "10" to "14" contribute their configurations. Entries with other IDs
                // are still parsed, so malformed ones raise, but they add nothing.
                switch (deviceID[scan])
                {
                    case "10": // High-pressure push-in stirring type
                    case "11": // Binary pump
                    case "12": // Ternary pump
                    case "13": // Lp-Ge quaternary pump
                    case "14":
                        // Pump
                        foreach (CbmConfigData configData in deviceSettings[scan].Configurations)
                        {
                            pumpSettings.Add(configData);
                        }
                        break;
                    default: // Other components
                        break;
                }
            }

            // Check pump configuration
            if (pumpSettings.Count() > 0)
            {
                // Automatic setup resolution is needed
                return true;
            }
            // The result is false only when no pump entry holds a configuration, which includes
            // pump entries whose Configurations arrays are all empty.
            return false;
        }

        #endregion

        #endregion
    }
}
