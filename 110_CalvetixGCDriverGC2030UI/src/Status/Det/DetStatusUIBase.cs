/*
 * Builds a detector status tile whose indicator controls are wired to the detector's status values
 * and setting commands. The full constructor registers one IndicateControlSetupService for each of
 * eight detector parameters: temperature, pre-temperature and six gas flows. Each service pairs
 * the parameter's monitor, set and ready status IDs with a set command ID formatted with the
 * detector's port number. For the flows it also pairs an on/off command ID and an on-state ID.
 * SetControlCommand then matches each indicator control in _displayControlList to a service by
 * monitor ID, so the list must be filled before that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status.Common;
using Calvetix.GCDriver.GC2030UI.Status.Det;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.GC2030UI.Status.Det
{
    public partial class DetStatusUIBase : StatusTileBase
    {
        /// <summary>
        /// Services are looked up by monitor ID through IsThis. The list order matters, because a
        /// lookup returns the first service that matches.
        /// </summary>
        List<IndicateControlSetupService> _setupServices = new List<IndicateControlSetupService>();

        /// <summary>
        /// Only the IndicateControlParameterUI and IndicateControlParameterWithBtn entries are
        /// configured by SetControlCommand. Controls of any other type stay in the list but are
        /// skipped.
        /// </summary>
        protected List<Control> _displayControlList = new List<Control>();

        /// <summary>
        /// No setup services are registered here, so SetControlCommand finds no match and leaves
        /// every control unconfigured.
        /// </summary>
        public DetStatusUIBase()
        {
            InitializeComponent();
        }

        public DetStatusUIBase(GCZStatusData refStatusData, DetStatus detStatusData, DetModuleConfig detConfig, string deviceName)
            : base(refStatusData)
        {
            InitializeComponent();

            // Shows the given device name in the tile's device info area.
            this._deviceInfoControl.SetupUI(deviceName);

            // The "D" format writes the enum's underlying numeric value as a decimal string. For
            // example, a port member whose value is 2 gives "2", which is then substituted into
            // every command ID format below.
            string detPortNo = ((Enum)detConfig.Port.GetEnumValue()).ToString("D");

            // Temperature uses the four-argument form: monitor, set value, set command and ready.
            // It has no on/off command or on-state ID.
            _setupServices.Add(new IndicateControlSetupService(detStatusData.Temp.GetID(),
                                                               detStatusData.TempSet.GetID(),
                                                               string.Format(GCZCommandProvider.ID_TEMP_SET_DET, detPortNo),
                                                               detStatusData.TempReady.GetID()));
            // Pre-temperature follows the same four-argument pattern, using its own set command
            // format.
            _setupServices.Add(new IndicateControlSetupService(detStatusData.TempPre.GetID(),
                                                               detStatusData.TempPreSet.GetID(),
                                                               string.Format(GCZCommandProvider.ID_TEMPPRE_SET_DET, detPortNo),
                                                               detStatusData.TempPreReady.GetID()));
            // Flow parameters use the six-argument form. It adds the on/off command ID for this
            // port and the status ID reporting whether that gas is on.
            _setupServices.Add(new IndicateControlSetupService(detStatusData.MakeupFlow.GetID(),
                                                               detStatusData.MakeupFlowSet.GetID(),
                                                               string.Format(GCZCommandProvider.ID_MAKEUPFLOW_SET_DET, detPortNo),
                                                               detStatusData.MakeupFlowReady.GetID(),
                                                               string.Format(GCZCommandProvider.ID_MAKEUP_ONOFF_DET, detPortNo),
                                                               detStatusData.IsMakeupOn.GetID()));
            _setupServices.Add(new IndicateControlSetupService(detStatusData.H2Flow.GetID(),
                                                               detStatusData.H2FlowSet.GetID(),
                                                               string.Format(GCZCommandProvider.ID_H2FLOW_SET_DET, detPortNo),
                                                               detStatusData.H2FlowReady.GetID(),
                                                               string.Format(GCZCommandProvider.ID_H2_ONOFF_DET, detPortNo),
                                                               detStatusData.IsH2On.GetID()));
            _setupServices.Add(new IndicateControlSetupService(detStatusData.AirFlow.GetID(),
                                                               detStatusData.AirFlowSet.GetID(),
                                                               string.Format(GCZCommandProvider.ID_AIRFLOW_SET_DET, detPortNo),
                                                               detStatusData.AirFlowReady.GetID(),
                                                               string.Format(GCZCommandProvider.ID_AIR_ONOFF_DET, detPortNo),
                                                               detStatusData.IsAirOn.GetID()));
            _setupServices.Add(new IndicateControlSetupService(detStatusData.DischargeFlow.GetID(),
                                                               detStatusData.DischargeFlowSet.GetID(),
                                                               string.Format(GCZCommandProvider.ID_DISCHARGEFLOW_SET_DET, detPortNo),
                                                               detStatusData.DischargeFlowReady.GetID(),
                                                               string.Format(GCZCommandProvider.ID_DISCHARGEGAS_ONOFF_DET, detPortNo),
                                                               detStatusData.IsDischargeOn.GetID()));
            _setupServices.Add(new IndicateControlSetupService(detStatusData.RefGasFlow.GetID(),
                                                               detStatusData.RefGasFlowSet.GetID(),
                                                               string.Format(GCZCommandProvider.ID_REFFLOW_SET_DET, detPortNo),
                                                               detStatusData.RefGasFlowReady.GetID(),
                                                               string.Format(GCZCommandProvider.ID_REFGAS_ONOFF_DET, detPortNo),
                                                               detStatusData.IsReferenceOn.GetID()));
            // The last registered service covers the ECD gas flow and its on/off switch.
            _setupServices.Add(new IndicateControlSetupService(detStatusData.ECDGasFlow.GetID(), 
                                                               detStatusData.ECDGasFlowSet.GetID(), 
                                                               string.Format(GCZCommandProvider.ID_ECDFLOW_SET_DET, detPortNo), 
                                                               detStatusData.ECDGasFlowReady.GetID(), 
                                                               string.Format(GCZCommandProvider.ID_ECDGAS_ONOFF_DET, detPortNo), 
                                                               detStatusData.IsECDGasOn.GetID()));
        }

        protected void SetControlCommand()
        {
            // OfType skips entries of other types, so the list may mix indicator controls with
            // ordinary controls.
            foreach (IndicateControlParameterUI oneCtrl in _displayControlList.OfType<IndicateControlParameterUI>())
            {
                // If no service matches the control's monitor ID, the result is null and the
                // control is left as it is. If several services match, only the first registered
                // is used.
                var setupService = _setupServices.FirstOrDefault(one => one.IsThis(oneCtrl.ID_Monitor));
                if (setupService != null)
                {
                    setupService.Setup(oneCtrl);
                }
            }

            // The button variant is matched separately by the same monitor-ID rule. Its Setup
            // overload can then wire the flow's on/off command as well.
            foreach (IndicateControlParameterWithBtn oneCtrl in _displayControlList.OfType<IndicateControlParameterWithBtn>())
            {
                var setupService = _setupServices.FirstOrDefault(one => one.IsThis(oneCtrl.ID_Monitor));
                if (setupService != null)
                {
                    setupService.Setup(oneCtrl);
                }
            }
 
        }
    }
}
