/*
 * Shows one AOC autosampler as a status tile holding six prebuilt status views, one for each pair
 * of content mode (detail, normal, simple) and size (large, small). All six are stacked in one
 * panel and switched by visibility. The constructor picks the AOC's status object, finds from the
 * configuration which autosampler sits on the given line and its unit type, and hands those to
 * every view. UpdateUI stores the ID, pushes new data into all six views, then resets the display
 * to Normal/Small. SelectUI later shows the requested pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030UI.Status.AOC;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// GC2030 AOC(New Type) 表示用 TileUI ユーザーコントロール
    /// </summary>
    public class AOCTile : UserControl, Calvetix.GCDriver.GCUIControl.TileStatusUI.IModuleTileView, IRootDataUIDirectControl
    {
        private System.ComponentModel.IContainer components;

        private UltraPanel _contentsPanel;

        /// <summary>
        /// Set from the view model on each UpdateUI and returned by GetID; null before the first
        /// update.
        /// </summary>
        private string _id;

        /// <summary>
        /// Last view chosen by SelectUI; UpdateUI leaves it unchanged even though it shows another
        /// view.
        /// </summary>
        private AOCStatusUIBase _displayControl;

        /// <summary>
        /// モジュールのステータスUI取得用のディクショナリ、Keyが[コンテンツ種別ID]、ValueのKeyが[サイズ種別ID]
        /// </summary>
        private Dictionary<EUIContentsMode, Dictionary<EUISizeMode, AOCStatusUIBase>> _dicStatusUI = new Dictionary<EUIContentsMode, Dictionary<EUISizeMode, AOCStatusUIBase>>();

        /// <summary>
        /// AOCIDを確認するためのステータスIDリスト
        /// </summary>
        private List<AutoSamplerModuleConfig> _autoSamplerLineNoIdData = new List<AutoSamplerModuleConfig>();
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="statusID">ステータスID</param>
        /// <param name="lineNo">ラインNo</param>
        /// <param name="configViewModel">コンフィグViewModel</param>
        /// <param name="refStatusData">参照ステータス</param>
        /// <param name="refConfigData">参照コンフィギュレーション</param>
        public AOCTile(string statusID, ELineNo lineNo, IViewModelStruct configViewModel, GCZStatusData refStatusData, GCZConfigData refConfigData)
        {
            InitializeComponent();

            // Any statusID other than AOC1's ID selects AOC2's status, so an unknown ID does not
            // fail here.
            AOCStatus currntAocStatus = (refStatusData.AOCsStatus.AOC1Status.GetID() == statusID ?
                                         refStatusData.AOCsStatus.AOC1Status : refStatusData.AOCsStatus.AOC2Status);

            // The order here is the search order in GetAocData: when several autosamplers are set
            // to the same line, the first in this list wins.
            _autoSamplerLineNoIdData.Add(refConfigData.Modules.GCAutoSamplers.AOC20i);
            _autoSamplerLineNoIdData.Add(refConfigData.Modules.GCAutoSamplers.AOC20is);
            _autoSamplerLineNoIdData.Add(refConfigData.Modules.GCAutoSamplers.AOC20dM);
            _autoSamplerLineNoIdData.Add(refConfigData.Modules.GCAutoSamplers.AOC20dS);

            string aocIndicateLineNoNum = string.Empty;
            string deviceType = string.Empty;
            // All three results stay empty when no autosampler matches lineNo or its unit type has
            // no view model, and the views are then built with empty strings.
            string aocIndicateLineNo = GetAocData(configViewModel, lineNo, out aocIndicateLineNoNum, out deviceType);

            //高度表示
            var _AOCStatusUI_FoldAdvanced = new Dictionary<EUISizeMode, AOCStatusUIBase>();
            // Only the detail views receive the device type.
            _AOCStatusUI_FoldAdvanced.Add(EUISizeMode.Large, new L_AOCAdvanceStatusUI(refStatusData, currntAocStatus, aocIndicateLineNo, deviceType));
            _AOCStatusUI_FoldAdvanced.Add(EUISizeMode.Small, new S_AOCAdvanceStatusUI(refStatusData, currntAocStatus, aocIndicateLineNo, deviceType));
            _dicStatusUI.Add(EUIContentsMode.Detail, _AOCStatusUI_FoldAdvanced);

            //Normal表示
            var _oLeftAOCStatusUI_Normal = new Dictionary<EUISizeMode, AOCStatusUIBase>();
            _oLeftAOCStatusUI_Normal.Add(EUISizeMode.Large, new L_AOCNormalStatusUI(refStatusData, currntAocStatus, aocIndicateLineNo));
            _oLeftAOCStatusUI_Normal.Add(EUISizeMode.Small, new S_AOCNormalStatusUI(refStatusData, currntAocStatus, aocIndicateLineNo));
            _dicStatusUI.Add(EUIContentsMode.Normal, _oLeftAOCStatusUI_Normal);

            //Simple表示
            var _AOCStatusUI_Simple = new Dictionary<EUISizeMode, AOCStatusUIBase>();
            _AOCStatusUI_Simple.Add(EUISizeMode.Large, new L_AOCSimpleStatusUI(refStatusData, currntAocStatus, aocIndicateLineNo));
            _AOCStatusUI_Simple.Add(EUISizeMode.Small, new S_AOCSimpleStatusUI(refStatusData, currntAocStatus, aocIndicateLineNo));
            // Simple views are stored under EUIContentsMode.Abstruct, so SelectUI must be called
            // with that value to reach them.
            _dicStatusUI.Add(EUIContentsMode.Abstruct, _AOCStatusUI_Simple);

            List<AOCStatusUIBase> uiList = new List<AOCStatusUIBase>();
            _dicStatusUI.Values.ToList().ForEach(n => uiList.AddRange(n.Values.ToList()));
            foreach (var one in uiList)
            {
                // All six views share the panel with Dock Fill, so they overlap fully and only
                // visibility decides which one is seen.
                one.Dock = DockStyle.Fill;
                // Receives the autosampler's line-number status ID, not its display name.
                one.SetIndicateLineNo(configViewModel, aocIndicateLineNoNum);
                _contentsPanel.ClientArea.Controls.Add(one);
            }
            return;
        }

        /// <summary>
        /// UI更新
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {

            this._id = viewModel.ID;
            List<AOCStatusUIBase> uiList = new List<AOCStatusUIBase>();
            _dicStatusUI.Values.ToList().ForEach(n => uiList.AddRange(n.Values.ToList()));

            //ユーザーコントロールに基づいて、データを更新
            uiList.ForEach((AOCStatusUIBase one) =>
            {
                // Every view is updated, hidden ones included, so whichever view SelectUI shows
                // next already holds the latest data.
                one.UpdateUI(viewModel, commandViewModel);
            });

            uiList.ForEach((AOCStatusUIBase one) =>
            {
                one.Visible = false;
            });

            // Each update resets the tile to the Normal/Small view, overriding any earlier
            // SelectUI choice until SelectUI is called again.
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

        /// <summary>
        /// SelectUI
        /// </summary>
        /// <param name="contents"></param>
        /// <param name="size"></param>
        public void SelectUI(EUIContentsMode contents, EUISizeMode size)
        {
            // Hides all six views before showing one, so exactly one is visible afterwards.
            _dicStatusUI.Values.ToList().ForEach(n => n.Values.ToList().ForEach(m => m.Visible = false));
            // The dictionary indexers throw KeyNotFoundException for any mode or size outside the
            // three content modes and two sizes registered in the constructor.
            _displayControl = _dicStatusUI[contents][size];
            _displayControl.Visible = true;
            _displayControl.SetUIMode(contents, size);
        }

        private string GetAocData(IViewModelStruct configViewModel, ELineNo lineNo, out string lineNoID, out string deviceType)
        {
            string aocIndicateLineNo = string.Empty;
            lineNoID = string.Empty;
            deviceType = string.Empty;
            AutoSamplerModuleConfig moduleconfig = null;
            ViewModelFindService viewModelFindService = new ViewModelFindService();
            //AOCへ接続しているオートサンプラの特定
            foreach (var one in _autoSamplerLineNoIdData)
            {
                // Each autosampler's line-number setting is looked up by its status ID in the
                // config view model; one with no enum view model is skipped.
                var lineNoViewModel = viewModelFindService.Find(one.LineNo.GetID(), configViewModel) as ViewModelEnum;
                if (lineNoViewModel != null)
                {
                    // Enum.Parse needs the value to be an ELineNo name or number and throws
                    // otherwise.
                    ELineNo viewModelLineNo = (ELineNo)Enum.Parse(typeof(ELineNo), lineNoViewModel.Value);
                    if (viewModelLineNo == lineNo)
                    {
                        moduleconfig = one;
                        break;
                    }
                }
            }

            //見つけたオートサンプラへ接続しているAOCのIDを表示用に保存
            if (moduleconfig != null)
            {
                {
                    lineNoID = moduleconfig.LineNo.GetID();

                    //見つけたオートサンプラのIDからViewModelを特定して表示名と、Configで使用している値を保存する
                    var viewModel = viewModelFindService.Find(moduleconfig.AOCInfo.UnitType.GetID(), configViewModel) as ViewModelEnum;
                    // DisplayValue becomes the text shown on the views and Value the device type
                    // passed to the detail views; both stay empty if the unit type has no enum
                    // view model.
                    if (viewModel != null)
                    {
                        aocIndicateLineNo = viewModel.DisplayValue;
                        deviceType = viewModel.Value;
                    }
                }
            }
            return aocIndicateLineNo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._contentsPanel = new UltraPanel();
            this._contentsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Dock = DockStyle.Fill;
            this._contentsPanel.Location = new System.Drawing.Point(0, 0);
            this._contentsPanel.Name = "_contentsPanel";
            this._contentsPanel.Size = new System.Drawing.Size(150, 150);
            this._contentsPanel.TabIndex = 0;
            // 
            // AOCTile
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._contentsPanel);
            this.Name = "AOCTile";
            this._contentsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
