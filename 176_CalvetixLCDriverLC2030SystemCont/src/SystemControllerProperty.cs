/*
 * Answers report ID, module type and model name queries from a ConfigData that is either passed in
 * or parsed from XML, and returns empty strings when there is no configuration. It also holds a
 * dictionary that maps the key WarmUpFlow to the localized flow label.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.SystemController.Resources;

namespace Calvetix.LCDriver.LC2030.SystemController {
  public class SystemControllerProperty {
    private ConfigData _configData;
    private Dictionary<string, string> _warmupResourceDictionary = new Dictionary<string, string>();

    public SystemControllerProperty(ConfigData config) {
      _configData = config;
    }

    public SystemControllerProperty(string configXML) {
      // Empty XML leaves the configuration null and returns before the warm up dictionary is
      // filled, so that dictionary stays empty. The ConfigData constructor never fills it either.
      if (string.IsNullOrEmpty(configXML)) {
        _configData = null;
        return;
      }
      StringReader         sr = new StringReader(configXML);
      XmlSerializer xmler = ConfigData.Serializer;
      try {
        // A parse failure is swallowed by the catch below, leaving _configData null, but the
        // dictionary is still filled afterwards.
        _configData = (ConfigData) xmler.Deserialize(sr);
      }
      catch {
        // ignored
      }
      finally {
        sr.Close();
      }
      CreateWarmupFlowDictionaries();
    }

    private void CreateWarmupFlowDictionaries() {
      string strWarmupFlow = NamedStrings.WarmUpFlow_FlowLabel;
      _warmupResourceDictionary.Add("WarmUpFlow", strWarmupFlow);
    }

    public string GetReportID() {
      if (_configData == null) {
        return string.Empty;
      }
      return _configData.Type.ToString();
    }

    public string GetModuleType() {
      if (_configData == null) {
        return string.Empty;
      }
      return Properties.Resources.TabLabel;
    }

    public string GetModelName() {
      if (_configData == null) {
        return string.Empty;
      }
      return _configData.ModelName;
    }

    public string GetWarmUpFlowFormatString() {
      // Standard .NET numeric format string: fixed point with four decimals.
      return "f4";
    }

    public Dictionary<string, string> GetWarmupResourceDictionary() {
      return _warmupResourceDictionary;
    }
  }
}
