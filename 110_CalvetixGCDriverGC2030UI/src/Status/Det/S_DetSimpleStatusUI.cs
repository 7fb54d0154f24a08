/*
 * Builds the compact detector status panel. Once the designer creates its three parameter
 * indicators, the constructor binds each one to the intensity, temperature or pre-temperature
 * value of detStatusData and applies the shared setup from refStatusData to each. It then
 * registers every status-panel control with the base class's display list and calls
 * SetControlCommand.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Status.Det
{
    public partial class S_DetSimpleStatusUI : DetStatusUIBase
    {
        public S_DetSimpleStatusUI(GC2030Status.GCZStatusData refStatusData,
            DetStatus detStatusData,
            DetModuleConfig detConfigData,
            IViewModelStruct configViewModel,
            string deviceName) : base(refStatusData, detStatusData, detConfigData, deviceName)
        {
            // This must run first, because the indicator fields are created here and assigning IDs
            // before it would dereference null.
            InitializeComponent();

            // プロパティのセット
            _indicateStrengthParameterUI.ID_Monitor = detStatusData.Intensity.GetID();
            _indicateTempParameterUI.ID_Monitor = detStatusData.Temp.GetID();
            _indicatePreTempParamUI.ID_Monitor = detStatusData.TempPre.GetID();

            // リソース設定・デザイン設定
            SetupParamUI(refStatusData, _indicateStrengthParameterUI);
            SetupParamUI(refStatusData, _indicateTempParameterUI);
            SetupParamUI(refStatusData, _indicatePreTempParamUI);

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
