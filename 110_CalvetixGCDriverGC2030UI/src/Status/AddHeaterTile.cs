/*
 * Shows the additional heater status as one tile. The tile switches among six prebuilt views:
 * three content modes, each in a large and a small size. The constructor pairs each of eight
 * heater configs with its status object by ID. It then asks the config view model which heaters
 * are in use and builds every view from that one filtered list. UpdateUI pushes new data to all
 * views and resets the display to Normal/Small. SelectUI then shows exactly one view.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Definitions;

using Calvetix.GCDriver.GC2030UI.Status.AddHeater;


namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// 追加ヒータステータスUIの実装
    /// </summary>
    public partial class AddHeaterTile : UserControl, IModuleTileView, IRootDataUIDirectControl
    {
        /// <summary>
        /// UIモード毎のUIリスト
        /// </summary>
        private Dictionary<
            EUIContentsMode, 
            Dictionary<EUISizeMode, AddHeaterStatusUIBase>> _dicStatusUI = 
                new Dictionary<EUIContentsMode, Dictionary<EUISizeMode, AddHeaterStatusUIBase>>();
        /// <summary>
        /// ユニットタイルレベルのConfigデータ（追加ヒータ）
        /// </summary>
        private List<HeaterModuleConfig> _heaterModuleList = new List<HeaterModuleConfig>();
        /// <summary>
        /// IDをKeyにした，ヒータレベルのステータスデータ
        /// </summary>
        private Dictionary<string, HeaterStatus> _dictHeaterStatus = new Dictionary<string, HeaterStatus>();
        /// <summary>
        /// ユニットID（GCZ000_A00）
        /// </summary>
        private string _id;
        /// <summary>
        /// 現在のUI
        /// </summary>
        private AddHeaterStatusUIBase _displayControl;
        private GCZConfigData _refConfigData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddHeaterTile(string statusID, IViewModelStruct configViewModel, GCZStatusData refStatusData, GCZConfigData refConfigData)
            : base()
        {
            // Must run first, because the loop at the end of the constructor adds the views to
            // _contentsPanel, which InitializeComponent creates.
            this.InitializeComponent();
            this._refConfigData = refConfigData;
            // The order of this list sets the order of heaters in every view, since
            // GetUseAddHeaterData walks it in sequence.
            this._heaterModuleList.Add(refConfigData.Modules.GCHeaters.HeaterINJ1);
            this._heaterModuleList.Add(refConfigData.Modules.GCHeaters.HeaterDet1);
            this._heaterModuleList.Add(refConfigData.Modules.GCHeaters.HeaterINJ2);
            this._heaterModuleList.Add(refConfigData.Modules.GCHeaters.HeaterDet2);
            this._heaterModuleList.Add(refConfigData.Modules.GCHeaters.HeaterAUX3);
            this._heaterModuleList.Add(refConfigData.Modules.GCHeaters.HeaterAUX4);
            this._heaterModuleList.Add(refConfigData.Modules.GCHeaters.HeaterAUX5);
            this._heaterModuleList.Add(refConfigData.Modules.GCHeaters.HeaterSAT);

            // Dictionary.Add throws if two heater configs return the same ID, so the IDs must be
            // distinct.
            this._dictHeaterStatus.Add(refConfigData.Modules.GCHeaters.HeaterINJ1.GetID(), refStatusData.HeatersStatus.Inj1Status);
            this._dictHeaterStatus.Add(refConfigData.Modules.GCHeaters.HeaterDet1.GetID(), refStatusData.HeatersStatus.Det1Status);
            this._dictHeaterStatus.Add(refConfigData.Modules.GCHeaters.HeaterINJ2.GetID(), refStatusData.HeatersStatus.Inj2Status);
            this._dictHeaterStatus.Add(refConfigData.Modules.GCHeaters.HeaterDet2.GetID(), refStatusData.HeatersStatus.Det2Status);
            this._dictHeaterStatus.Add(refConfigData.Modules.GCHeaters.HeaterAUX3.GetID(), refStatusData.HeatersStatus.AUX3Status);
            this._dictHeaterStatus.Add(refConfigData.Modules.GCHeaters.HeaterAUX4.GetID(), refStatusData.HeatersStatus.AUX4Status);
            this._dictHeaterStatus.Add(refConfigData.Modules.GCHeaters.HeaterAUX5.GetID(), refStatusData.HeatersStatus.AUX5Status);
            this._dictHeaterStatus.Add(refConfigData.Modules.GCHeaters.HeaterSAT.GetID(), refStatusData.HeatersStatus.SATStatus);

            // Must come after both collections above are filled, because GetUseAddHeaterData reads
            // them. The same list instance is handed to all six views.
            List<AddHeaterStatusData> heaterList = GetUseAddHeaterData(configViewModel, refStatusData);

            // L_Advance
            Dictionary<EUISizeMode, AddHeaterStatusUIBase> l_advance = new Dictionary<EUISizeMode, AddHeaterStatusUIBase>();
            l_advance.Add(EUISizeMode.Large, new L_HeaterAdvanceStatusUI(refStatusData, heaterList));
            l_advance.Add(EUISizeMode.Small, new S_HeaterAdvanceStatusUI(refStatusData, heaterList));
            // The Detail mode is filled with the Advance views, and the next two groups map Normal
            // to Normal and Abstruct to Simple.
            this._dicStatusUI.Add(EUIContentsMode.Detail, l_advance);

            Dictionary<EUISizeMode, AddHeaterStatusUIBase> l_normal = new Dictionary<EUISizeMode, AddHeaterStatusUIBase>();
            l_normal.Add(EUISizeMode.Large, new L_HeaterNormalStatusUI(refStatusData, heaterList));
            l_normal.Add(EUISizeMode.Small, new S_HeaterNormalStatusUI(refStatusData, heaterList));
            this._dicStatusUI.Add(EUIContentsMode.Normal, l_normal);

            Dictionary<EUISizeMode, AddHeaterStatusUIBase> l_simple = new Dictionary<EUISizeMode, AddHeaterStatusUIBase>();
            l_simple.Add(EUISizeMode.Large, new L_HeaterSimpleStatusUI(refStatusData, heaterList));
            l_simple.Add(EUISizeMode.Small, new S_HeaterSimpleStatusUI(refStatusData, heaterList));
            this._dicStatusUI.Add(EUIContentsMode.Abstruct, l_simple);

            List<AddHeaterStatusUIBase> uiList = new List<AddHeaterStatusUIBase>();
            // Flattens the two-level dictionary, 3 modes × 2 sizes, into 6 controls.
            this._dicStatusUI.Values.ToList().ForEach(d => uiList.AddRange(d.Values.ToList()));
            //初期化後に既定のUIをPanelに貼り付ける
            foreach (var one in uiList)
            {
                one.Dock = DockStyle.Fill;
                // All six views stay in the panel at once, filling it, and only the Visible flag
                // decides which one the user sees.
                this._contentsPanel.ClientArea.Controls.Add(one);
            }
        }

        #region IModuleTileView メンバ

        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // GetID returns null until this first runs.
            this._id = viewModel.ID;
            List<AddHeaterStatusUIBase> uiList = new List<AddHeaterStatusUIBase>();
            this._dicStatusUI.Values.ToList().ForEach(d => uiList.AddRange(d.Values.ToList()));
            // Every view is updated, including hidden ones, so switching with SelectUI later shows
            // current data without another update.
            uiList.ForEach(one =>
            {
                // The hide-all and show-default steps after this loop mean each update resets the
                // tile to Normal/Small, whatever SelectUI chose before. _displayControl is not
                // changed.
                one.UpdateUI(viewModel, commandViewModel);
            });
            //全て非表示化する
            uiList.ForEach(one => { one.Visible = false; });
            //第一表示
            this._dicStatusUI[EUIContentsMode.Normal][EUISizeMode.Small].Visible = true;
        }

        public string GetID() { return this._id; }
        public void SetVisible(bool visible)
        {
            this.Visible = visible;
        }

        #endregion

        #region IRootDataUIDirectControl メンバ

        /// <summary>
        /// Both keys must be among those registered in the constructor, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public void SelectUI(EUIContentsMode contents, EUISizeMode size)
        {
            //初期化
            this._dicStatusUI.Values.ToList()
                .ForEach(n => n.Values.ToList()
                    .ForEach(m => m.Visible = false));
            // Kept so the current view is known, though UpdateUI does not read it.
            this._displayControl = this._dicStatusUI[contents][size];
            this._displayControl.Visible = true;
            // Visibility is set before SetUIMode, so the chosen view is already shown when it
            // receives its mode.
            this._displayControl.SetUIMode(contents, size);
        }

        #endregion

        /// <summary>
        /// クラスが保持するヒータリストのDataをモデルから取得し，GCZUnitレベルの使用ヒータリストを
        /// 戻り値とする
        /// </summary>
        private List<AddHeaterStatusData> GetUseAddHeaterData(IViewModelStruct configViewModel, GCZStatusData refStatusData)
        {
            // Example: if only INJ1 and Det1 have their Use flag true, the result holds two
            // entries in that order, and the other six heaters are left out.
            List<AddHeaterStatusData> refHeaterStatusDataList = new List<AddHeaterStatusData>();
            ViewModelFindService finder = new ViewModelFindService();
            foreach (var one in this._heaterModuleList)
            {
                // The as cast yields null both when no item with that ID is found and when the
                // item is not a ViewModelBool.
                var use = finder.Find(one.Use.GetID(), configViewModel) as ViewModelBool;
                // Such a heater is skipped rather than treated as unused or as an error.
                if (use == null) { continue; }

                //使用可
                if (use.Value)
                {
                    AddHeaterStatusData data = new AddHeaterStatusData();
                    data.ConfigData = one;
                    // Looked up by the same ID used as the key in the constructor, so every config
                    // in _heaterModuleList has an entry here.
                    data.HeaterStatus = this._dictHeaterStatus[one.GetID()];//「ﾋｰﾀ1」等
                    refHeaterStatusDataList.Add(data);
                }
            }
            return refHeaterStatusDataList;
        }


        
    }
}
