/*
 * Method editor section with one ChannelSettingsUI per 2D channel, stacked in a single-column
 * table. BindingData and read-only mode are passed to every channel. ErrorMessage shows an error
 * on this control through the base class's error provider.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// 2次元チャンネル (Ch1～Ch8) の波長設定ユーザーコントロール
    /// </summary>
    public class WavelengthSettingsUI : MethodUIChildControlBaseUI
    {
        #region フィールド

        private List<ChannelSettingsUI> _channelSettingUIList = new List<ChannelSettingsUI>();

        #endregion

        #region 初期化

        public WavelengthSettingsUI()
        {
            // チャンネル "1" から "8" を上から順に並べる (リストの添字 0 がチャンネル "1")
            TableLayoutPanel table = new TableLayoutPanel();
            table.ColumnCount = 1;
            // The row count and the loop both follow MethodData.Max2DChannel, so changing that
            // value changes the number of channel rows.
            table.RowCount = MethodData.Max2DChannel;
            table.AutoSize = true;
            table.Dock = DockStyle.Fill;
            for (int i = 0; i < MethodData.Max2DChannel; i++)
            {
                ChannelSettingsUI channel = new ChannelSettingsUI();
                channel.ChannelType = ChannelSettingsUI.EnumChannelType.TwoDimension;
                channel.ChannelNumber = (i + 1).ToString();
                // Names run from _channelSettingsUI1 to the last channel and match the channel
                // number text.
                channel.Name = "_channelSettingsUI" + (i + 1);
                _channelSettingUIList.Add(channel);
                table.Controls.Add(channel, 0, i);
            }
            this.Controls.Add(table);
            this.AutoSize = true;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// データバインディング元。全チャンネルが同じデータを操作する。
        /// </summary>
        internal MethodUIData BindingData
        {
            set
            {
                // The setter does nothing in the designer or for null, so assigning null leaves
                // the channels bound to the previous data.
                if (DesignMode || (value == null)) return;

                foreach (var chSettingUI in _channelSettingUIList)
                {
                    chSettingUI.BindingData = value;
                }
            }
        }

        /// <summary>
        /// エラーメッセージ (空でなければエラー表示する)
        /// </summary>
        public string ErrorMessage
        {
            // Returns null when the base provides no error provider.
            get { return _errorProvider == null ? null : _errorProvider.GetError(this); }
            set
            {
                if (_errorProvider != null)
                {
                    // Null becomes an empty string, which clears the error shown.
                    _errorProvider.SetError(this, value ?? string.Empty);
                }
            }
        }
        #endregion

        #region 公開メソッド

        public override void SetReadOnlyMode(bool isReadOnly)
        {
            // 基底の設定後、全チャンネルへ同じモードを渡す
            base.SetReadOnlyMode(isReadOnly);

            foreach (var chSettingUI in _channelSettingUIList)
            {
                chSettingUI.SetReadOnlyMode(isReadOnly);
            }
        }
        #endregion
    }
}
