/*
 * Builds the report section that shows which mobile phase port or ports the pump uses. Create
 * starts from an empty section, then reads the operation mode from the PumpProperty given at
 * construction. In ISO mode it adds one "SelectedPort" parameter for a single port. In LPGE mode
 * it adds one parameter listing four localized ports, separated by commas. In any other mode the
 * section stays empty.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Pump.Resources;
using Calvetix.LCDriver.LCBase;
using System.Resources;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    /// <summary>
    /// Mobile phase switching valve section data factory.
    /// </summary>
    public class MobilePhaseSwitchingValveDataFactory
    {
        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;
        /// <summary>
        /// Create reads this object each time it runs, to get the operation mode, the current port
        /// and the valve positions.
        /// </summary>
        private PumpProperty _property;

        /// <summary>
        /// Initializes a new instance of the MobilePhaseSwitchingValveDataFactory class.
        /// </summary>
        /// <param name="parameterDataFactory">Factory of section parameter data.</param>
        /// <param name="resourceReportSection">ResourceManager of report section.</param>
        /// <param name="property">Property of the pump module.</param>
        public MobilePhaseSwitchingValveDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, PumpProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            _property = property;
        }

        /// <summary>
        /// Creates mobile phase switching valve section data with specified instance.
        /// </summary>
        /// <param name="sectionID">Key value set ID.</param>
        /// <param name="propertyManager">Property manager of method data.</param>
        /// <param name="methodData">Method data.</param>
        /// <returns>Create mobile phase switching valve section data.</returns>
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // The section starts empty and is returned as it is when the mode is neither ISO nor
            // LPGE.
            SectionData ret = new SectionReportDataCollector(sectionID, _resourceReportSection, null).CreateEmptySection();

            // Only the LPGE branch uses this manager, to look up localized names for the composed
            // port keys.
            ResourceManager resource = MethodReportStrings.ResourceManager;

            EnumPumpMode pumpMode = _property.GetOperationMode();
            switch (pumpMode)
            {
                case EnumPumpMode.ISO:
                    {
                        ConfigData.EnumMobilePhasePort port = _property.GetMobilePhasePort();
                        int valvePosition = _property.GetValvePosition((int)port);
                        // A valve position of 0 adds no suffix. For a port named X at position 2,
                        // the value is "X-2".
                        string portDisplay = port.ToString() + (valvePosition != 0 ? "-" + valvePosition.ToString() : string.Empty);

                        ParameterData param = new ParameterData();
                        param.ID = "SelectedPort";
                        param.Name = MethodReportStrings.SelectedMobilePhasePort;
                        // In ISO mode the value is the raw composed text and is not looked up in
                        // resources.
                        param.Value = portDisplay;

                        ret.Add(param);
                        break;
                    }
                case EnumPumpMode.LPGE:
                    {
                        string[] portDisplay = new string[4];
                        // Indices 0 to 3 are cast straight to the port enum, so the first four
                        // enum values stand for the four ports.
                        for (int index = 0; index < 4; index++)
                        {
                            int valvePosition = _property.GetValvePosition(index);
                            // There is no hyphen here, unlike ISO mode. A port named X at position
                            // 1 gives "X1", and at position 0 gives "X".
                            portDisplay[index] = ((ConfigData.EnumMobilePhasePort)index).ToString() + (valvePosition != 0 ? valvePosition.ToString() : string.Empty);
                        }

                        ParameterData param = new ParameterData();
                        param.ID = "SelectedPort";
                        param.Name = MethodReportStrings.SelectedMobilePhasePort;
                        // Each composed name gets the prefix "Port" to form a resource key.
                        // ResourceManager.GetString returns null for a missing key, and a null
                        // concatenates as empty text.
                        param.Value = resource.GetString("Port" + portDisplay[0]) + ", " + resource.GetString("Port" + portDisplay[1]) + ", "
                            + resource.GetString("Port" + portDisplay[2]) + ", " + resource.GetString("Port" + portDisplay[3]);

                        ret.Add(param);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            
            return ret;
        }
    }
}
