/*
 * A status tile for one injector. The four-argument constructor shows the device name and builds
 * eight setup services, one each for temperature, pressure, column flow, linear velocity, split
 * ratio, total flow, reference gas flow and purge flow. Each service carries the field's monitor,
 * set and ready IDs plus a command ID, and only the temperature service gets a non-empty command
 * ID. SetControlCommand reads _displayControlList, which this class never fills; the list is
 * protected, so a subclass can fill it before the call. Each indicator control is then matched by
 * its monitor ID to a service, which sets it up. With the parameterless constructor the service
 * list stays empty, so SetControlCommand changes no control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

// KV依存
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status.Common;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030Config;


namespace Calvetix.GCDriver.GC2030UI.Status.Inj
{
    public partial class InjStatusUIBase : StatusTileBase
    {
        /// <summary>
        /// 現在表示している装置の設定に紐付いて情報を表示させている装置のコントロール。
        /// 基底クラスに「派生クラスでコントロールする」ように通知する際に使用。
        /// InjStatusUIBaseでは、クエリ対象の指定 及び 取得したデータの振り分けに
        /// 使用する。
        /// </summary>
        private List<IndicateControlSetupService> _setupServices = new List<IndicateControlSetupService>();

        /// <summary>
        /// コントロールパネルの部分に表示するコントロールリスト。
        /// </summary>
        protected List<Control> _displayControlList = new List<Control>();

        /// <summary> 
        /// Constructor
        /// </summary>
        public InjStatusUIBase()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Constructor - Desiger
        /// </summary>
        public InjStatusUIBase(GCZStatusData refStatusData,
                               InjStatus injRefData,
                               InjModuleConfig injConfig,
                               string deviceName)
            : base(refStatusData)
        {
            InitializeComponent();

            // The device name passed in is shown in the tile's device information area.
            this._deviceInfoControl.SetupUI(deviceName);

            // Format "D" gives the enum's underlying integer as decimal text, so a port whose
            // value is 2 yields "2" for the placeholder in ID_TEMP_SET_INJ.
            string devNo = ((Enum)injConfig.InjPortNo.GetEnumValue()).ToString("D");
            // Temperature is the only parameter built with a command ID; the next seven pass
            // string.Empty.
            this._setupServices.Add(new IndicateControlSetupService(injRefData.Temp.GetID(),
                                   injRefData.TempSet.GetID(),
                                   string.Format(GCZCommandProvider.ID_TEMP_SET_INJ, devNo),
                                   injRefData.TempReady.GetID()));
            this._setupServices.Add(new IndicateControlSetupService(injRefData.Pressure.GetID(),
                                   injRefData.PressureSet.GetID(),
                                   string.Empty,
                                   injRefData.PressureReady.GetID()));
            this._setupServices.Add(new IndicateControlSetupService(injRefData.ColumnFlow.GetID(),
                                   injRefData.ColumnFlowSet.GetID(),
                                   string.Empty,
                                   injRefData.ColumnFlowReady.GetID()));
            this._setupServices.Add(new IndicateControlSetupService(injRefData.LinearVelocity.GetID(),
                                   injRefData.LinearVelocitySet.GetID(),
                                   string.Empty,
                                   injRefData.LinearVelocityReady.GetID()));
            this._setupServices.Add(new IndicateControlSetupService(injRefData.SplitRatio.GetID(),
                                   injRefData.SplitRatioSet.GetID(),
                                   string.Empty,
                                   injRefData.SplitRatioReady.GetID()));
            this._setupServices.Add(new IndicateControlSetupService(injRefData.TotalFlow.GetID(),
                                   injRefData.TotalFlowSet.GetID(),
                                   string.Empty,
                                   injRefData.TotalFlowReady.GetID()));
            this._setupServices.Add(new IndicateControlSetupService(injRefData.RefGasFlow.GetID(),
                                   injRefData.RefGasFlowSet.GetID(),
                                   string.Empty,
                                   injRefData.RefGasFlowReady.GetID()));
            // The eight services are added in a fixed order, which decides which one
            // FirstOrDefault returns if several claim the same monitor ID.
            this._setupServices.Add(new IndicateControlSetupService(injRefData.PurgeFlow.GetID(),
                                   injRefData.PurgeFlowSet.GetID(),
                                   string.Empty,
                                   injRefData.PurgeFlowReady.GetID()));
        }

        /// <summary> 
        /// コントロールパネルで表示させるコントロールに、
        /// 動作を紐付ける。
        /// </summary>
        protected void SetControlCommand()
        {
            // There are two passes, one for each indicator type; OfType also matches subclasses,
            // so a control that is of both types is set up twice.
            foreach (var oneCtrl in this._displayControlList.OfType<IndicateControlParameterUI>())
            {
                // The first service whose IsThis accepts the control's monitor ID is chosen.
                var service = this._setupServices.FirstOrDefault(one => one.IsThis(oneCtrl.ID_Monitor));
                // A control whose monitor ID matches no service is left as it is.
                if (service != null)
                {
                    service.Setup(oneCtrl);
                }
            }
            foreach (var oneCtrl in this._displayControlList.OfType<IndicateControlParameterWithBtn>())
            {
                // Same matching rule as the first pass, applied to the controls that have a
                // button.
                var service = this._setupServices.FirstOrDefault(one => one.IsThis(oneCtrl.ID_Monitor));
                if (service != null)
                {
                    service.Setup(oneCtrl);
                }
            }
        }
    }
}
