/*
 * Provides the UV detector module's settings screen. One ConfigUIData instance backs both the
 * base-class binding and the recycle valve check box. The base class drives loading, read-only
 * changes and system check editing through the overridden hooks. Loading settings or changing the
 * read-only mode re-evaluates whether the check box is enabled, and every change the bound data
 * reports raises the dirty event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.UVD.Properties;

using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// Config画面
    /// </summary>
    public partial class ConfigUI : ConfigModuleBaseUI, INotifyChangedCombineConfig
    {
        // データ
        private ConfigUIData _data = new ConfigUIData();

        /// <summary>
        /// ConfigUIの設定値を独自の設定値に変換して返す
        /// </summary>
        /// <returns>設定値</returns>
        public IChangedCombinedConfig GetModuleConfigUIData()
        {
            // Returns the live bound instance, not a copy, so callers read and change the same
            // data the screen edits.
            return _data;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigUI()
        {
            InitializeComponent();

            // Both bindings point at the same object. The designer set only the type as the data
            // source, and this line replaces it with the instance.
            base.BindingSource = _data;
            _bindingSource.DataSource = _data;
        }
        /// <summary>
        /// システムチェック設定値取得
        /// </summary>
        /// <returns></returns>
        protected override ConfigUISystemCheckData GetSystemCheckSettingsParameter()
        {
            // The read-only flag is copied on every request, so the system check editor opens in
            // the screen's current mode.
            _data.ConfigUISystemCheckData.IsReadOnly = _data.ReadOnly;
            return _data.ConfigUISystemCheckData;
        }

        /// <summary>
        /// システムチェック設定値更新
        /// </summary>
        /// <param name="updateData"></param>
        protected override void UpdateSystemCheckSettingsParameter(List<IConfigUISystemCheckParameter> updateData)
        {
            // 設定値数未満ならば処理しない
            if (updateData == null)
            {
                return;
            }
            if (updateData.Count == 0)
            {
                return;
            }
            IConfigUISystemCheckParameter data;
            SystemCheckParameterInt intData;

            // Index 0 is the lamp change interval and index 1 the minimum lamp energy, the order
            // in which ConfigUIData.SetSystemCheckData builds the list. The two methods must
            // change together.
            data = updateData[0];
            intData = data as SystemCheckParameterInt;
            _data.D2LampChangeInterval = intData.Parameter;

            data = updateData[1];
            intData = data as SystemCheckParameterInt;
            _data.D2LampEnergy = intData.Parameter;
        }
        #region IConfigUIイベント
        /// <summary>
        /// 設定値がセットされるときのイベントハンドラ
        /// </summary>
        /// <param name="xmlConfigSettings">設定値</param>
        protected override void OnSetConfigSettings(string xmlConfigSettings)
        {
            // After the XML is applied, UpdateReadonly runs because the loaded HasDeviceconfig
            // value decides whether the check box may be edited.
            _bindingData.Set(xmlConfigSettings);

            UpdateReadonly();
        }

        /// <summary>
        /// 読み取り専用にするかを設定するイベントハンドラ
        /// </summary>
        /// <param name="readOnly">読み取り専用かどうか</param>
        protected override void OnSetReadOnlyMode(bool readOnly)
        {
            // The base handler runs first; UpdateReadonly then re-evaluates the check box for the
            // new mode.
            base.OnSetReadOnlyMode(readOnly);
            UpdateReadonly();
        }
        #endregion
        #region 画面表示制御
        /// <summary>
        /// ﾃﾞﾊﾞｲｽｺﾝﾌｨｸﾞ搭載フラグによるReadonly更新
        /// </summary>
        private void UpdateReadonly()
        {
            //読込専用の場合は、常にfalse
            if (_data.ReadOnly )
            { _ultraCheckUseRecycleValve.Enabled = false; return; }

            // ﾃﾞﾊﾞｲｽｺﾝﾌｨｸﾞ搭載時はReadOnlyにする
            if (_data.HasDeviceconfig)
            { _ultraCheckUseRecycleValve.Enabled = false; }
            else
            { _ultraCheckUseRecycleValve.Enabled = true; }
        }
        #endregion  画面表示制御
        #region "INotifyChangedCombineConfig メンバ"
        /// <summary>
        /// 設定値の検証を行う。
        /// </summary>
        public bool ValidateCheck()
        {
            // Delegates to ConfigUIData.Validate, which returns the base class's ValidateError
            // result.
            return _data.Validate();
        }
        #endregion

        #region "Event Trap1:画面固有 Handlers"
        /// <summary>
        /// CheckState変更検証イベント
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">イベント発生元</param>
        private void _ultraCheckUseRecycleValve_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor ed = sender as UltraCheckEditor;
            if (ed == null)
            {
                return;
            }

            //読込専用は無視。
            if (_data.ReadOnly || _data.HasDeviceconfig)
            {
                // Setting the new state equal to the current one cancels the change. This guards
                // the box alongside the Enabled flag set in UpdateReadonly.
                e.NewCheckState = ed.CheckState;
                return;
            }
        }
        #endregion

        #region "Event Trap1:UCDデータ検証 Handlers"
        /// <summary>
        /// _bindingSourceの現在項目の変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">イベント発生元</param>
        private void _bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // The designer wires this handler to CurrentItemChanged, so any property change the
            // bound ConfigUIData reports marks the screen dirty.
            FireDirtyEvent();
        }
        #endregion

    }
}
