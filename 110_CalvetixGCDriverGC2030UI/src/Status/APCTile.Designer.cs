using System.Collections.Generic;
using System;
using System.Linq;
using Infragistics.Win.Misc;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status.AddFlow;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// Summary description for AddFlowTile.
    /// </summary>
    public class APCTile : System.Windows.Forms.UserControl, IModuleTileView,
        IRootDataUIDirectControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this._contentsPanel.TabIndex = 3;
            // 
            // AddFlowTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._contentsPanel);
            this.Name = "AddFlowTile";
            this._contentsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.Misc.UltraPanel _contentsPanel;

        /// <summary>
        /// ID
        /// </summary>
        private string _id;

        /// <summary>
        /// 表示中UI
        /// </summary>
        private APCStatusUIBase _displayControl;

        /// <summary>
        /// コンフィグデータ
        /// </summary>
        private GCZConfigData _refConfigData;

        /// <summary>
        /// 表示UI一覧
        /// </summary>
        Dictionary<EUIContentsMode, Dictionary<EUISizeMode, APCStatusUIBase>>
            _dicStatusUI = new Dictionary<EUIContentsMode, Dictionary<EUISizeMode, APCStatusUIBase>>();

        /// <summary>
        /// コンフィグ一覧
        /// </summary>
        List<APCModuleConfig> _apcModuleList = new List<APCModuleConfig>();

        /// <summary>
        /// ステータス一覧
        /// </summary>
        Dictionary<string, APCStatus> _dictApcStatus = new Dictionary<string, APCStatus>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="statusID"></param>
        /// <param name="configViewModel"></param>
        /// <param name="refStatusData"></param>
        /// <param name="refConfigData"></param>
        public APCTile(string statusID, IViewModelStruct configViewModel, GCZStatusData refStatusData, GCZConfigData refConfigData)
        {
            InitializeComponent();

            _refConfigData = refConfigData;

            // コンフィグリストを作成する。
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow1);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow2);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow3);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow4);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow5);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow6);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow7);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow8);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow9);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow10);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow11);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow12);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow13);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow14);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow15);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow16);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow17);
            _apcModuleList.Add(refConfigData.Modules.GCAPCs.APCFlow18);

            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow1.GetID(), refStatusData.APCsStatus.APC1);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow2.GetID(), refStatusData.APCsStatus.APC2);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow3.GetID(), refStatusData.APCsStatus.APC3);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow4.GetID(), refStatusData.APCsStatus.APC4);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow5.GetID(), refStatusData.APCsStatus.APC5);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow6.GetID(), refStatusData.APCsStatus.APC6);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow7.GetID(), refStatusData.APCsStatus.APC7);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow8.GetID(), refStatusData.APCsStatus.APC8);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow9.GetID(), refStatusData.APCsStatus.APC9);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow10.GetID(), refStatusData.APCsStatus.APC10);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow11.GetID(), refStatusData.APCsStatus.APC11);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow12.GetID(), refStatusData.APCsStatus.APC12);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow13.GetID(), refStatusData.APCsStatus.APC13);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow14.GetID(), refStatusData.APCsStatus.APC14);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow15.GetID(), refStatusData.APCsStatus.APC15);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow16.GetID(), refStatusData.APCsStatus.APC16);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow17.GetID(), refStatusData.APCsStatus.APC17);
            _dictApcStatus.Add(refConfigData.Modules.GCAPCs.APCFlow18.GetID(), refStatusData.APCsStatus.APC18);

            var modules = GetUseAddFlowrData(configViewModel, refStatusData);

            //OUT
            var dictModeStatusUI_Out = new Dictionary<EUISizeMode, APCStatusUIBase>();
            dictModeStatusUI_Out.Add(EUISizeMode.Large, new L_APCAdvanceStatusUI(refStatusData, modules));
            dictModeStatusUI_Out.Add(EUISizeMode.Small, new S_APCAdvanceStatusUI(refStatusData, modules));
            _dicStatusUI.Add(EUIContentsMode.Detail, dictModeStatusUI_Out);

            //IN
            var dictModeStatusUI_In = new Dictionary<EUISizeMode, APCStatusUIBase>();
            dictModeStatusUI_In.Add(EUISizeMode.Large, new L_APCNormalStatusUI(refStatusData, modules));
            dictModeStatusUI_In.Add(EUISizeMode.Small, new S_APCNormalStatusUI(refStatusData, modules));
            _dicStatusUI.Add(EUIContentsMode.Normal, dictModeStatusUI_In);

            //OUT(Form3)
            var dictModeStatusUI_Form3 = new Dictionary<EUISizeMode, APCStatusUIBase>();
            dictModeStatusUI_Form3.Add(EUISizeMode.Large, new L_APCNormalStatusUI(refStatusData, modules));
            dictModeStatusUI_Form3.Add(EUISizeMode.Small, new S_APCSimpleStatusUI(refStatusData, modules));
            _dicStatusUI.Add(EUIContentsMode.Abstruct, dictModeStatusUI_Form3);

            // アイテムを追加。
            List<APCStatusUIBase> uiList = new List<APCStatusUIBase>();
            _dicStatusUI.Values.ToList().ForEach((n) =>
            {
                uiList.AddRange(n.Values.ToList());
            });

            foreach (var ui in uiList)
            {
                ui.Dock = System.Windows.Forms.DockStyle.Fill;
                _contentsPanel.ClientArea.Controls.Add(ui);
            }
        }

        /// <summary>
        /// IDirectControlViewModel情報更新。
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="commandViewModel"></param>
        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            _id = viewModel.ID;

            // シートすべてｌ更新。
            List<APCStatusUIBase> uiList = new List<APCStatusUIBase>();
            _dicStatusUI.Values.ToList().ForEach((n) =>
            {
                uiList.AddRange(n.Values.ToList());
            });

            //更新
            uiList.ForEach(one => one.UpdateUI(viewModel, commandViewModel));

            uiList.ForEach(one => one.Visible = false);
            _dicStatusUI[EUIContentsMode.Normal][EUISizeMode.Small].Visible = true;
        }

        // ==============================================================
        #region IStatusTileView (メソッド)

        /// <summary>
        /// IDの取得。（Statusの配下のモジュールタイルで使用。ステータス更新の際に識別に使用される）
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>
        /// タイル自体の可視設定。
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisible(bool visible)
        {
            this.Visible = visible;
        }

        /// <summary>
        /// ラベル、サイズ、を指定してUI選択
        /// </summary>
        /// <param name="contents"></param>
        /// <param name="size"></param>
        public void SelectUI(EUIContentsMode contents, EUISizeMode size)
        {
            // 一旦すべてを不可視化して、
            _dicStatusUI.Values.ToList().ForEach((n) =>
            {
                n.Values.ToList().ForEach((m) =>
                {
                    m.Visible = false;
                });
            });

            // 選択されたラベルとサイズの一致するものを可視化する。 
            _displayControl = _dicStatusUI[contents][size];
            _displayControl.Visible = true;

            _displayControl.SetUIMode(contents, size);
        }

        /// <summary>
        /// 付加流量のみ取得
        /// </summary>
        /// <param name="configViewModel"></param>
        /// <param name="refStatusData"></param>
        /// <returns></returns>
        private List<APCStatusData> GetUseAddFlowrData(IViewModelStruct configViewModel, GCZStatusData refStatusData)
        {
            var m = new List<APCStatusData>();
            var _viewModelFindService = new ViewModelFindService();

            ViewModelBool viewModelBool;
            APCStatusData data;
            ViewModelEnum viewModelEnum;
            foreach (var mod in _apcModuleList)
            {
                viewModelBool = _viewModelFindService.Find(mod.Use.GetID(), configViewModel) as ViewModelBool;
                if (viewModelBool != null && viewModelBool.Value)
                {
                    data = new APCStatusData();
                    data.ConfigData = mod;
                    data.APCStatus = _dictApcStatus[mod.GetID()];
                    viewModelEnum = _viewModelFindService.Find(mod.ControlMode.GetID(), configViewModel) as ViewModelEnum;
                    if (viewModelEnum != null)
                    {
                        data.ControlMode = (Calvetix.TalleDex.GC2Def.AuxAPCControlMode)Enum.Parse(typeof(Calvetix.TalleDex.GC2Def.AuxAPCControlMode), viewModelEnum.Value);
                    }
                    m.Add(data);
                }
            }
            return m;
        }

        #endregion
    }


}
