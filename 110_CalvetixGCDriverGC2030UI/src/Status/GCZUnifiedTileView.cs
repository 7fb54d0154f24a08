/*
 * User control that shows one tile as a combined view: a tile area, a system status strip over it
 * and an error detail panel centered in the space below the strip. Initialize supplies the status
 * UI factory, an optional destination and the ID checker; until it is called, a default updater
 * built with NullStatusUIElementFactory and no destination is used. Each UpdateUI builds a new
 * state through the updater, hands it to the strip, updates the strip and then runs UpdateSize to
 * place the error panel. The other methods forward external device data, responses, read-only mode
 * and system-check settings to the strip, and error lists to the error view model.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030UI.Status.Common;
using Calvetix.GCDriver.GC2030UI.Status.DirectControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    // シングルタイルのタイル統合ビューを表現するユーザコントロールです
    public class GCZUnifiedTileView : UserControl, IRootDataUIDirectControl
    {
        // ステータスUIの更新を司るクラス
        GCZUnifiedTileViewUpdator _unifiedTileViewUpdator
            = new GCZUnifiedTileViewUpdator(new NullStatusUIElementFactory(), null);

        // エラー詳細ユーザーコントロールのviewModelを保持する変数を宣言する
        private ErrorDetailUIViewModel _errorViewModel
            = new ErrorDetailUIViewModel();

        // 更新中に現在のクラスへ渡されている情報を保持するStateクラス
        private UnifiedTileViewState _state;

        /// <summary>
        /// 統合TileViewを初期化する
        /// </summary>
        public GCZUnifiedTileView()
        {
            // Binds the error panel to _errorViewModel while it still holds no errors;
            // SetExtStatus later puts error lists into this same object.
            InitializeComponent();
            //デフォルトValueを設定する            
            this._errorDetailUI.UpdateUI(_errorViewModel);
        }

        //
        // 初期化
        //

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="statusUIFactory">ステータスUI部品のファクトリ</param>
        /// <param name="idChecker">コマンド発行不能なステータスの場合に使用するIDチェッカー</param>
        public void Initialize(IStatusUIElementFactory statusUIFactory, CommandIDChecker idChecker)
        {
            // Replaces the default updater with one built on the given factory, passing null as
            // the destination.
            _unifiedTileViewUpdator = new GCZUnifiedTileViewUpdator(statusUIFactory, null, idChecker);
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="statusUIFactory">ステータスUI部品のファクトリ</param>
        /// <param name="destination">作られたStatusUIElementの登録先</param>
        /// <param name="idChecker">コマンド発行不能なステータスの場合に使用するIDチェッカー</param>
        public void Initialize(IStatusUIElementFactory statusUIFactory, IUnifiedStatusUIExtAdd destination, CommandIDChecker idChecker)
        {
            // Same as the overload above but with a destination for the StatusUIElement instances
            // the factory creates.
            _unifiedTileViewUpdator = new GCZUnifiedTileViewUpdator(statusUIFactory, destination, idChecker);
        }


        /// <summary>
        /// サイズを指定して更新する
        /// </summary>
        public void UpdateSize(EUISizeMode size)
        {
            // INITされていないので何もしない
            if (_state == null) return;

            _state.SizeMode = size;

            // システムステータス部設定
            this._systemStatusUI.SetUIMode(size);

            // エラー詳細ウィンドウ設定
            this._errorDetailUI.Left
                = (this._unifiedTileView.GetWidth() - this._errorDetailUI.Width) / 2;

            // With the designer sizes, if the tile reports 905 by 235: Left above is (905 - 430) /
            // 2 = 237, the area below a 40-high strip is 235 - 40 = 195, and Top is 40 + (195 -
            // 160) / 2 = 57 with integer division.
            int errorDetailAreaHeight
                = this._unifiedTileView.GetHeight() - this._systemStatusUI.Height;

            this._errorDetailUI.Top
                = this._systemStatusUI.Height + ((errorDetailAreaHeight - this._errorDetailUI.Height) / 2);
        }


        /// <summary>
        /// シングルTileModeで使用しているユーザーコントロールを更新します。
        /// </summary>
        /// <param name="viewModel">viewModelを受け取ります。</param>
        public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // The tile view, both view models and _errorViewModel go to the updater, which returns
            // a new state on every call, replacing the last one.
            _state = _unifiedTileViewUpdator.
                CretateStateAndInitUI(this._unifiedTileView, viewModel, commandViewModel, _errorViewModel);

            // The strip gets the new state before its own UpdateUI runs.
            _systemStatusUI.SetTileState(_state);
            this._systemStatusUI.UpdateUI(viewModel, commandViewModel);

            // Applies the size mode held by the new state, which also recenters the error panel.
            UpdateSize(_state.SizeMode);
        }

        public void AddExtDevcieID(EDllID extDeviceID)
        {
            this._systemStatusUI.AddExtDevice(extDeviceID);
        }

        public void ClearExtDeviceID()
        {
            this._systemStatusUI.ClearExtDeviceID();
        }

        public void SetExtStatus(EDllID dllID,
                                 GCDriver.GCDriverExtension.IExtensionStatusSummary extSummary,
                                 bool connected,
                                 GCDriver.GCDriverExtension.ExtSysCheckStatus extSystemCheckStatus,
                                 List<GCDriver.GCDriverExtension.ExtErrorData> errorList)
        {
            // The error list goes to the view model that _errorDetailUI was bound to in the
            // constructor.
            this._systemStatusUI.SetExtStatus(dllID, extSummary, extSystemCheckStatus);
            this._errorViewModel.SetErrorData(errorList);
        }

        /// <summary>
        /// 外部デバイスの実行結果文字をセットする
        /// </summary>
        /// <param name="dllID">外部デバイスのID</param>
        /// <param name="responseXML">外部デバイスの実行結果文字列</param>
        public void SetExtResponse(EDllID dllID, string responseXML)
        {
            this._systemStatusUI.SetExtResponse(dllID, responseXML);
        }

        public void SetExtReadonly(bool isReadonly)
        {
            this._systemStatusUI.SetExtReadonly(isReadonly);
        }

        public void SetSystemCheckUIFactory(IDirectControlUIFactoryPlugInSystemCheck systemCheckUIFactory)
        {
            this._systemStatusUI.SetSystemCheckUIFactory(systemCheckUIFactory);
        }

        /// <summary>
        /// Keys for SetSystemCheckExternalData: the string overload handles ExtOperatorName,
        /// SystemName and NodeName, the bool overload the four Enable keys; None, or a key passed
        /// to the other overload, changes nothing.
        /// </summary>
        public enum EExtDataID
        {
            None,
            EnableLog,
            EnableExtOperatorName,
            ExtOperatorName,
            EnableSystemName,
            SystemName,
            EnableNodeName,
            NodeName
        }
        /// <summary>
        /// Each matching key forwards the text to the strip and returns at once.
        /// </summary>
        public void SetSystemCheckExternalData(EExtDataID id, string value)
        {
            var settings = new GC2030OptionalSettings();

            if (id == EExtDataID.ExtOperatorName)
            {
                this._systemStatusUI.
                    SetSystemCheckOperatorName(value);
                return;
            }
            if (id == EExtDataID.SystemName)
            {
                this._systemStatusUI.
                    SetSystemCheckSystemName(value);
                return;
            }
            if (id == EExtDataID.NodeName)
            {
                this._systemStatusUI.
                    SetSystemCheckNodeName(value);
                return;
            }
        }
        /// <summary>
        /// Bool values switch the Enable settings on the strip; each key maps to one setter.
        /// </summary>
        public void SetSystemCheckExternalData(EExtDataID id, bool value)
        {
            // Enable系
            if (id == EExtDataID.EnableLog)
            {
                this._systemStatusUI.
                    SetSystemCheckEnableLog(value);
                return;
            }
            if (id == EExtDataID.EnableExtOperatorName)
            {
                this._systemStatusUI.
                    SetSystemCheckEnableOperatorName(value);
                return;
            }
            if (id == EExtDataID.EnableSystemName)
            {
                this._systemStatusUI.
                    SetSystemCheckEnableSystemName(value);
                return;
            }
            if (id == EExtDataID.EnableNodeName)
            {
                this._systemStatusUI.
                    SetSystemCheckEnableNodeName(value);
                return;
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private UnifiedTileView _unifiedTileView;
        private SystemStatusUI _systemStatusUI;
        private ErrorDetailUI _errorDetailUI;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added error panel first, so it sits at the front of the z-order above the
        /// status strip, which in turn sits above the tile view at the back; the strip and error
        /// panel overlap the tile area.
        /// </summary>
        private void InitializeComponent()
        {
            this._unifiedTileView = new Calvetix.GCDriver.GCUIControl.TileStatusUI.UnifiedTileView();
            this._systemStatusUI = new Calvetix.GCDriver.GC2030UI.Status.Common.SystemStatusUI();
            this._errorDetailUI = new Calvetix.GCDriver.GCUIControl.ErrorDetailUI();
            this.SuspendLayout();
            // 
            // _unifiedTileView
            // 
            this._unifiedTileView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(125)))), ((int)(((byte)(129)))));
            this._unifiedTileView.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._unifiedTileView.Location = new System.Drawing.Point(0, 0);
            this._unifiedTileView.Margin = new System.Windows.Forms.Padding(0);
            this._unifiedTileView.Name = "_unifiedTileView";
            this._unifiedTileView.Size = new System.Drawing.Size(905, 235);
            this._unifiedTileView.SizeMode = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            this._unifiedTileView.TabIndex = 1;
            // 
            // _systemStatusUI
            // 
            this._systemStatusUI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(125)))), ((int)(((byte)(129)))));
            this._systemStatusUI.Location = new System.Drawing.Point(3, 11);
            this._systemStatusUI.MaximumSize = new System.Drawing.Size(1036, 54);
            this._systemStatusUI.MinimumSize = new System.Drawing.Size(772, 40);
            this._systemStatusUI.Name = "_systemStatusUI";
            this._systemStatusUI.Size = new System.Drawing.Size(772, 40);
            this._systemStatusUI.TabIndex = 6;
            // 
            // _errorDetailUI
            // 
            this._errorDetailUI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._errorDetailUI.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._errorDetailUI.Location = new System.Drawing.Point(237, 65);
            this._errorDetailUI.Name = "_errorDetailUI";
            this._errorDetailUI.Size = new System.Drawing.Size(430, 160);
            this._errorDetailUI.TabIndex = 7;
            // 
            // GCZUnifiedTileView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this._errorDetailUI);
            this.Controls.Add(this._systemStatusUI);
            this.Controls.Add(this._unifiedTileView);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GCZUnifiedTileView";
            this.Size = new System.Drawing.Size(905, 235);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
