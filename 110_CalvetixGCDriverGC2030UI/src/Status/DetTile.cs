/*
 * Builds the status tile for one detector, chosen by statusID from the four detectors in the
 * status data. The constructor pairs each detector's status with its module config under the same
 * ID. It then creates six status controls, one for each of three content modes (Detail, Normal,
 * Abstruct) in two sizes (Large, Small). All six are docked Fill and stacked in one panel, so
 * which one is visible decides what is shown. UpdateUI pushes the view models into all six
 * controls and shows Normal/Small. SelectUI hides all six and shows the requested combination.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status.Det;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverUI;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// 検出器ステータス表示タイル
    /// </summary>
    public class DetTile : UserControl, IModuleTileView
    {
        //Field

        private string _id;

        /// <summary>
        /// 現在表示中の検出器ステータス表示用Control
        /// </summary>
        private DetStatusUIBase _displayControl;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Host panel in which all six status controls are stacked on top of each other.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _contentsPanel;

        /// <summary>
        /// 検出器ステータス表示用Controlの辞書
        /// </summary>
        private Dictionary<EUIContentsMode, Dictionary<EUISizeMode, DetStatusUIBase>> _dicStatusUI
                                        = new Dictionary<EUIContentsMode, Dictionary<EUISizeMode, DetStatusUIBase>>();

        /// <summary>
        /// 検出器ステータスの辞書
        /// </summary>
        private Dictionary<string, DetStatus> _dictDetStatus = new Dictionary<string, DetStatus>();

        /// <summary>
        /// 検出器個別コンフィグの辞書
        /// </summary>
        private Dictionary<string, DetModuleConfig> _dictDetModuleConfig = new Dictionary<string, DetModuleConfig>();

        //コンストラクタ
        /// <summary>
        /// 検出器ステータス表示タイル全体
        /// </summary>
        /// <param name="statusID"></param>
        /// <param name="lineNo"></param>
        /// <param name="configViewModel"></param>
        /// <param name="refStatusData"></param>
        /// <param name="refConfigData"></param>
        public DetTile(string statusID, ELineNo lineNo, IViewModelStruct configViewModel, GCZStatusData refStatusData, GCZConfigData refConfigData)
        {
            // Must run first, because the end of the constructor adds controls to _contentsPanel,
            // which is created here.
            InitializeComponent();

            //更新対象のデータのリストを作る(本当はパーサーでやる)
            {
                // Keyed by each status object's GetID. Add throws if two detectors return the same
                // ID.
                _dictDetStatus.Add(refStatusData.DetsStatus.Det1Status.GetID(), refStatusData.DetsStatus.Det1Status);
                _dictDetStatus.Add(refStatusData.DetsStatus.Det2Status.GetID(), refStatusData.DetsStatus.Det2Status);
                _dictDetStatus.Add(refStatusData.DetsStatus.Det3Status.GetID(), refStatusData.DetsStatus.Det3Status);
                _dictDetStatus.Add(refStatusData.DetsStatus.Det4Status.GetID(), refStatusData.DetsStatus.Det4Status);

                // Uses the same status IDs as keys, so one statusID picks a matching pair, e.g.
                // the ID of Det2Status selects Det2Status and GCDets.Det2.
                _dictDetModuleConfig.Add(refStatusData.DetsStatus.Det1Status.GetID(), refConfigData.Modules.GCDets.Det1);
                _dictDetModuleConfig.Add(refStatusData.DetsStatus.Det2Status.GetID(), refConfigData.Modules.GCDets.Det2);
                _dictDetModuleConfig.Add(refStatusData.DetsStatus.Det3Status.GetID(), refConfigData.Modules.GCDets.Det3);
                _dictDetModuleConfig.Add(refStatusData.DetsStatus.Det4Status.GetID(), refConfigData.Modules.GCDets.Det4);
            }

            // statusID must equal one of the four detector IDs; otherwise the indexer throws
            // KeyNotFoundException.
            DetStatus myStatus = _dictDetStatus[statusID];
            DetModuleConfig myModuleConfig = _dictDetModuleConfig[statusID];
            // The config's line-number ID, later passed to every status control through
            // SetIndicateLineNo.
            var refConnectLineNo = myModuleConfig.LineNo.GetID();
            // Display name from the config view model, or an empty string when it cannot be found.
            var name = GetDetectorName(configViewModel, myModuleConfig);


            //対応する検出器ステータスUIをDict化
            {
                //AdvanceUI
                {
                    var contentsDict = new Dictionary<EUISizeMode, DetStatusUIBase>();
                    contentsDict.Add(
                        EUISizeMode.Large,
                        new L_DetAdvanceStatusUI(refStatusData, myStatus, myModuleConfig, configViewModel, name));


                    contentsDict.Add(
                        EUISizeMode.Small,
                        new S_DetAdvanceStatusUI(refStatusData, myStatus, myModuleConfig, configViewModel, name));

                    // The Advance controls are stored under the Detail key, which SelectUI and
                    // UpdateUI use to look them up.
                    _dicStatusUI.Add(EUIContentsMode.Detail, contentsDict);
                }

                //NormalUI
                {
                    var contentsDict = new Dictionary<EUISizeMode, DetStatusUIBase>();
                    contentsDict.Add(
                        EUISizeMode.Large,
                        new L_DetNormalStatusUI(refStatusData, myStatus, myModuleConfig, configViewModel, name));


                    contentsDict.Add(
                        EUISizeMode.Small,
                        new S_DetNormalStatusUI(refStatusData, myStatus, myModuleConfig, configViewModel, name));

                    _dicStatusUI.Add(EUIContentsMode.Normal, contentsDict);
                }

                //簡易UI
                {
                    var contentsDict = new Dictionary<EUISizeMode, DetStatusUIBase>();
                    contentsDict.Add(
                        EUISizeMode.Large,
                        new L_DetSimpleStatusUI(refStatusData, myStatus, myModuleConfig, configViewModel, name));


                    contentsDict.Add(
                        EUISizeMode.Small,
                        new S_DetSimpleStatusUI(refStatusData, myStatus, myModuleConfig, configViewModel, name));


                    // The Simple controls are stored under the Abstruct key.
                    _dicStatusUI.Add(EUIContentsMode.Abstruct, contentsDict);
                }

                var uiList = new List<DetStatusUIBase>();
                // Flattens the nested dictionary into a single list of the six controls.
                _dicStatusUI.Values.ToList().ForEach(n => uiList.AddRange(n.Values.ToList()));
                uiList.ForEach(n =>
                {
                    // Every control fills the panel, so they overlap completely and only
                    // visibility separates them.
                    n.Dock = DockStyle.Fill;
                    n.SetIndicateLineNo(configViewModel, refConnectLineNo);
                    _contentsPanel.ClientArea.Controls.Add(n);
                });

            }
        }

        #region IModuleTileViewインターフェイス実装

        /// <summary>
        /// 表示データ更新
        /// </summary>
        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // Overwritten on every call; GetID returns null until UpdateUI has run once.
            _id = viewModel.ID; //IDUpdataは問答無用で更新

            var uiList = new List<DetStatusUIBase>();
            _dicStatusUI.Values.ToList().ForEach(n => uiList.AddRange(n.Values.ToList()));

            // Updates all six controls, hidden ones included, so a later SelectUI switch shows
            // current data.
            uiList.ForEach(one => { one.UpdateUI(viewModel, commandViewModel); });

            // Each update resets the display to Normal/Small, replacing whatever SelectUI chose
            // before.
            uiList.ForEach(n => n.Visible = false);
            _dicStatusUI[EUIContentsMode.Normal][EUISizeMode.Small].Visible = true;

        }


        public string GetID()
        {
            return _id;
        }

        public void SetVisible(bool visible)
        {
            this.Visible = visible;
        }

        #endregion


        /// <summary>
        /// 指定された内容に従ってUIを切り替える。
        /// </summary>
        /// <param name="contents"></param>
        /// <param name="size"></param>
        public void SelectUI(EUIContentsMode contents, EUISizeMode size)
        {
            // Hides every control first, so exactly one remains visible afterwards.
            _dicStatusUI.Values.ToList()
                        .ForEach(n => n.Values.ToList().ForEach(m => m.Visible = false));

            // Throws KeyNotFoundException for a mode or size not registered in the constructor.
            // Only the six Detail/Normal/Abstruct × Large/Small combinations exist.
            _displayControl =  _dicStatusUI[contents][size];
            _displayControl.Visible = true;
            // The selected control is told its own mode and size after it becomes visible.
            _displayControl.SetUIMode(contents, size);
        }

        //ビュー用にS,Lが切り替わらない方の親フォルダーのName(ex. Det2,Ser2,Oven2）を出す
        private string GetDetectorName(IViewModelStruct configViewModel, DetModuleConfig refConfigId)
        {
            string result = string.Empty;
            var findService = new ViewModelFindService();
            // Looks up the view model by the config's Name ID. The as-cast gives null when nothing
            // is found or the result is not a ViewModelString, so result stays empty.
            var unitNameModel = findService.Find(refConfigId.Name.GetID(), configViewModel) as ViewModelString;
            if (unitNameModel != null)
            {
                result = unitNameModel.Value;
            }
            return result;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it has been assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._contentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._contentsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contentsPanel.Location = new System.Drawing.Point(0, 0);
            this._contentsPanel.Name = "_contentsPanel";
            this._contentsPanel.Size = new System.Drawing.Size(150, 150);
            this._contentsPanel.TabIndex = 1;
            // 
            // DetTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._contentsPanel);
            this.Name = "DetTile";
            this._contentsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
