/*
 * Hosts a GC2030 configuration panel and, when used, an HS10 or HS20 configuration UI attached to
 * it as an extension, and converts between their settings and one combined configuration. UpdateUI
 * parses combined XML, pushes the GC part into the panel, reads the extension ID from that GC
 * data, disposes the previous extension UI and attaches a new one. Create goes the other way: it
 * reads XML back out of both UIs into a CombinedConfigData. ValidateConfigSettings checks each UI
 * and then the data Create builds. The GC panel's dirty notifications reach the parent given to
 * SetParent.
 */
using System;
using Calvetix.GCUCDriver;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GC2030;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS20;
using Calvetix.GCDriver.HS10;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030HSS
{
    /// <summary>
    /// ICombinedUIControlResourcesインターフェース用のメソッドを含んだ管理クラスです。
    /// </summary>
    public class CombinedConfigUIControl : System.Windows.Forms.UserControl, ICombinedConfigUIControlResources, ICombinedConfigUIControl
    {
        /// <summary>
        /// Set only by the two-argument constructor. UpdateUI, SetReadOnly, ValidateConfigSettings
        /// and GetResourceInterface dereference it, so they need that constructor; Create alone
        /// handles null.
        /// </summary>
        GC2030ConfigUI _gcConfigUI;
        EDllID _deviceID = EDllID.GCZ;

        /// <summary>
        /// Current extension UI. It is null when the extension is unused or its ID is neither HS10
        /// nor HS20, and it is replaced on every UpdateUI.
        /// </summary>
        IExtensionConfig _hssConfigUI;

        /// <summary>
        /// Stays true until UpdateUI reads the flag from combined XML. Create passes it into the
        /// combined data, and it gates extension validation.
        /// </summary>
        bool _isUsingHSS = true;

        /// <summary>
        /// Null until SetParent is called; dirty notifications arriving before then are dropped.
        /// </summary>
        IUIDirtyFlagReceiver _parentUI = null;

        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the CombinedConfigUIControl class.
        /// </summary>
        public CombinedConfigUIControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the CombinedConfigUIControl class.
        /// </summary>
        /// <param name="deviceID">重畳している特定ドライバのDLL情報</param>
        /// <param name="gcConfigUI">GC2030ConfigUI クラスのインスタンス</param>
        public CombinedConfigUIControl(EDllID deviceID, GC2030ConfigUI gcConfigUI)
            : this()
        {
            _deviceID = deviceID;
            _gcConfigUI = gcConfigUI;
            this.Controls.Add(_gcConfigUI);
            Height = _gcConfigUI.Height + _gcConfigUI.Margin.Horizontal;
            Width = _gcConfigUI.Width + _gcConfigUI.Margin.Vertical;
            _gcConfigUI.Top = _gcConfigUI.Margin.Top;
            _gcConfigUI.Left = _gcConfigUI.Margin.Left;
            // GC panel changes flow through _dirtyEvent to the parent set by SetParent.
            _gcConfigUI.DirtyEvent += new DirtyEventHandler(_dirtyEvent);
        }

        void _HSSConfigUI_DirtyEvent()
        {
        }

        void _dirtyEvent()
        {
            if (_parentUI == null)
            {
                return;
            }
            _parentUI.SetDirty();
        }

        /// <summary>
        /// Picks the data type by ID and fills it from the XML. Any other ID yields a default
        /// HS20ConfigData without reading the XML, so Create never receives null here.
        /// </summary>
        IConfigData CreateHSSConfigData(EDllID hssID, string hssConfigXML)
        {
            if (hssID == EDllID.HS10)
            {
                HS10ConfigData hs10ConfigData = new HS10ConfigData();
                hs10ConfigData.UpdateByXML(hssConfigXML);
                
                return hs10ConfigData;
            }
            else if (hssID == EDllID.HS20)
            {
                HS20ConfigData hs20configdata = new HS20ConfigData(true);
                hs20configdata.UpdateByXML(hssConfigXML);

                return hs20configdata;
            }
            else
            {
                HS20ConfigData hs20configdata = new HS20ConfigData(true);
                return hs20configdata;
            }
        }

        /// <summary>
        /// UIデータの変更状態を確認するクラスの生成です。
        /// </summary>
        /// <returns>変更されたUIデータの管理クラス</returns>
        public ICombinedConfigData Create()
        {
            // With no GC panel, the result holds only a fresh, default GCZConfigData and no
            // extension part.
            if (_gcConfigUI == null)
            {
                return new CombinedConfigData(_deviceID, new GCZConfigData());
            }
            else
            {
                string gcConfigXML;
                // The GC XML is parsed into GCZConfigData so that the extension ID can be read
                // from its ExtHSS module further down.
                _gcConfigUI.GetConfigSettings(out gcConfigXML);
                GCZConfigData gcConfigData = new GCZConfigData();
                gcConfigData.UpdateByXML(gcConfigXML);

                // Without an extension UI, the GC-only constructor is used, and _isUsingHSS is not
                // carried into the result.
                if (_hssConfigUI == null)
                {
                    return new CombinedConfigData(_deviceID, gcConfigData);
                }
                
                string hssConfigXML;
                _hssConfigUI.GetConfigSettings(out hssConfigXML);
                EDllID hssID = gcConfigData.Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetEnumValue();

                IConfigData hssConfig = this.CreateHSSConfigData(hssID, hssConfigXML);
                return new CombinedConfigData(_deviceID, gcConfigData, hssConfig, _isUsingHSS);
            }

        }

        /// <summary>
        /// Returns null when the extension is unused or the ID is unknown; UpdateUI then returns
        /// before attaching anything.
        /// </summary>
        IExtensionConfig CreateHSSConfigUI(EDllID hssID, bool isUsingHSS)
        {
            if (!isUsingHSS)
            {
                return null;
            }

            if (hssID == EDllID.HS10)
            {
                return new HS10ConfigUI();
            }
            else if (hssID == EDllID.HS20)
            {
                return new HS20ConfigUI();
            }

            return null;
        }
        /// <summary>
        /// 与えられたXMLをもとにUIを更新します。
        /// </summary>
        /// <param name="combinedConfigXML">集合体の構成XML</param>
        public void UpdateUI(string combinedConfigXML)
        {
            // An empty combined data object serves as a template for parsing. If CreateChanged
            // returns null or another type, the UI is left unchanged.
            CombinedConfigData combinedConfigData = new CombinedConfigData(_deviceID, new GCZConfigData());
            CombinedConfigData changedConfigData = combinedConfigData.CreateChanged(combinedConfigXML) as CombinedConfigData;
            if (changedConfigData == null)
            {
                return;
            }

            _gcConfigUI.SetConfigSettings(changedConfigData.GetGCConfigXML());

            GCZConfigData gcConfigData = new GCZConfigData();
            // The same GC XML is parsed locally because the new extension ID comes from the GC
            // settings, not from the combined XML's extension part.
            gcConfigData.UpdateByXML(changedConfigData.GetGCConfigXML());

            this._isUsingHSS = changedConfigData.IsUsingUSS();
            // The old ID must be read before OnDispose clears the field; with no headspace UI,
            // CALVETIX is passed to RemoveExtension.
            EDllID oldHSSID = _hssConfigUI != null ? _hssConfigUI.GetID() : EDllID.NoUse;
            _gcConfigUI.RemoveExtension(oldHSSID);
            
            EDllID newHSSID = gcConfigData.Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetEnumValue();
            this.OnDispose();

            // Created only after OnDispose, so the disposal touches the old instance and never the
            // new one.
            this._hssConfigUI = this.CreateHSSConfigUI(newHSSID, _isUsingHSS);

            if (this._hssConfigUI == null)
            {
                return;
            }

            if (this._hssConfigUI is Calvetix.UniversalControl.UI.ConfigInterfaces.IUCUIConfigModifyStateEvents)
            {
                (this._hssConfigUI as Calvetix.UniversalControl.UI.ConfigInterfaces.IUCUIConfigModifyStateEvents).DirtyEvent
                    += new Calvetix.UniversalControl.Types.DirtyEventHandler(_HSSConfigUI_DirtyEvent);
            }
            // Settings are loaded before AddExtension hands the UI to the GC panel.
            this._hssConfigUI.SetConfigSettings(changedConfigData.GetHSSConfigXML());
            _gcConfigUI.AddExtension(_hssConfigUI);
        }

        /// <summary>
        ///  Readmode状態のセットです
        /// </summary>
        /// <param name="isReadonly">if set to <c>true</c> [is readonly].</param>
        public void SetReadOnly(bool isReadonly)
        {
            this._gcConfigUI.SetReadOnlyMode(isReadonly);
            if (_hssConfigUI != null)
            {
                this._hssConfigUI.SetReadOnlyMode(isReadonly);
            }
        }

        /// <summary>
        /// ValidateConfigSettings from multipul config UI
        /// </summary>
        public bool ValidateConfigSettings()
        {
            // Checks run in order: GC panel, then the extension UI (only when it is used and
            // present), then the combined data. The first failure returns false.
            bool validationResult = this._gcConfigUI.ValidateConfigSettings();
            if (validationResult == false)
            {
                return false;
            }

            bool hssValidation = ((_isUsingHSS && this._hssConfigUI != null) ? _hssConfigUI.ValidateConfigSettings() : true);
            if (hssValidation == false)
            {
                return false;
            }
            // Rebuilds the data from the current UI contents. A non-empty message from Validate is
            // shown in a message box even when the result is true.
            ICombinedConfigData validationCheckUnit = this.Create();
            if (validationCheckUnit == null)
            {
                return false;
            }
            string message;
            bool result = validationCheckUnit.Validate(out message);
            if (!(string.IsNullOrEmpty(message)))
            {
                System.Windows.Forms.MessageBox.Show(message);
            }
            return result;
        }

        /// <summary>
        /// 親のUI変更状態フラグインターフェースのセット
        /// </summary>
        public void SetParent(IUIDirtyFlagReceiver parentUI)
        {
            _parentUI = parentUI;
        }

        /// <summary>
        /// Disposes the extension UI only if it implements IDisposable, but always clears the
        /// field. UpdateUI and Dispose both rely on this.
        /// </summary>
        void OnDispose()
        {
            IDisposable disposableHSS = _hssConfigUI as IDisposable;
            if (disposableHSS != null)
            {
                disposableHSS.Dispose();
            }
            _hssConfigUI = null;
        }

        #region ICombinedUIControlResources メンバー
        /// <summary>
        /// 指定した各モジュールドライバのリソースインターフェースを取得します。
        /// </summary>
        /// <param name="identifier">リソースインターフェースを取得したドライバのID</param>
        /// <returns> 指定したID の リソースインターフェースの文字列で返します</returns>
        public IUCResources GetResourceInterface(string identifier)
        {
            IUCResources resIF = null;
            // The lookup is delegated entirely to the GC panel; the extension UI is not consulted.
            this._gcConfigUI.GetResourceInterface(identifier, out resIF);
            return resIF;
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The extension UI is released on both disposing paths; only the designer container
            // depends on disposing.
            OnDispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 240 by 240 size is overwritten by the two-argument constructor, which sizes the
        /// control around the GC panel.
        /// </summary>
        void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Name = "CombinedConfigUIControl";
            this.Size = new System.Drawing.Size(240, 240);
            this.ResumeLayout(false);
        }
    }
}
