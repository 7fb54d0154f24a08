/*
 * Copies values between _data/_configData and the form's controls, in both directions. The update
 * methods fill each row from the loaded method, blank and disable rows for parts the configuration
 * lacks, and PlaceValvePanel then stacks the panels. GetMethodData does the reverse for
 * GetMethodSettings, after closing any open popup. Both directions need _configData and _data to
 * be set first.
 */
using System;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Subcontroller;
using System.Windows.Forms;

namespace Calvetix.BELRARO.TORSALIA.Subcontroller
{
    public partial class SimpleMethodUI 
    {
        #region モデルからのデータの設定

        /// <summary>
        /// Dataからバルブの表示を設定する
        /// </summary>
        private void UpdateValvePanel()
        {
            // The SetValveText overload is chosen by the static type of each row's configuration,
            // so two- and six-position rows get their own name lookup.
            this.SetValveText(_ultraTextValveA, _ultraTextValvePositonA, _configData.ValveA_Installed, _configData.ValveAConfig, _data.ValveA_Position);
            this.SetValveText(_ultraTextValveB, _ultraTextValvePositonB, _configData.ValveB_Installed, _configData.ValveBConfig, _data.ValveB_Position);
            this.SetValveText(_ultraTextValveC, _ultraTextValvePositonC, _configData.ValveC_Installed, _configData.ValveCConfig, _data.ValveC_Position);
            this.SetValveText(_ultraTextValveD, _ultraTextValvePositonD, _configData.ValveD_Installed, _configData.ValveDConfig, _data.ValveD_Position);
        }

        /// <summary>
        /// Dataから脱気ユニット部の表示を設定する
        /// </summary>
        private void UpdateDegassingUnitPanel()
        {
            // Only an installed unit with a real model shows its name and the stored mode.
            // DegassingUnitMode has to match one of the combo's item values, 0 to 2.
            if (_configData.DegassingUnit_Installed && _configData.DegassingUnit_Model != DegassingUnitData.EnumDegassingUnitType.None)
            {
                _ultraTextDegassingUnit.Text = ConfigData.GetDegassingUnitName(_configData.DegassingUnit_Model);
                _ultraComboDegassingUnit.Value = _data.DegassingUnitMode;
            }
            else
            {
                _ultraTextDegassingUnit.Text = ConfigData.GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType.None);
                // Without a unit, the combo is cut down to one blank item with value 0 and
                // disabled, so GetDataDegassingUnitPanel reads 0.
                _ultraComboDegassingUnit.Items.Clear();
                _ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OFF, " ");
                _ultraComboDegassingUnit.Value = (int)DEGASSING_UNIT_OFF;
                _ultraComboDegassingUnit.Enabled = false;
            }
        }

        /// <summary>
        /// Dataから電磁弁部の表示を設定する
        /// </summary>
        private void UpdateSolenoidValvePanel()
        {
            string valveUnitName = string.Empty;
            string valveUnitData = string.Empty;
            if (_configData.SolenoidValve_Installed 
                && _configData.SolenoidValveConfig != null
                && _configData.SolenoidValveConfig.Model != EnumSubControllerSolenoidValveType.None)
            {
                valveUnitName = ValveType.GetSubControllerSolenoidValveName(
                    _configData.SolenoidValveConfig.Model);

                // FCV_15_SY uses different position text in XML than on screen. It is converted
                // here and converted back in GetDataSolenoidValvePanel.
                if (_configData.SolenoidValveConfig.Model == EnumSubControllerSolenoidValveType.FCV_15_SY)
                {
                    // 残液モード対応
                    valveUnitData = FCV15_ValveSettingPopUpUI.ConvertXmlTextToFormText(this._data.SolenoidValve_Position);
                }
                else
                {
                    valveUnitData = _data.SolenoidValve_Position;
                }
            }
            else
            {
                // Without a usable solenoid valve, the label shows the two-position None name and
                // the mode box is emptied and disabled.
                valveUnitName = ValveType.GetTwoPosValveName(EnumTwoValveType.None);
                valveUnitData = string.Empty;
                this._ultraTextValveMode.Enabled = false;
            }
            _ultraLabelValveUnitName.Text = valveUnitName;
            _ultraTextValveMode.Text = valveUnitData;

            // 電磁弁の表示
            _ultraPanelSolenoidValve.Visible = _configData.SolenoidValve_Installed;
        }

        /// <summary>
        /// バルブパネルの配置
        /// </summary>
        private void PlaceValvePanel()
        {
            // Panels stack down from the degassing panel's top with PADDING_PANEL between them.
            // For example, degassing at top 10 with height 50 puts the solenoid panel at 64, and a
            // solenoid height of 40 then puts the valve panel at 108. With neither unit, the valve
            // panel goes to top 10.
            int currentTopPosition = _ultraPanelDegassingUnit.Top;

            // 脱気ユニットの配置
            if ( _configData.DegassingUnit_Installed || _configData.DegassingUnitConfig != null)
            {
                currentTopPosition = _ultraPanelDegassingUnit.Top + _ultraPanelDegassingUnit.Height + PADDING_PANEL;
            }
            // 電磁弁の配置
            if (_configData.SolenoidValve_Installed && _configData.SolenoidValveConfig != null)
            {
                _ultraPanelSolenoidValve.Top = currentTopPosition;
                currentTopPosition = _ultraPanelSolenoidValve.Top + _ultraPanelSolenoidValve.Height + PADDING_PANEL;
            }
            // バルブの配置
            _ultraPanelvalve.Top = currentTopPosition;
        }

        /// <summary>
        /// バルブラインの現在位置の表示を設定する
        /// </summary>
        private void SetValveText(UltraTextEditor ultraValveName, 
            UltraTextEditor ultraValvePosition, 
            bool isInstalled, 
            TwoPositionValveUnitData valveConfig, 
            int position)
        {
            string valveName = string.Empty;
            string valveData = string.Empty;

            // A row is active only when its valve is installed, configured and not None. The
            // position is shown as a plain integer, so 3 becomes "3".
            if (isInstalled && valveConfig != null && valveConfig.Model != EnumTwoValveType.None)
            {
                valveName = ValveType.GetTwoPosValveName(
                        valveConfig.Model);
                valveData = string.Format("{0}", position);
            }
            else
            {
                valveName = ValveType.GetTwoPosValveName(EnumTwoValveType.None);
                valveData = string.Empty;
                ultraValvePosition.Enabled = false;
            }
            ultraValveName.Text = valveName;
            ultraValvePosition.Text = valveData;
        }

        private void SetValveText(UltraTextEditor ultraValveName, 
            UltraTextEditor ultraValvePosition, 
            bool isInstalled, 
            SixPositionValveUnitData valveConfig, 
            int position)
        {
            string valveName = string.Empty;
            string valveData = string.Empty;

            // 6ポートバルブの初期化
            if (isInstalled && valveConfig != null && valveConfig.Model != EnumSixValveType.None)
            {
                valveName = ValveType.GetSixPosValveName(
                        valveConfig.Model);
                valveData = string.Format("{0}", position);
                // Usable six-position rows are enabled again here, so a row disabled by an earlier
                // configuration comes back.
                ultraValvePosition.Enabled = true;
            }
            else
            {
                valveName = ValveType.GetSixPosValveName(EnumSixValveType.None);
                valveData = string.Empty;
                ultraValvePosition.Enabled = false;
            }
            ultraValveName.Text = valveName;
            ultraValvePosition.Text = valveData;
        }

        #endregion

        #region UIからのデータの取得

        /// <summary>
        /// フォームの情報からメソッドデータを作る（上位クラスのGetMethodSettingsの下準備メソッド）
        /// </summary>
        /// <returns></returns>
        private bool GetMethodData()
        {
            // 今現在表示しているPopupの取得
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                // Closing the popup first lets its Closed handler copy a pending selection into
                // the boxes before they are read.
                _ultraPopupControlContainer.Close();
            }

            this.GetDataValvePanel();

            this.GetDataDegassingUnitPanel();

            // Only the single format has a solenoid position to read.
            if (_configData.Model == EnumSubControllerType.Single)
            {
                // 電磁弁
                this.GetDataSolenoidValvePanel();
            }

            return true;
        }

        /// <summary>
        /// 表示情報を_dataに詰め直す
        /// </summary>
        private void GetDataValvePanel()
        {
            // A and B fall back to 0, and C and D to 1, when their box is empty or not a number;
            // for example, a disabled C row with empty text stores 1.
            _data.ValveA_Position = this.GetValvePosition(_ultraTextValvePositonA);
            _data.ValveB_Position = this.GetValvePosition(_ultraTextValvePositonB);
            _data.ValveC_Position = this.GetValvePosition(_ultraTextValvePositonC,1);
            _data.ValveD_Position = this.GetValvePosition(_ultraTextValvePositonD,1);
        }

        private void GetDataDegassingUnitPanel()
        {
            // The combo value is cast to int. The item values and the value set in
            // UpdateDegassingUnitPanel are ints.
            _data.DegassingUnitMode = (int)_ultraComboDegassingUnit.Value;
        }

        private void GetDataSolenoidValvePanel()
        {
            // Reverses the FCV_15_SY conversion done in UpdateSolenoidValvePanel. Other models
            // store the box text unchanged.
            if (_configData.SolenoidValveConfig.Model == EnumSubControllerSolenoidValveType.FCV_15_SY)
            {
                _data.SolenoidValve_Position = FCV15_ValveSettingPopUpUI.ConvertFormTextToXmlText(_ultraTextValveMode.Text);
            }
            else
            {
                _data.SolenoidValve_Position = _ultraTextValveMode.Text;
            }
        }

        /// <summary>
        /// 各値のValidate
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // 今現在表示しているPopup画面のインスタンスを破棄
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                // Closes any open popup so that its choice is written back, then reports the data
                // as valid.
                _ultraPopupControlContainer.Close();
            }

            bool isValidateData = true;
            return isValidateData;
        }

        /// <summary>
        /// バルブの情報の取得
        /// </summary>
        /// <param name="valveText"></param>
        /// <returns></returns>
        private int GetValvePosition(UltraTextEditor valveText, int defaultPosition=0)
        {
            int position = 0;
            // TryParse fails on empty or non-numeric text: "" gives defaultPosition, while "4"
            // gives 4.
            if (!int.TryParse(valveText.Text, out position))
            {
                position = defaultPosition;
            }
            return position;

        }

        #endregion
    }
}
