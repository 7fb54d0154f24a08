/*
 * Wraps one pump configuration record and answers questions about it for the user interface and
 * method report code: what kind of pump it is, its model names, its solenoid valve features and
 * which valve table a report should use. The record is either passed in directly or deserialized
 * from XML. If the XML is empty or fails to parse, no record is kept, and many queries then return
 * false or an empty string. Per-pump queries turn a pump letter into an index into the module list
 * through one shared lookup. The flow number format is chosen once, at construction, from the
 * first module's model.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;
using System.Linq;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.DataHelper.ReportTableFormat;
using Calvetix.LCDriver.CBM20A.Pump.Resources;


namespace Calvetix.LCDriver.CBM20A.Pump
{
    public class PumpProperty
    {
        private ConfigData _configData;
        /// <summary>
        /// Format string for flow values. Only the XML constructor changes it, so an instance built
        /// from a ConfigData object always keeps four decimals.
        /// </summary>
        private string _flowStringFormat = "f4";
        readonly Dictionary<EnumPumpMode, int> OFFSET_TABLE = new Dictionary<EnumPumpMode, int>
                                                          {
                                                                {EnumPumpMode.ISO, 1},
                                                                {EnumPumpMode.BGE, -1},
                                                                {EnumPumpMode.TGE, 0},
                                                                {EnumPumpMode.LPGE,-2},
                                                          
                                                           };

        public PumpProperty(ConfigData configData)
        {
            _configData = configData;
        }

        /// <summary>
        /// A null or empty string leaves the record null. Any exception thrown while deserializing
        /// is swallowed, which also leaves the record null. The reader is closed in the finally
        /// block whether or not parsing succeeds.
        /// </summary>
        public PumpProperty(string configXML)
        {
            if (string.IsNullOrEmpty(configXML))
            {
                _configData = null;
                return;
            }
            StringReader rr = new StringReader(configXML);
            XmlSerializer serializer = ConfigData.Serializer;
            try
            {
                _configData = (ConfigData)serializer.Deserialize(rr);
            }
            catch {}
            finally { rr.Close(); }

            // Only the first module's model decides the format. LC20AT and LC20Ai use three
            // decimals, so 1.23456 prints as "1.235". Every other model uses four decimals, giving
            // "1.2346".
            if ((_configData != null) && (_configData.ModuleConfigDataList != null) && (0 < _configData.ModuleConfigDataList.Count))
            {
                EnumPumpType model = _configData.ModuleConfigDataList.First().Model;
                if ((model == EnumPumpType.LC20AT) || (model == EnumPumpType.LC20Ai))
                {
                    _flowStringFormat = "f3";
                }
                else
                {
                    _flowStringFormat = "f4";
                }
            }
        }

        /// <summary>
        /// Enabled for every component type except ISO. It is false when no record is held.
        /// </summary>
        public bool IsInitConcReplacementEnabled()
        {
            if (_configData == null)
                return false;

            return _configData.Type != EnumComponentID.ISO;
        }

        public bool IsIsocratic()
        {
            if (_configData == null)
                return false;

            return (_configData.Type == EnumComponentID.ISO);
        }

        public bool IsBinary()
        {
            if (_configData == null)
                return false;

            // Both the BGE and BINPUMP types count as binary.
            return ((_configData.Type == EnumComponentID.BGE) || (_configData.Type == EnumComponentID.BINPUMP));
        }

        public bool IsTernary()
        {
            if (_configData == null)
                return false;

            return _configData.Type == EnumComponentID.TGE;
        }

        public bool IsQuaternaryLPGE()
        {
            if (_configData == null)
                return false;

            return _configData.Type == EnumComponentID.LPGE;
        }

        public string GetFlowStringFormat()
        {
            return _flowStringFormat;
        }

        /// <summary>
        /// Unlike IsQuaternaryLPGE, this ignores the component type. It asks ConfigUI whether the
        /// first module's pump model and valve model allow LPGE quaternary operation.
        /// </summary>
        public bool IsQuaternary()
        {
            if (_configData.ModuleConfigDataList.Count == 0)
                return false;
            ModuleConfigData data = _configData.ModuleConfigDataList.First();
            return ConfigUI.QuaternaryEnabled(EnumComponentID.LPGE, data.Model, data.Valve_Model);
        }


        public string GetReportIDString()
        {
            if (_configData == null)
                return string.Empty;
            return _configData.Type.ToString();
        }

        public string GetOperationModeString()
        {
            if (_configData == null)
                return string.Empty;
            return _configData.GetTabLabel();
        }

        /// <summary>
        /// Joins the model names of all modules with ", ", so two modules named X and Y give "X,
        /// Y". A single module gives just its name.
        /// </summary>
        public string GetModelName()
        {
            if (_configData == null || _configData.ModuleConfigDataList.Count == 0)
                return string.Empty;
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < _configData.ModuleConfigDataList.Count; ++i)
            {
                stringBuilder.Append(_configData.ModuleConfigDataList[i].ModelName);
                if (i < _configData.ModuleConfigDataList.Count - 1)
                    stringBuilder.Append(", ");
            }
            return stringBuilder.ToString();
        }


        /// <summary>
        /// All three conditions must hold: an autosampler is present, it uses direct injection, and
        /// the first module's port number is 0.
        /// </summary>
        public bool IsAutopurgeEnabled()
        {
            if (_configData == null)
                return false;
            if (_configData.ModuleConfigDataList == null || _configData.ModuleConfigDataList.Count == 0)
                return false;

            int portNumber = _configData.ModuleConfigDataList.First().ModulePortNumber;

            return ( _configData.Attribute_ContainAutosampler && _configData.Attribute_AutosamplerIsDirectInjection && (portNumber == 0) );
        }

        /// <summary>
        /// Maps the pump letters "A", "B" and "C" to module indexes 0, 1 and 2. Any other string,
        /// including lowercase letters, gives -1.
        /// </summary>
        private int ConvertPumpIDToConfigDataID(string pumpID)
        {
            if(pumpID =="A")
                return 0;
            if (pumpID == "B")
                return 1;
            if (pumpID == "C")
                return 2;
            return -1;
        }

        private ModuleConfigData GetModuleConfigData(string pumpID)
        {
            if (_configData == null)
                return null;

            // An index at or past the end of the list yields null. For example, pump "C" gives
            // index 2, and with two modules the check 2 <= 2 is true.
            int id = ConvertPumpIDToConfigDataID(pumpID);
            if (_configData.ModuleConfigDataList.Count() <= id)
                return null;
            return _configData.ModuleConfigDataList[id];
        }

        public bool IsValveInstalled(string pumpID)
        {
            ModuleConfigData data = GetModuleConfigData(pumpID);
            if (data == null)
                return false;
            return data.ValveInstalled;
        }


        public bool CanMobilePhaseMixing(string pumpID)
        {
            ModuleConfigData data = GetModuleConfigData(pumpID);
            if (data == null)
                return false;

            // Mobile phase mixing is possible only with the LPGEUnit, FCV10AL or FCV10ALvp valve
            // models.
            EnumSolenoidValveModel model = data.Valve_Model;
            return ((model == EnumSolenoidValveModel.LPGEUnit) ||
                    (model == EnumSolenoidValveModel.FCV10AL) ||
                    (model == EnumSolenoidValveModel.FCV10ALvp));
        }

        public string GetValveModelName(string pumpID)
        {
            ModuleConfigData data = GetModuleConfigData(pumpID);
            if (data == null)
                return string.Empty;
            // The three OEM2 pump models take their valve names from a separate resource set. The
            // resource key is "Valve_Model_" followed by the valve model's enum name.
            switch (data.Model)
            {
                case EnumPumpType.LC30AD_OEM2:
                case EnumPumpType.LC20AD_OEM2:
                case EnumPumpType.LC20ADXR_OEM2:
                    return NamedValues_OEM2.ResourceManager.GetString("Valve_Model_" + data.Valve_Model.ToString());
                default:
                    return NamedValues.ResourceManager.GetString("Valve_Model_" + data.Valve_Model.ToString());
            }
        }

        public bool IsMobilepahseMixingEnabled(string pumpID)
        {
            ModuleConfigData data = GetModuleConfigData(pumpID);
            if (data == null)
                return false;
            return data.Valve_MobilePhaseMixingEnabled;
        }

        public bool ExsistsMobilepahseMixing()
        {
            if(_configData == null)
                return false;
            // True as soon as any module has mixing enabled. It is false for an empty list.
            return _configData.ModuleConfigDataList.Exists(delegate(ModuleConfigData oneConfig) { return oneConfig.Valve_MobilePhaseMixingEnabled == true; });
        }

        public int GetPumpCount()
        {
            return _configData.ModuleConfigDataList.Count();
        }

        public bool IsRinsePumpExsists(string pumpID)
        {
            ModuleConfigData data = GetModuleConfigData(pumpID);
            if (data == null)
                return false;
            // A rinse pump is inferred only from the FCV15AL valve model.
            return (data.Valve_Model == EnumSolenoidValveModel.FCV15AL);
        }

        public IReportTableFormat GetValveReportTableFormat(string pumpID)
        {
            if (_configData == null)
                return null;

            // This repeats the pump lookup done by GetModuleConfigData, using the same index
            // bounds check.
            int id = ConvertPumpIDToConfigDataID(pumpID);
            if (_configData.ModuleConfigDataList.Count() <= id)
                return null;

            ModuleConfigData data = _configData.ModuleConfigDataList[id];

            // The order of checks matters: mixing is tested first. An FCV15AL module with mixing
            // enabled therefore gets the mixing table, not the rinse pump table. Each table is
            // titled with the shared title, a space and the pump letter, for example the title
            // followed by " B".
            if (data.Valve_MobilePhaseMixingEnabled)
                return new TableValveMixing(MethodReportStrings.SolenoidValveTableTitle + " " + pumpID);
            if (data.Valve_Model == EnumSolenoidValveModel.FCV15AL)
                return new TableValveWithRinsePump(MethodReportStrings.SolenoidValveTableTitle + " " + pumpID);
            return new TableValvePosition(MethodReportStrings.SolenoidValveTableTitle + " " + pumpID);
        }

        /// <summary>
        /// Returns true as soon as any module's model supports compressibility settings. An empty
        /// module list gives false.
        /// </summary>
        public bool IsCompressibilitySettingsEnabled()
        {
            foreach (ModuleConfigData one in _configData.ModuleConfigDataList)
            {
                if (MethodData.CompressibilitySettingsEnabled(one.Model))
                    return true;
            }

            return false;
        }
    }
}
