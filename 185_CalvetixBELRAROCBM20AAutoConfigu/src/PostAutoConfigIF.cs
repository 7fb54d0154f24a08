/*
 * Decides whether auto-configuration resolution is needed from two parallel arrays: hex device ID
 * strings and XML auto-config settings. Each setting is deserialized into AutoConfigData. The
 * configurations of entries whose device ID is 0x10 through 0x14 are gathered. The answer is true
 * exactly when at least one configuration was gathered.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.Types;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoConfigData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    internal class PostAutoConfigIF : IUCPostAutoConfigIF
    {
        #region IUCPostAutoConfigIF implements
        public bool IsAutoConfigResolutionNeeded(string[] deviceID, string[] autoConfigSettings)
        {
            if (deviceID == null || autoConfigSettings == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            // Entries are paired by index, so deviceID[i] describes autoConfigSettings[i]; unequal
            // or empty arrays are rejected before any parsing.
            if (deviceID.Length < 1 || autoConfigSettings.Length < 1 || deviceID.Length != autoConfigSettings.Length)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            var autoConfigDataList = new AutoConfigData[autoConfigSettings.Length];
            var cbmConfigList = new List<CbmConfigData>();
            // One serializer instance is reused to deserialize every entry.
            var serializer = (XmlSerializer)new AutoConfigDataSerializer();
            for (var i = 0; i < autoConfigSettings.Length; i++)
            {
                using (var textReader = new StringReader(autoConfigSettings[i]))
                {
                    try
                    {
                        autoConfigDataList[i] = (AutoConfigData)serializer.Deserialize(textReader);
                    }
                    catch (Exception ex)
                    {
                        // A deserialization failure is wrapped, logged and rethrown, so the whole
                        // call aborts and no result is returned.
                        var rcex = new UCControlException(UCControlException.UCActions.LogAndAbortSequence, ex);
                        DriverLogger.LogRCControlException(UCControlException.UCActions.LogAndAbortSequence, rcex.Message, rcex);
                        throw rcex;
                    }
                }

                // Parsed as bare hex digits without a "0x" prefix, e.g. "12" becomes 0x12 (18) and
                // matches; this runs after that entry's XML has been deserialized.
                var deviceId = Int32.Parse(deviceID[i], NumberStyles.AllowHexSpecifier);
                if (deviceId == 0x10 || deviceId == 0x11 || deviceId == 0x12 || deviceId == 0x13 || deviceId == 0x14)
                {
                    foreach (var cbmConfig in autoConfigDataList[i].Configurations)
                    {
                        cbmConfigList.Add(cbmConfig);
                    }
                }
            }

            var cbmListCount = cbmConfigList.Count();
            // A matching device with an empty Configurations list adds nothing, so it alone still
            // yields false.
            if (cbmListCount > 0)
            {
                return true;
            }

            return false;
        }
        #endregion IUCPostAutoConfigIF implements

    }
}
