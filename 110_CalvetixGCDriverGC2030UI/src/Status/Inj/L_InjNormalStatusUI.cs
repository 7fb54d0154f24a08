/*
 * Builds the large injector status panel. After the designer creates five parameter indicators,
 * the constructor binds four of them to injector monitor values and runs the shared setup from
 * refStatusData on all five. The column flow indicator is bound only for one unit and flow type
 * combination read from the configuration view model. Every status-panel control is then
 * registered with the base class's display list before SetControlCommand is called.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Properties;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Status.Inj
{
    public partial class L_InjNormalStatusUI : InjStatusUIBase
    {
        public L_InjNormalStatusUI(GCZStatusData refStatusData, InjStatus injRefData,
            InjModuleConfig injRefConfig, IViewModelStruct configViewModel, string deviceName)
            : base(refStatusData, injRefData, injRefConfig, deviceName)
        {
            InitializeComponent();

            // プロパティのセット
            _indicateTempParamCtrl.ID_Monitor = injRefData.Temp.GetID();
            _indicatePressParamCtrl.ID_Monitor = ((DoubleData)injRefData.Pressure).GetID();
            _indicateTotalFlowParamCtrl.ID_Monitor = injRefData.TotalFlow.GetID();
            _indicateRefGasParamCtrl.ID_Monitor = injRefData.RefGasFlow.GetID();
            
            // リソース設定・デザイン設定
            SetupParamUI(refStatusData, _indicateTempParamCtrl);
            SetupParamUI(refStatusData, _indicatePressParamCtrl);
            SetupParamUI(refStatusData, _indicateColumnFlowParamCtrl);
            SetupParamUI(refStatusData, _indicateTotalFlowParamCtrl);
            SetupParamUI(refStatusData, _indicateRefGasParamCtrl);

            // FlowUI－ビューのセット
            // UnitType=FLOW_XXXならカラムフローのUIを表示
            // 接続装置定義をビューから判断
            IViewModelStruct connectDevicesView = configViewModel;

            // Both views read the current selection from configViewModel, using the IDs of the
            // config's unit type and injection flow type fields.
            InvisibleEnumView<Inj_ID> unit
                = new InvisibleEnumView<Inj_ID>(connectDevicesView, injRefConfig.UnitType.GetID());
            InvisibleEnumView<FlowUnitType> unitType
                = new InvisibleEnumView<FlowUnitType>(connectDevicesView, injRefConfig.InjFlowCtrl.FlowType.GetID());

            //FLOW_XXXの時だけViewが表示される
            if (unit.Value == Inj_ID.FLCN_ONLY && unitType.Value == FlowUnitType.None)
            {
                // In every other case the column flow indicator keeps the null ID_Monitor set by
                // the designer.
                _indicateColumnFlowParamCtrl.ID_Monitor = injRefData.ColumnFlow.GetID();
            }

            //状態確認共通InjParamに登録
            foreach (System.Windows.Forms.Control item in _statusPanel.ClientArea.Controls)
            {
                _displayControlList.Add(item);
            }

            //定義
            SetControlCommand();
        }
    }
}
