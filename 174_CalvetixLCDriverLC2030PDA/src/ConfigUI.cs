/*
 * A WinForms user control for the PDA detector's module settings. One check editor is bound
 * through a BindingSource to a ConfigUIData instance, and the base class's system-check dialog
 * reads and writes the two lamp change intervals through the overrides here. Settings XML is
 * handed to the base's binding data, and any change to the current item raises the dirty event.
 * The check box is guarded in two ways: its Enabled state is recomputed from the read-only and
 * device-config flags, and its ValidateCheckState handler rejects toggles while either flag is
 * set.
 */
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// ConfigUIのクラス
    /// </summary>
	public class ConfigUI : ConfigModuleBaseUI ,INotifyChangedCombineConfig
	{
        #region private メンバ変数
        // ⅢVisualStudioデザイナのエラー回避の為、private にしている。
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Bound to _data, and its CurrentItemChanged event is what drives the dirty event.
        /// </summary>
        private BindingSource _bindingSource;

        #endregion

        #region 画面からメソッドでアクセスするメンバ変数

        /// <summary>
        /// Its check state is bound to UseWLamp and its Enabled to IsEnabled, and UpdateReadonly
        /// also sets Enabled directly.
        /// </summary>
        private UltraCheckEditor _ultraCheckUseQLamp;

        #endregion

        /// <summary>
        /// ConfigModuleBaseUIで必要です。
        /// </summary>
        public IChangedCombinedConfig GetModuleConfigUIData()
        {
            // Returns the same instance the control is bound to, so callers see the user's edits
            // as they are made.
            return _data;
        }

        //◆◇◆◇◆　メンバ変数　◆◇◆◇◆
        private ConfigUIData _data = new ConfigUIData();

        //◆◇◆◇◆　コンストラクタ　◆◇◆◇◆
        public ConfigUI()
        {
            //  BindingSourceをフィールドに持たせたのは２周目以降のDataSourceへのDataBindingをしないための措置。ここでDataSourceをセットしないと、Databindingで例外が起きる。
            // InitializeComponent の前に、DataSourceをセットしておくと inifinitgics のColumn設定が消える。危ないコードなので、この位置に置く。
            this.InitializeComponent();
            // The base class's BindingSource property and the local binding source both receive
            // the same data object.
            BindingSource = _data;
            _bindingSource.DataSource = _data;
        }
        //◆◇◆◇◆　オーバーライドメソッド　◆◇◆◇◆
        protected override ConfigUISystemCheckData GetSystemCheckSettingsParameter() {
            // Copied on every request, so the dialog reflects the current read-only mode rather
            // than the value captured when Set last ran.
            _data.ConfigUISystemCheckData.IsReadOnly = _data.ReadOnly;
            return _data.ConfigUISystemCheckData;
        }

        /// <summary>
        /// Relies on the order built by ConfigUIData.SetSystemCheckData: index 0 is the D2 lamp
        /// interval and index 1 is the W lamp interval. A null or empty list leaves the data
        /// unchanged.
        /// </summary>
        protected override void UpdateSystemCheckSettingsParameter(List<IConfigUISystemCheckParameter> updateData) {
            if (updateData == null) {
                return;
            }
            if (updateData.Count == 0) {
                return;
            }
            
            SystemCheckParameterInt param = updateData[0] as SystemCheckParameterInt;
            _data.D2LampChangeInterval = param.Parameter;
            param = updateData[1] as SystemCheckParameterInt;
            _data.WLampChangeInterval = param.Parameter;
        }



        /// <summary>
        /// 設定値を初期化し、リードオンリな値を反映する。
        /// </summary>
        protected override void OnSetConfigSettings(string xmlConfigSettings)
        {
            _bindingData.Set(xmlConfigSettings);
            // Runs after loading because Set may have changed HasDeviceconfig.
            this.UpdateReadonly();
        }

        protected override void OnSetReadOnlyMode(bool readOnly)
        {
            base.OnSetReadOnlyMode(readOnly);
            this.UpdateReadonly();
        }

        /// <summary>
        /// Enabled is false only when read-only and there is no device config. For example,
        /// ReadOnly true with HasDeviceconfig true keeps the box enabled, and ValidateCheckState
        /// blocks toggles instead.
        /// </summary>
        private void UpdateReadonly ()
        {
            //on-lineの時は、表示してはならない項目があるので。
            // _data.ReadOnlyのみで Controlをdisableにするとグレーになってしまうため。
            this._ultraCheckUseQLamp.Enabled = _data.ReadOnly == false || _data.HasDeviceconfig;
        }

        /// <summary>
        /// UI上に有効でない入力値などがある場合にfalseを返す。
        /// </summary>
        /// <returns></returns>
        public bool ValidateCheck()
        {
            // Delegates to ConfigUIData, which returns the base ValidateError result.
            return _data.Validate();
        }



        /// <summary>
        /// 条件に応じてチェック状態を変えないようにする
        /// </summary>
        private void _ultraCheckUseQLamp_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraCheckEditor check = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            if (check != null)
            {
                // Setting NewCheckState back to the current state cancels the toggle. A device
                // config therefore locks the value even outside read-only mode.
                if (_data.ReadOnly || _data.HasDeviceconfig)
                {
                    e.NewCheckState = check.CheckState;

                }
            }
        }

        private void _bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // CurrentItemChanged fires whenever the bound item raises a property change, so both
            // user edits and setter calls mark the control dirty.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// アプリケーションでコンポーネントを使っていればすべてのコンポーネントをクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Follows the standard designer dispose pattern: the container is disposed only on
			// explicit disposal.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            this._ultraCheckUseQLamp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseQLamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraCheckUseQLamp
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckUseQLamp.Appearance = appearance1;
            this._ultraCheckUseQLamp.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "UseWLamp", true));
            this._ultraCheckUseQLamp.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "IsEnabled", true));
            resources.ApplyResources(this._ultraCheckUseQLamp, "_ultraCheckUseQLamp");
            this._ultraCheckUseQLamp.Name = "_ultraCheckUseQLamp";
            this._ultraCheckUseQLamp.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseQLamp_ValidateCheckState);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.PDA.ConfigUIData);
            this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentChanged);
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraCheckUseQLamp);
            this.Name = "ConfigUI";
            this.Controls.SetChildIndex(this._ultraButtonSystemCheck, 0);
            this.Controls.SetChildIndex(this._ultraCheckUseQLamp, 0);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseQLamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
