/*
 * Holds an auto-configuration ID and its setting text, both fixed at construction. The
 * parameterless constructor leaves both as empty strings, and nothing can change them afterwards.
 */
namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public class AutoConfigInfo
    {
        string _autoConfigID = string.Empty;
        string _autoConfigSetting = string.Empty;

        public AutoConfigInfo()
        {
        }

        public AutoConfigInfo(string id, string autoConfig)
        {
            _autoConfigID = id;
            _autoConfigSetting = autoConfig;
        }

        public string ID 
        {
            get { return _autoConfigID; }
        }

        public string AutoConfigSetting
        {
            get { return _autoConfigSetting; }
        }


    }
}
