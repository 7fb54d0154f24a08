/*
 * Holds the B, C and D solvent mixing percentages for a pump view model, derives A as the
 * remainder up to 100, and exposes all four as one-decimal display strings. A setter for B, C or D
 * ignores changes within LC_Constant.DoubleEpsilon. Any other change goes through
 * OnMixingPercentChanged, which rounds the values, recomputes A and raises notifications for the
 * four formatted strings. Editing in the dialog is delegated to the owned
 * BlendingSettingControlData: Initialize seeds it with the current B/C/D values, the OK and Cancel
 * commands are passed on to it, and ValidateValue reads its three editors back.
 */
using System;
using System.Windows.Input;
using Calvetix.LCDriver.CBM20A.Pump.ParamTileUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// SolventBlendingControlDataクラス
    /// </summary>
    public class SolventBlendingControlData : ViewModelBase
    {
        #region ■Field

        /// <summary>
        /// B液混合比
        /// </summary>
        private double _mixingPercentB;

        /// <summary>
        /// C液混合比
        /// </summary>
        private double _mixingPercentC;

        /// <summary>
        /// D液混合比
        /// </summary>
        private double _mixingPercentD;

        /// <summary>
        /// Backs CanDirectControl; a notification is raised only when the value actually changes.
        /// </summary>
        bool _canDirectControl;

        EnumComponentID _componentID;

        // 小数点第1位まで
        private decimal _decimalMixingPercentA;
        /// <summary>
        /// Rounded copies of B, C and D. Only OnMixingPercentChanged fills them, and it derives the
        /// A field from these rounded values rather than from the raw doubles.
        /// </summary>
        private decimal _decimalMixingPercentB;
        private decimal _decimalMixingPercentC;
        private decimal _decimalMixingPercentD;

        /// <summary>
        /// Stays null until a caller assigns a command.
        /// </summary>
        private ICommand _setMixingPercentCommand;

        #endregion

        #region ■Constructor & Destructor
        #endregion

        #region ■Private Property

        #endregion

        #region ■Internal Property

        #endregion

        #region ■Public Property

		public double MixingPercentB
        {
            get
            {
                return this._mixingPercentB;
            }
            set
            {
                // A difference below LC_Constant.DoubleEpsilon counts as no change, so neither the
                // rounded fields nor the notifications are updated.
                if (Math.Abs(this._mixingPercentB - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }

                this._mixingPercentB = value;
                this.OnMixingPercentChanged();
            }
        }

        public double MixingPercentC
        {
            get
            {
                return this._mixingPercentC;
            }
            set
            {
                if (Math.Abs(this._mixingPercentC - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }

                this._mixingPercentC = value;
                this.OnMixingPercentChanged();
            }
        }

        public double MixingPercentD
        {
            get
            {
                return this._mixingPercentD;
            }
            set
            {
                if (Math.Abs(this._mixingPercentD - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }

                this._mixingPercentD = value;
                this.OnMixingPercentChanged();
            }
        }

        /// <summary>
        /// 表示データ使用可能フラグ
        /// （装置データ未取得の時はfalse）
        /// </summary>
        public bool ValueAvailable { get; set; }

        /// <summary>
        /// コンポーネントDesignTime時用：
        /// Setボタンなどを有効化するのに使用
        /// </summary>
        public bool CanDirectControl
        {
            get
            {
                return this._canDirectControl;
            }
            set
            {
                if (this._canDirectControl == value)
                {
                    return;
                }
                this._canDirectControl = value;
                this.NotifyPropertyChanged( "CanDirectControl" );
            }
        }

        public EnumComponentID ComponentID
        {
            get
            {
                return _componentID;
            }
            set
            {
                if ( _componentID == value )
                {
                    return;
                }
                _componentID = value;
                this.NotifyPropertyChanged( "ComponentID" );
            }
        }

        /// <summary>
        /// 1桁に丸めた混合比率A
        /// </summary>
        public string FormattedMixingPercentA
        {
            get
            {
                // While ValueAvailable is false, each formatted percentage shows as blank instead
                // of a stale or default number.
                if ( !ValueAvailable )
                {
                    return String.Empty;
                }

                // "F1" always gives exactly one decimal digit, using the current culture's
                // separator; 40m is shown as "40.0".
                return _decimalMixingPercentA.ToString( "F1" );
            }
        }

        /// <summary>
        /// 1桁に丸めた混合比率B
        /// </summary>
        public string FormattedMixingPercentB
        {
            get
            {
                if ( !ValueAvailable )
                {
                    return String.Empty;
                }

                return _decimalMixingPercentB.ToString( "F1" );
            }
        }

        /// <summary>
        /// 1桁に丸めた混合比率C
        /// </summary>
        public string FormattedMixingPercentC
        {
            get
            {
                if ( !ValueAvailable )
                {
                    return String.Empty;
                }

                return _decimalMixingPercentC.ToString( "F1" );
            }
        }

        /// <summary>
        /// 1桁に丸めた混合比率D
        /// </summary>
        public string FormattedMixingPercentD
        {
            get
            {
                if ( !ValueAvailable )
                {
                    return String.Empty;
                }

                return _decimalMixingPercentD.ToString( "F1" );
            }
        }

        /// <summary>
        /// CBMコマンド送信用
        /// </summary>
        public ICommand SetMixingPercentCommand
        {
            get { return _setMixingPercentCommand; }
            set
            {
                if ( _setMixingPercentCommand == value )
                {
                    return;
                }
                _setMixingPercentCommand = value;
                NotifyPropertyChanged( "SetMixingPercentCommand" );
            }
        }

        public ICommand MixingPercentOKButtonCommand
        {
            // Write-only; the command is stored on the dialog data, not on this object.
            set
            {
                BlendingSettingControlData.MixingPercentOKButtonCommand = value;
            }
        }

        public ICommand MixingPercentCancelButtonCommand
        {
            set
            {
                BlendingSettingControlData.MixingPercentCancelButtonCommand = value;
            }
        }

        #endregion

        # region Private Function

        private void OnMixingPercentChanged()
        {
            // The values are rounded as decimals so that the subtraction for A stays exact.
            // Decimal Math.Round uses banker's rounding by default, so 12.25 becomes 12.2 and
            // 12.35 becomes 12.4.
            _decimalMixingPercentB = Math.Round( (decimal)_mixingPercentB, 1 );
            _decimalMixingPercentC = Math.Round( (decimal)_mixingPercentC, 1 );
            _decimalMixingPercentD = Math.Round( (decimal)_mixingPercentD, 1 );

            // For B=30.04, C=20 and D=10, the rounded values 30.0, 20.0 and 10.0 give A=40.0. If
            // the values sum past 100, for example B=60 and C=50, A would be -10.0 and is clamped
            // to 0. B, C and D are not adjusted, so the displayed total then exceeds 100.
            _decimalMixingPercentA = 100 - _decimalMixingPercentB - _decimalMixingPercentC - _decimalMixingPercentD;
            if ( _decimalMixingPercentA < 0 )
            {
                _decimalMixingPercentA = 0;
            }

            // Only the formatted string properties are announced; the setters of the raw B/C/D
            // properties raise no notification of their own.
            NotifyPropertyChanged( "FormattedMixingPercentA" );
            NotifyPropertyChanged( "FormattedMixingPercentB" );
            NotifyPropertyChanged( "FormattedMixingPercentC" );
            NotifyPropertyChanged( "FormattedMixingPercentD" );
        }

        #endregion

        #region ■Public Function

        /// <summary>
        /// Recomputes and re-announces the formatted values without any value change. Setting
        /// ValueAvailable alone raises no notification, so this call is what refreshes the display
        /// after it changes.
        /// </summary>
        public void FirePropertyChangedManually()
        {
            OnMixingPercentChanged();
        }

        /// <summary>
        /// 初期化
        /// （初期値設定、検証ルール設定）
        /// </summary>
        public void Initialize()
        {
            // Passes the raw, unrounded doubles, so the dialog may start with more precision than
            // the one-decimal display shows.
            BlendingSettingControlData.Initialize( MixingPercentB, MixingPercentC, MixingPercentD );
        }

        /// <summary>
        /// 値検証
        /// </summary>
        /// <param name="percentB">Bポンプ混合率</param>
        /// <param name="percentC">Cポンプ混合率</param>
        /// <param name="percentD">Dポンプ混合率</param>
        public bool ValidateValue( out double percentB, out double percentC, out double percentD )
        {
            // The out values are set to zero first, so a false result always comes with zeros.
            percentB = 0;
            percentC = 0;
            percentD = 0;

            // All three editors must report a valid value; if any one of them does not, nothing is
            // parsed.
            if ( !(BlendingSettingControlData.MobilePhaseBNumericEditorData.IsValueValid &&
                   BlendingSettingControlData.MobilePhaseCNumericEditorData.IsValueValid &&
                   BlendingSettingControlData.MobilePhaseDNumericEditorData.IsValueValid) )
            {
                // 有効なｺﾝﾎﾟｰﾈﾝﾄがどれかが未入力なら、有効ではない
                return false;
            }

            // The editor text is parsed with the current culture, so its decimal separator must
            // match that culture.
            percentB = Double.Parse( BlendingSettingControlData.MobilePhaseBNumericEditorData.Value );
            percentC = Double.Parse( BlendingSettingControlData.MobilePhaseCNumericEditorData.Value );
            percentD = Double.Parse( BlendingSettingControlData.MobilePhaseDNumericEditorData.Value );

            return true;
        }

        #endregion

        /// <summary>
        /// [Mixing Percent]ダイアログ
        /// </summary>
        public BlendingSettingControlData BlendingSettingControlData { get; } = new BlendingSettingControlData();
    }
}
