using System.Collections.Generic;

using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.CBM20A.PDA
{

    public partial class WavelengthSettingsUI : MethodUIChildControlBaseUI
    {
        #region フィールド

        private List<ChannelSettingsUI> _channelSettingUIList = new List<ChannelSettingsUI>();

        private MethodUIProcedure _procedureRef;

        #endregion

        #region 初期化
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WavelengthSettingsUI()
        {
            InitializeComponent();

            // Insertion order fixes the index-to-control mapping: index 0 is the control labelled
            // channel "1".
            _channelSettingUIList.Add(_channelSettingsUI1);
            _channelSettingUIList.Add(_channelSettingsUI2);
            _channelSettingUIList.Add(_channelSettingsUI3);
            _channelSettingUIList.Add(_channelSettingsUI4);
            _channelSettingUIList.Add(_channelSettingsUI5);
            _channelSettingUIList.Add(_channelSettingsUI6);
            _channelSettingUIList.Add(_channelSettingsUI7);
            _channelSettingUIList.Add(_channelSettingsUI8);
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// 画面表示
        /// </summary>
        /// <param name="procedure"></param>
        internal void UpdateUI(MethodUIProcedure procedure)
        {
            _procedureRef = procedure;

            //For ver1.0 time base base line has only 1ch.
            //This is because iterator opens this UI for all channels

            var dataList = procedure.WavelengthSetting2DList;
            // A null list is replaced by a local one that is never stored on the procedure, so all
            // eight channels show default settings and the procedure is left unchanged.
            if (dataList == null)
            {
                dataList = new List<MethodWavelengthSetting2D>();
            }

            //iterator opens 8ch, but baseline has only 1ch.
            //This code is effective recent driver include bug.
            for (int i = dataList.Count; i < MethodData.Max2DChannel; i++)
            {
                MethodWavelengthSetting2D method = new MethodWavelengthSetting2D();
                method.ChannelNumber = i;
                dataList.Add(method);
            }

            for (int i = 0; i < MethodData.Max2DChannel; i++)
            {
                UpdateCnannelUI(i, dataList);
            }
        }

        /// <summary>
        /// 画面表示
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="list"></param>
        private void UpdateCnannelUI(int channel, List<MethodWavelengthSetting2D> list)
        {
            // Channels beyond the eight controls or beyond the list are skipped.
            if (_channelSettingUIList.Count <= channel
                || list.Count <= channel)
            {
                return;
            }
            _channelSettingUIList[channel].UpdateUI(_procedureRef, list[channel]);
        }

        /// <summary>
        /// 入力可能/不可の切替
        /// </summary>
        /// <param name="isReadOnly"></param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            // Sets the base first, then passes the same mode to every channel.
            base.SetReadOnlyMode(isReadOnly);

            foreach (var chSettingUI in _channelSettingUIList)
            {
                chSettingUI.SetReadOnlyMode(isReadOnly);
            }
        }

        /// <summary>
        /// メソッドデータへのデータセット処理
        /// </summary>
        /// <param name="_procedure"></param>
        /// <returns></returns>
        internal void GetData(ref MethodUIProcedure _procedure)
        {
            //for ver1.0 time base base line has only 1ch.
            //This is because iterator opens this UI for all channels
            //iterator opens 8ch, but baseline has only 1ch.
            //This code is effective recent driver include bug.
            if (_procedure.WavelengthSetting2DList.Count < MethodData.Max2DChannel)
            {
                // Pads the list so that index i below is always in range; the list itself must not
                // be null here.
                for (int i = _procedure.WavelengthSetting2DList.Count; i < MethodData.Max2DChannel; i++)
                {
                    MethodWavelengthSetting2D method = new MethodWavelengthSetting2D();
                    method.ChannelNumber = i;
                    _procedure.WavelengthSetting2DList.Add(method);
                }
            }

            for (int i = 0; i < MethodData.Max2DChannel; i++)
            {
                MethodWavelengthSetting2D wlSetting = _procedure.WavelengthSetting2DList[i];
                GetCnannelData(i, ref wlSetting);
            }
        }

        /// <summary>
        /// メソッドデータへのデータセット処理
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="data"></param>
        private void GetCnannelData(int channel, ref MethodWavelengthSetting2D data)
        {
            if (_channelSettingUIList.Count <= channel)
            {
                return;
            }
            // Channel numbers in the method are one-based: the entry at index 0 is written back as
            // channel 1.
            if (data.ChannelNumber != channel + 1)
            {
                data.ChannelNumber = channel + 1;
            }
            // A ref argument must be a variable of the parameter's exact type, so the entry goes
            // through a base-typed local; if the callee assigns a new object, that object does not
            // reach the list.
            MethodWavelengthSettingBase baseData = data;
            _channelSettingUIList[channel].GetData(ref baseData);
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        /// <returns></returns>
        internal bool ValidateData()
        {
            bool isSuccess = true;

            // Every channel is validated, with no early exit, so each one can report its own
            // errors.
            for (int i = 0; i < MethodData.Max2DChannel; i++)
            {
                if (ValidateCnannelData(i) == false)
                {
                    isSuccess = false;
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        private bool ValidateCnannelData(int channel)
        {
            if (_channelSettingUIList.Count <= channel)
            {
                return true;
            }
            return _channelSettingUIList[channel].ValidateData();
        }
        #endregion

        #region イベント処理
        
        /// <summary>
        /// チャネル単位の入力ダーティイベントハンドラ
        /// </summary>
        private void channelSettingsUI_DirtyEvent()
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// チャネル単位のエラー情報登録イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void channelSettingsUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            //エラー情報登録元のIDに、TabIndex値を加算して渡す
            e.SenderID += this.TabIndex;

            FireAddErrorEvent(sender, e);
        }
        #endregion

    }
}
