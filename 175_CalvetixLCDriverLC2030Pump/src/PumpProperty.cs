/*
 * Gives read-only, report-ready answers about a pump from its configuration and its method. Every
 * getter falls back to an empty string, false, 0 or a default mode when the data it needs is
 * missing, so callers need no null checks. The config-only constructor leaves the method null, so
 * method-based queries return their defaults. The other constructor rebuilds the configuration
 * from XML and leaves it null when the XML is empty or cannot be read. Valve answers combine the
 * valve model from the configuration with each port's position value from the method.
 */
using System;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.Pump;
using Calvetix.LCDriver.LC2030.Pump.Properties;
using Calvetix.LCDriver.LC2030.Pump.Resources;

namespace Calvetix.LCDriver.LC2030.Pump
{
    public class PumpProperty
    {
        private ConfigData _configData;

        private MethodData _methodData;

        /// <summary>
        /// The "f4" standard .NET format gives fixed-point with four decimals, so 1.5 is shown as
        /// "1.5000".
        /// </summary>
        private string _flowStringFormat;

        public PumpProperty(ConfigData configData)
        {
            this._flowStringFormat = "f4";
            this._configData = configData;
        }

        /// <summary>
        /// A deserialization failure is swallowed, so _configData stays null and config-based
        /// getters return their fallbacks.
        /// </summary>
        public PumpProperty(string configXML, MethodData methodData)
        {
            this._flowStringFormat = "f4";
            this._methodData = methodData;
            if (string.IsNullOrEmpty(configXML))
            {
                this._configData = null;
                return;
            }
            StringReader strReader = new StringReader(configXML);
            XmlSerializer serializer = ConfigData.Serializer;
            try
            {
                this._configData = (ConfigData)serializer.Deserialize(strReader);
            }
            catch
            {
            }
            finally
            {
                // Runs whether or not deserialization succeeded.
                strReader.Close();
            }
        }

        public string ConvertSVPositionForReport(string valveDirection)
        {
            if (this._configData != null)
            {
                return MethodUIData.ConvertReportText(valveDirection, this._configData);
            }
            else
            {
                return string.Empty;
            }
        }

        public string GetFlowStringFormat()
        {
            return this._flowStringFormat;
        }

        public string GetModelName()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }
            return this._configData.ModelName;
        }

        public ConfigData.EnumMobilePhasePort GetMobilePhasePort()
        {
            if (this._methodData == null)
            {
                return ConfigData.EnumMobilePhasePort.A;
            }
            return this._methodData.MobilePhasePort;
        }

        /// <summary>
        /// Returns the pump tab label only when a configuration exists, which marks the module as
        /// present.
        /// </summary>
        public string GetModuleType()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }
            return Properties.Resources.TabLabel_Pump;
        }

        public EnumPumpMode GetOperationMode()
        {
            if (this._methodData == null)
            {
                return EnumPumpMode.ISO;
            }
            return this._methodData.OperationMode;
        }

        /// <summary>
        /// Anything that is not ISO, LPGE included, is reported as gradient.
        /// </summary>
        public string GetOperationModeString()
        {
            if (this._methodData == null)
            {
                return string.Empty;
            }
            if (this._methodData.OperationMode == EnumPumpMode.ISO)
            {
                return Properties.Resources.OperationMode_Isocratic;
            }
            else if (this._methodData.OperationMode == EnumPumpMode.LPGE)
            {
                return Properties.Resources.OperationMode_Gradient;
            }
            return Properties.Resources.OperationMode_Gradient;
        }

        public string GetReportID()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }
            return this._configData.Type.ToString();
        }

        public bool GradientAdjustmentSupported
        {
            get
            {
                if (this._configData == null)
                {
                    return false;
                }
                return this._configData.Attribute_GradientAdjustmentSupported;
            }
        }

        public bool IsCompressibilityUsed()
        {
            if (this._methodData == null)
            {
                return false;
            }
            return this._methodData.UseCompressibilitySetting;
        }

        /// <summary>
        /// A port counts as valve-connected only when both data objects exist and a valve is
        /// installed. FCV11AL checks all three valve port assignments, FCV11ALS only the first, and
        /// any other model reports no connection. For example, with FCV11AL and
        /// Valve2_ConnectedPort set to C, portIndex 2 returns true.
        /// </summary>
        public bool IsConnectedValve(int portIndex)
        {
            if (this._methodData == null || this._configData == null)
            {
                return false;
            }
            else if (!this._configData.ValveInstalled)
            {
                return false;
            }

            switch (this._configData.Valve_Model)
            {
                case EnumSolenoidValveModel.FCV11AL:
                    {
                        return portIndex == (int)this._configData.Valve1_ConnectedPort ||
                               portIndex == (int)this._configData.Valve2_ConnectedPort ||
                               portIndex == (int)this._configData.Valve3_ConnectedPort;
                    }
                case EnumSolenoidValveModel.FCV11ALS:
                    {
                        return portIndex == (int)this._configData.Valve1_ConnectedPort;
                    }
                case EnumSolenoidValveModel.None:
                default:
                    {
                        return false;
                    }
            }
        }

        public bool IsMTS
        {
            get
            {
                if (this._configData == null)
                {
                    return false;
                }
                return DeviceType.IsMTModel(this._configData.Model);
            }
        }

        /// <summary>
        /// portIndex 0 to 3 means ports A to D. For a connected port, a stored value of 0 becomes 1
        /// and 1 becomes 2; unconnected ports and any other stored value give 0. For example, port
        /// B connected with PortB_ValvePositionValue 1 returns 2.
        /// </summary>
        public int GetValvePosition(int portIndex)
        {
            if (this._configData == null)
            {
                return 0;
            }
            if (this._methodData == null)
            {
                return 0;
            }

            int[] valuveDirections = new int[4] {
                this._methodData.PortA_ValvePositionValue,
                this._methodData.PortB_ValvePositionValue,
                this._methodData.PortC_ValvePositionValue,
                this._methodData.PortD_ValvePositionValue};

            if (!this._configData.ValveInstalled)
            {
                return 0;
            }

            if (this.IsConnectedValve(portIndex))
            {
                switch (valuveDirections[portIndex])
                {
                    case 0:
                        return 1;
                    case 1:
                        return 2;
                    default:
                        return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// The resource key is "Valve_Model_" followed by the enum name, such as
        /// "Valve_Model_FCV11ALS"; ResourceManager.GetString returns null when no such entry
        /// exists.
        /// </summary>
        public string GetValveModelName()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }
            return NamedValues.ResourceManager.GetString("Valve_Model_" + this._configData.Valve_Model.ToString());
        }
    }
}
