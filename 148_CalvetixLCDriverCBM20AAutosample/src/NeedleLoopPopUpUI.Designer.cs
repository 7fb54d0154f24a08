using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using EnumRinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public class NeedleLoopPopUpUI : UserControl
    {

        #region プロパティ
       
        public EnumSamplerType Model
        {
            get
            {
                return _model;
            }
            set
            {
            	_model = value;

                switch (_model)
                {
                    case EnumSamplerType.SIL30AC:
                        break;

                    case EnumSamplerType.SIL30ACMP:
                    default:
                        break;
                }
            }
        }
        /// <summary>変更フラグ</summary>
        public bool IsDirty { get; set; }

        /// <summary>ニードルループの容量</summary>
        public int NeedleLoopVolume { get; set; }

        /// <summary>ループ容量</summary>
        public int LoopVolume { get; set; }

        /// <summary>アスピレーション容量</summary>
        internal double TotalAspirationVolume { get { return _totalAspirationVolume; } }

        #endregion




        #region 宣言
        private InjectionSettingsUI.NeedleLoopVolumeData _data;

        private bool _isReadOnly;
        private double _totalAspirationVolume = 0d;

        private EnumSamplerType _model = EnumSamplerType.SIL20A;


        private static readonly int PARTIAL_LOOP = 0;
        private static readonly int FULL_LOOP = 1;
        private static readonly int MARGIN = 4;
        private static readonly double DOUBLE_STEP = 0.1;
        #endregion






        #region 開始

        public NeedleLoopPopUpUI()
        {
            InitializeComponent();
        }

        #endregion






        #region 公開メソッド



        public void UpdateUI(InjectionSettingsUI.NeedleLoopVolumeData data)
        {
            _data = data;

            // 表示の切り替え
            this._ultraPanelFullLoop.Visible = (_data.LoopInjectionType == FULL_LOOP);
            this._ultraPanelPartialLoop.Visible = (_data.LoopInjectionType == PARTIAL_LOOP);


            // UIにデータを反映する
            this._ultraNumericAirGapVolumeFullLoop.Value = data.AirGapVolume;
            this._ultraNumericAirGapVolumePartialLoop.Value = data.AirGapVolume;
            this._ultraNumericLoopFillfactorFullLoop.Value = data.LoopFillFactor;
            this._ultraNumericExcessVolumeFullLoop.Value = data.ExcessVolume;
            this._ultraNumericExcessVolumePartialLoop.Value = data.ExcessVolume;

            this._ultraNumericLoopVolumeFullLoop.Value = LoopVolume;                      //ループ容量情報からデータ取得(full)
            this._ultraNumericNeedleLoopVolume.Value = (double)NeedleLoopVolume;          //ニードルループ情報からデータ取得

            // ここでUIを更新して、Validateも行う
            ValidateLoopVolume();

            // UIの高さを変更する
            this.Height = _tableLayoutPanel.Top + _tableLayoutPanel.Height + MARGIN;

            IsDirty = false;
        }






        public void GetData(out InjectionSettingsUI.NeedleLoopVolumeData data)
        {
            if (_data.LoopInjectionType == FULL_LOOP)
            {
                _data.AirGapVolume = GetNumericDouble(this._ultraNumericAirGapVolumeFullLoop);
                _data.LoopFillFactor = GetNumericDouble(this._ultraNumericLoopFillfactorFullLoop);
                _data.ExcessVolume = GetNumericInt(this._ultraNumericExcessVolumeFullLoop);
            }
            else if (_data.LoopInjectionType == PARTIAL_LOOP)
            {
                _data.AirGapVolume = GetNumericDouble(this._ultraNumericAirGapVolumePartialLoop);
                _data.ExcessVolume = GetNumericInt(this._ultraNumericExcessVolumePartialLoop);
            }
            data = _data;
        }





        public bool ValidateData()
        {
            bool result = true;

            result = ValidateEachValue();//各値に設定されているか否か

            if (!ValidateLoopVolume())
            {
                result = false;
            }

            return result;
        }


        public bool ValidateEachValue()
        {
            bool result = true;
            // Fullの場合
            if (_data.LoopInjectionType == FULL_LOOP)
            {
                if (!ValidateNumeric(this._ultraNumericAirGapVolumeFullLoop,
                    MethodData.MIN_AIR_GAP_VOLUME, 
                    MethodData.MAX_AIR_GAP_VOLUME,
                    DOUBLE_STEP))
                {
                    result = false;
                }

                if (!ValidateNumeric(this._ultraNumericLoopFillfactorFullLoop,
                    MethodData.MIN_LOOP_FILL_FACTOR, 
                    MethodData.MAX_LOOP_FILL_FACTOR,
                    DOUBLE_STEP))
                {
                    result = false;
                }

                if (!ValidateNumeric(this._ultraNumericExcessVolumeFullLoop,
                    MethodData.MIN_EXCESS_VOLUME, 
                    MethodData.MAX_EXCESS_VOLUME))
                {
                    result = false;
                }
            }

            // Partialの場合
            else if (_data.LoopInjectionType == PARTIAL_LOOP)
            {
                if (!ValidateNumeric(this._ultraNumericAirGapVolumePartialLoop,
                    MethodData.MIN_AIR_GAP_VOLUME, 
                    MethodData.MAX_AIR_GAP_VOLUME,
                    DOUBLE_STEP))
                {
                    result = false;
                }

                if (!ValidateNumeric(this._ultraNumericExcessVolumePartialLoop,
                    MethodData.MIN_EXCESS_VOLUME, 
                    MethodData.MAX_EXCESS_VOLUME))
                {
                    result = false;
                }
            }

            return result;
        }



        /// <summary>
        /// 読み取り専用モードを切り替えます
        /// </summary>
        /// <param name="readOnly">読み取り専用にする場合はTrue</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;

            this._ultraNumericAirGapVolumeFullLoop.ReadOnly = readOnly;
            this._ultraNumericLoopFillfactorFullLoop.ReadOnly = readOnly;
            this._ultraNumericExcessVolumeFullLoop.ReadOnly = readOnly;
            this._ultraNumericAirGapVolumePartialLoop.ReadOnly = readOnly;
            this._ultraNumericExcessVolumePartialLoop.ReadOnly = readOnly;
        }

        #endregion




        #region 非公開メソッド

        /// <summary>
        /// 数値メソッドのチェック
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <returns></returns>
        private bool ValidateNumeric(UltraNumericEditor ultraNumericEditor, int min, int max)
        {
            int value = 0;
            value = GetNumericInt(ultraNumericEditor);

            bool result = false;

            // そもそも範囲外だったらエラーにする
            if (min <= value && value <= max)
            {
                _errorProvider.SetError(ultraNumericEditor, string.Empty);
                result = true;
            }
            else
            {
                _errorProvider.SetError(ultraNumericEditor, 
                    string.Format(Properties.Resources.ErrorMessage_InvalidRange, min, max, 1));
                result = false;
            }
            return result;
        }





        private bool ValidateNumeric(UltraNumericEditor ultraNumericEditor, double min, double max, double step = 1.0)
        {
            double value = GetNumericDouble(ultraNumericEditor);

            bool result = false;

            // そもそも範囲外だったらエラーにする
            if (min <= value && value <= max)
            {
                _errorProvider.SetError(ultraNumericEditor, string.Empty);
                result = true;
            }
            else
            {
                string format = "";
                if (step == DOUBLE_STEP)
                {
                    format = "f1";
                }

                string minString = min.ToString(format);
                string maxString = max.ToString(format);
                _errorProvider.SetError(ultraNumericEditor,
                    string.Format(Properties.Resources.ErrorMessage_InvalidRange, minString, maxString, step));
                result = false;
            }
            return result;
        }




        private static double GetNumericDouble(UltraNumericEditor ultraNumericEditor)
        {
            double value = 0.0;
            if (ultraNumericEditor.Value is int)
            {
                value = (int)ultraNumericEditor.Value;
            }
            else
            {
                value = (double)ultraNumericEditor.Value;
            }
            return value;
        }




        private static int GetNumericInt(UltraNumericEditor ultraNumericEditor)
        {
            int value = 0;
            if (ultraNumericEditor.Value is int)
            {
                value = (int)ultraNumericEditor.Value;
            }
            else if(ultraNumericEditor.Value is double)
            {
                value = (int)((double)ultraNumericEditor.Value);
            }
            return value;
        }




        /// <summary>
        /// アスピレーションボリュームのチェック
        /// </summary>
        /// <returns></returns>
        private bool ValidateLoopVolume()
        {
            bool result = true;
            if (_data.LoopInjectionType == FULL_LOOP)
            {
                result = ValdiateFullLoopVolume();
            }
            else if (_data.LoopInjectionType == PARTIAL_LOOP)
            {
                result = ValdiatePartialLoopVolume();
            }
            return result;
        }





        private bool ValdiateFullLoopVolume()
        {
            // 各値がエラーの場合は、計算できないのでリターン
            if (!ValidateEachValue())
            {
                return false;
            }

            bool result = true;

            double loopFillFactor = GetNumericDouble(this._ultraNumericLoopFillfactorFullLoop);
            int extraVolume = GetNumericInt(this._ultraNumericExcessVolumeFullLoop);
            double airgapVolume = GetNumericDouble(this._ultraNumericAirGapVolumeFullLoop);

            // アスピレーション容量を算出する
            double totalAspirationVolume = InjectionSettingsUI.NeedleLoopVolumeData.CalcurateTotalAspirationVolume(_data.LoopInjectionType, airgapVolume, extraVolume, loopFillFactor, LoopVolume);
            UpdateTotalAspirationVolume(totalAspirationVolume);

            // チェック
            if (totalAspirationVolume > NeedleLoopVolume)
            {
                // エラー
                string message = string.Format(Properties.Resources.Error_AdjastVolumeParamter, totalAspirationVolume, NeedleLoopVolume);
                SetErrorProvider(this._ultraNumericTotalAspirationVolume, message);
                result = false;
            }
            else
            {
                // 問題なし
                SetErrorProvider(this._ultraNumericTotalAspirationVolume, string.Empty);
            }
            return result;
        }





        private bool ValdiatePartialLoopVolume()
        {
            // 各値がエラーの場合は、計算できないのでリターン
            if (!ValidateEachValue())
            {
                return false;
            }

            bool result = true;

            int extraVolume = GetNumericInt(this._ultraNumericExcessVolumePartialLoop);
            double airgapVolume = GetNumericDouble(this._ultraNumericAirGapVolumePartialLoop);

            // アスピレーション容量を算出する(Partialモードの場合、LoopFillFactor = 1)
            double totalAspirationVolume = InjectionSettingsUI.NeedleLoopVolumeData.CalcurateTotalAspirationVolume(_data.LoopInjectionType, airgapVolume, extraVolume, 1.0, LoopVolume);
            UpdateTotalAspirationVolume(totalAspirationVolume);

            // チェック
            if (totalAspirationVolume > NeedleLoopVolume)
            {
                // エラー
                string message = string.Format(Properties.Resources.Error_AdjastVolumeParamter, totalAspirationVolume, NeedleLoopVolume);
                SetErrorProvider(this._ultraNumericTotalAspirationVolume, message);
                result = false;
            }
            else
            {
                // 問題なし
                SetErrorProvider(this._ultraNumericTotalAspirationVolume, string.Empty);
            }

            return result;
        }






        /// <summary>
        /// アスピレーション容量を更新する
        /// </summary>
        /// <param name="volume"></param>
        private void UpdateTotalAspirationVolume(double volume)
        {
            _totalAspirationVolume = volume;
            this._ultraNumericTotalAspirationVolume.Value = volume;
        }





        /// <summary>
        /// Dirtyフラグをオンにする
        /// </summary>
        private void FireDirtyEvent()
        {
            IsDirty = true;
        }






        private void SetErrorProvider(Control sender, string message)
        {
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }
        }

        #endregion



        #region  イベントハンドラ





        /// <summary>
        /// テキストフィールドのアップダウンの時に発生するメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
        }








        /// <summary>
        /// テキストフィールドのフォーカスイベントが起こった時に発生するメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericVolume_Leave(object sender, EventArgs e)
        {
            if (sender == _ultraNumericAirGapVolumeFullLoop)
            {
                ValidateNumeric(this._ultraNumericAirGapVolumeFullLoop, MethodData.MIN_AIR_GAP_VOLUME, MethodData.MAX_AIR_GAP_VOLUME, 1.0);
            }
            else if (sender == _ultraNumericLoopFillfactorFullLoop)
            {
                ValidateNumeric(this._ultraNumericLoopFillfactorFullLoop, MethodData.MIN_LOOP_FILL_FACTOR, MethodData.MAX_LOOP_FILL_FACTOR, DOUBLE_STEP);
            }
            else if (sender == _ultraNumericExcessVolumeFullLoop)
            {
                ValidateNumeric(this._ultraNumericExcessVolumeFullLoop, MethodData.MIN_EXCESS_VOLUME, MethodData.MAX_EXCESS_VOLUME);
            }
            else if (sender == _ultraNumericAirGapVolumePartialLoop)
            {
                ValidateNumeric(this._ultraNumericAirGapVolumePartialLoop, MethodData.MIN_AIR_GAP_VOLUME, MethodData.MAX_AIR_GAP_VOLUME, 1.0);
            }
            else if (sender == _ultraNumericExcessVolumePartialLoop)
            {
                ValidateNumeric(this._ultraNumericExcessVolumePartialLoop, MethodData.MIN_EXCESS_VOLUME, MethodData.MAX_EXCESS_VOLUME);
            }

            ValidateLoopVolume();
        }



        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナーサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NeedleLoopPopUpUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelExplain;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel10;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel9;
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel6;
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelAirGapVolume;
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelExcessVolume;
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel4;
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTime1;
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelCurrentValue;
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel11;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel12;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel14;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel15;
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel16;
            Infragistics.Win.Misc.UltraLabel ultraLabel17;
            Infragistics.Win.Misc.UltraLabel ultraLabel23;
            Infragistics.Win.Misc.UltraLabel _ultraLabelEquation;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            this._ultraPanelFullLoop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericAirGapVolumeFullLoop = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTimes = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericExcessVolumeFullLoop = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericLoopFillfactorFullLoop = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericLoopVolumeFullLoop = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraPanelPartialLoop = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericAirGapVolumePartialLoop = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericExcessVolumePartialLoop = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraLabelTotalAspirationVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelNeedleLoopVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericNeedleLoopVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericTotalAspirationVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelExplain = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelAirGapVolume = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelExcessVolume = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTime1 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelCurrentValue = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelEquation = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelFullLoop.ClientArea.SuspendLayout();
            this._ultraPanelFullLoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericAirGapVolumeFullLoop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericExcessVolumeFullLoop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLoopFillfactorFullLoop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLoopVolumeFullLoop)).BeginInit();
            this._ultraPanelPartialLoop.ClientArea.SuspendLayout();
            this._ultraPanelPartialLoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericAirGapVolumePartialLoop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericExcessVolumePartialLoop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericNeedleLoopVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTotalAspirationVolume)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelExplain
            // 
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelExplain.Appearance = appearance16;
            resources.ApplyResources(_ultraLabelExplain, "_ultraLabelExplain");
            _ultraLabelExplain.Name = "_ultraLabelExplain";
            // 
            // ultraLabel10
            // 
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel10.Appearance = appearance17;
            resources.ApplyResources(ultraLabel10, "ultraLabel10");
            ultraLabel10.Name = "ultraLabel10";
            // 
            // ultraLabel9
            // 
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel9.Appearance = appearance18;
            resources.ApplyResources(ultraLabel9, "ultraLabel9");
            ultraLabel9.Name = "ultraLabel9";
            // 
            // ultraLabel6
            // 
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel6.Appearance = appearance19;
            resources.ApplyResources(ultraLabel6, "ultraLabel6");
            ultraLabel6.Name = "ultraLabel6";
            // 
            // _ultraLabelAirGapVolume
            // 
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelAirGapVolume.Appearance = appearance20;
            resources.ApplyResources(_ultraLabelAirGapVolume, "_ultraLabelAirGapVolume");
            _ultraLabelAirGapVolume.Name = "_ultraLabelAirGapVolume";
            // 
            // _ultraLabelExcessVolume
            // 
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelExcessVolume.Appearance = appearance21;
            resources.ApplyResources(_ultraLabelExcessVolume, "_ultraLabelExcessVolume");
            _ultraLabelExcessVolume.Name = "_ultraLabelExcessVolume";
            // 
            // ultraLabel4
            // 
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel4.Appearance = appearance22;
            resources.ApplyResources(ultraLabel4, "ultraLabel4");
            ultraLabel4.Name = "ultraLabel4";
            // 
            // _ultraLabelTime1
            // 
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelTime1.Appearance = appearance23;
            resources.ApplyResources(_ultraLabelTime1, "_ultraLabelTime1");
            _ultraLabelTime1.Name = "_ultraLabelTime1";
            // 
            // _ultraLabelCurrentValue
            // 
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelCurrentValue.Appearance = appearance24;
            resources.ApplyResources(_ultraLabelCurrentValue, "_ultraLabelCurrentValue");
            _ultraLabelCurrentValue.Name = "_ultraLabelCurrentValue";
            // 
            // ultraLabel11
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel11.Appearance = appearance14;
            resources.ApplyResources(ultraLabel11, "ultraLabel11");
            ultraLabel11.Name = "ultraLabel11";
            // 
            // ultraLabel12
            // 
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel12.Appearance = appearance15;
            resources.ApplyResources(ultraLabel12, "ultraLabel12");
            ultraLabel12.Name = "ultraLabel12";
            // 
            // ultraLabel14
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel14.Appearance = appearance6;
            resources.ApplyResources(ultraLabel14, "ultraLabel14");
            ultraLabel14.Name = "ultraLabel14";
            // 
            // ultraLabel15
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel15.Appearance = appearance7;
            resources.ApplyResources(ultraLabel15, "ultraLabel15");
            ultraLabel15.Name = "ultraLabel15";
            // 
            // ultraLabel16
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel16.Appearance = appearance8;
            resources.ApplyResources(ultraLabel16, "ultraLabel16");
            ultraLabel16.Name = "ultraLabel16";
            // 
            // ultraLabel17
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel17.Appearance = appearance9;
            resources.ApplyResources(ultraLabel17, "ultraLabel17");
            ultraLabel17.Name = "ultraLabel17";
            // 
            // ultraLabel23
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel23.Appearance = appearance10;
            resources.ApplyResources(ultraLabel23, "ultraLabel23");
            ultraLabel23.Name = "ultraLabel23";
            // 
            // _ultraLabelEquation
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelEquation.Appearance = appearance11;
            resources.ApplyResources(_ultraLabelEquation, "_ultraLabelEquation");
            _ultraLabelEquation.Name = "_ultraLabelEquation";
            // 
            // _ultraPanelFullLoop
            // 
            resources.ApplyResources(this._ultraPanelFullLoop, "_ultraPanelFullLoop");
            this._ultraPanelFullLoop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelFullLoop.ClientArea
            // 
            this._ultraPanelFullLoop.ClientArea.Controls.Add(ultraLabel10);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(ultraLabel9);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(ultraLabel6);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(_ultraLabelAirGapVolume);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(this.ultraLabel7);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(this.ultraLabel8);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(_ultraLabelExcessVolume);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(this._ultraNumericAirGapVolumeFullLoop);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(this.ultraLabel5);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(this.ultraLabel2);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(ultraLabel4);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(_ultraLabelTime1);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(this._ultraLabelTimes);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(this._ultraNumericExcessVolumeFullLoop);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(this._ultraNumericLoopFillfactorFullLoop);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(this._ultraNumericLoopVolumeFullLoop);
            this._ultraPanelFullLoop.ClientArea.Controls.Add(_ultraLabelCurrentValue);
            this._ultraPanelFullLoop.Name = "_ultraPanelFullLoop";
            // 
            // ultraLabel7
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel7.Appearance = appearance13;
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel8
            // 
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel8.Appearance = appearance26;
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // _ultraNumericAirGapVolumeFullLoop
            // 
            resources.ApplyResources(this._ultraNumericAirGapVolumeFullLoop, "_ultraNumericAirGapVolumeFullLoop");
            this._ultraNumericAirGapVolumeFullLoop.MaskInput = "n.n";
            this._ultraNumericAirGapVolumeFullLoop.Name = "_ultraNumericAirGapVolumeFullLoop";
            this._ultraNumericAirGapVolumeFullLoop.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericAirGapVolumeFullLoop.PromptChar = ' ';
            this._ultraNumericAirGapVolumeFullLoop.SpinIncrement = 0D;
            this._ultraNumericAirGapVolumeFullLoop.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericAirGapVolumeFullLoop.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericAirGapVolumeFullLoop.Leave += new System.EventHandler(this.NumericVolume_Leave);
            // 
            // ultraLabel5
            // 
            appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel5.Appearance = appearance28;
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel2
            // 
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel2.Appearance = appearance29;
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // _ultraLabelTimes
            // 
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelTimes.Appearance = appearance30;
            resources.ApplyResources(this._ultraLabelTimes, "_ultraLabelTimes");
            this._ultraLabelTimes.Name = "_ultraLabelTimes";
            // 
            // _ultraNumericExcessVolumeFullLoop
            // 
            resources.ApplyResources(this._ultraNumericExcessVolumeFullLoop, "_ultraNumericExcessVolumeFullLoop");
            this._ultraNumericExcessVolumeFullLoop.MaskInput = "nn";
            this._ultraNumericExcessVolumeFullLoop.Name = "_ultraNumericExcessVolumeFullLoop";
            this._ultraNumericExcessVolumeFullLoop.PromptChar = ' ';
            this._ultraNumericExcessVolumeFullLoop.SpinIncrement = 0;
            this._ultraNumericExcessVolumeFullLoop.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericExcessVolumeFullLoop.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericExcessVolumeFullLoop.Leave += new System.EventHandler(this.NumericVolume_Leave);
            // 
            // _ultraNumericLoopFillfactorFullLoop
            // 
            resources.ApplyResources(this._ultraNumericLoopFillfactorFullLoop, "_ultraNumericLoopFillfactorFullLoop");
            this._ultraNumericLoopFillfactorFullLoop.MaskInput = "n.n";
            this._ultraNumericLoopFillfactorFullLoop.Name = "_ultraNumericLoopFillfactorFullLoop";
            this._ultraNumericLoopFillfactorFullLoop.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericLoopFillfactorFullLoop.PromptChar = ' ';
            this._ultraNumericLoopFillfactorFullLoop.SpinIncrement = 0D;
            this._ultraNumericLoopFillfactorFullLoop.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericLoopFillfactorFullLoop.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericLoopFillfactorFullLoop.Leave += new System.EventHandler(this.NumericVolume_Leave);
            // 
            // _ultraNumericLoopVolumeFullLoop
            // 
            resources.ApplyResources(this._ultraNumericLoopVolumeFullLoop, "_ultraNumericLoopVolumeFullLoop");
            this._ultraNumericLoopVolumeFullLoop.Name = "_ultraNumericLoopVolumeFullLoop";
            this._ultraNumericLoopVolumeFullLoop.PromptChar = ' ';
            this._ultraNumericLoopVolumeFullLoop.ReadOnly = true;
            this._ultraNumericLoopVolumeFullLoop.SpinIncrement = 0;
            this._ultraNumericLoopVolumeFullLoop.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraPanelPartialLoop
            // 
            resources.ApplyResources(this._ultraPanelPartialLoop, "_ultraPanelPartialLoop");
            this._ultraPanelPartialLoop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelPartialLoop.ClientArea
            // 
            this._ultraPanelPartialLoop.ClientArea.Controls.Add(ultraLabel11);
            this._ultraPanelPartialLoop.ClientArea.Controls.Add(ultraLabel12);
            this._ultraPanelPartialLoop.ClientArea.Controls.Add(ultraLabel14);
            this._ultraPanelPartialLoop.ClientArea.Controls.Add(ultraLabel15);
            this._ultraPanelPartialLoop.ClientArea.Controls.Add(ultraLabel16);
            this._ultraPanelPartialLoop.ClientArea.Controls.Add(ultraLabel17);
            this._ultraPanelPartialLoop.ClientArea.Controls.Add(this._ultraNumericAirGapVolumePartialLoop);
            this._ultraPanelPartialLoop.ClientArea.Controls.Add(this._ultraNumericExcessVolumePartialLoop);
            this._ultraPanelPartialLoop.ClientArea.Controls.Add(ultraLabel23);
            this._ultraPanelPartialLoop.Name = "_ultraPanelPartialLoop";
            // 
            // _ultraNumericAirGapVolumePartialLoop
            // 
            resources.ApplyResources(this._ultraNumericAirGapVolumePartialLoop, "_ultraNumericAirGapVolumePartialLoop");
            this._ultraNumericAirGapVolumePartialLoop.MaskInput = "n.n";
            this._ultraNumericAirGapVolumePartialLoop.Name = "_ultraNumericAirGapVolumePartialLoop";
            this._ultraNumericAirGapVolumePartialLoop.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericAirGapVolumePartialLoop.PromptChar = ' ';
            this._ultraNumericAirGapVolumePartialLoop.SpinIncrement = 0D;
            this._ultraNumericAirGapVolumePartialLoop.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericAirGapVolumePartialLoop.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericAirGapVolumePartialLoop.Leave += new System.EventHandler(this.NumericVolume_Leave);
            // 
            // _ultraNumericExcessVolumePartialLoop
            // 
            resources.ApplyResources(this._ultraNumericExcessVolumePartialLoop, "_ultraNumericExcessVolumePartialLoop");
            this._ultraNumericExcessVolumePartialLoop.MaskInput = "nn";
            this._ultraNumericExcessVolumePartialLoop.Name = "_ultraNumericExcessVolumePartialLoop";
            this._ultraNumericExcessVolumePartialLoop.PromptChar = ' ';
            this._ultraNumericExcessVolumePartialLoop.SpinIncrement = 0;
            this._ultraNumericExcessVolumePartialLoop.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericExcessVolumePartialLoop.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericExcessVolumePartialLoop.Leave += new System.EventHandler(this.NumericVolume_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraLabelTotalAspirationVolume
            // 
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelTotalAspirationVolume.Appearance = appearance31;
            resources.ApplyResources(this._ultraLabelTotalAspirationVolume, "_ultraLabelTotalAspirationVolume");
            this._ultraLabelTotalAspirationVolume.Name = "_ultraLabelTotalAspirationVolume";
            // 
            // _ultraLabelNeedleLoopVolume
            // 
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelNeedleLoopVolume.Appearance = appearance32;
            resources.ApplyResources(this._ultraLabelNeedleLoopVolume, "_ultraLabelNeedleLoopVolume");
            this._ultraLabelNeedleLoopVolume.Name = "_ultraLabelNeedleLoopVolume";
            // 
            // _ultraNumericNeedleLoopVolume
            // 
            resources.ApplyResources(appearance25, "appearance25");
            this._ultraNumericNeedleLoopVolume.Appearance = appearance25;
            this._ultraNumericNeedleLoopVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericNeedleLoopVolume, "_ultraNumericNeedleLoopVolume");
            this._ultraNumericNeedleLoopVolume.MaskInput = "n.n";
            this._ultraNumericNeedleLoopVolume.MaxLength = 15;
            this._ultraNumericNeedleLoopVolume.MaxValue = null;
            this._ultraNumericNeedleLoopVolume.MinValue = null;
            this._ultraNumericNeedleLoopVolume.Name = "_ultraNumericNeedleLoopVolume";
            this._ultraNumericNeedleLoopVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericNeedleLoopVolume.PromptChar = ' ';
            this._ultraNumericNeedleLoopVolume.ReadOnly = true;
            this._ultraNumericNeedleLoopVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericTotalAspirationVolume
            // 
            resources.ApplyResources(appearance27, "appearance27");
            this._ultraNumericTotalAspirationVolume.Appearance = appearance27;
            this._ultraNumericTotalAspirationVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericTotalAspirationVolume, "_ultraNumericTotalAspirationVolume");
            this._ultraNumericTotalAspirationVolume.MaskInput = "n.n";
            this._ultraNumericTotalAspirationVolume.MaxLength = 15;
            this._ultraNumericTotalAspirationVolume.MaxValue = null;
            this._ultraNumericTotalAspirationVolume.MinValue = null;
            this._ultraNumericTotalAspirationVolume.Name = "_ultraNumericTotalAspirationVolume";
            this._ultraNumericTotalAspirationVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericTotalAspirationVolume.PromptChar = ' ';
            this._ultraNumericTotalAspirationVolume.ReadOnly = true;
            this._ultraNumericTotalAspirationVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelFullLoop, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelPartialLoop, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // ultraLabel1
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel1.Appearance = appearance12;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // NeedleLoopPopUpUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(_ultraLabelEquation);
            this.Controls.Add(_ultraLabelExplain);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this._ultraLabelTotalAspirationVolume);
            this.Controls.Add(this._ultraNumericNeedleLoopVolume);
            this.Controls.Add(this._ultraLabelNeedleLoopVolume);
            this.Controls.Add(this._ultraNumericTotalAspirationVolume);
            this.Name = "NeedleLoopPopUpUI";
            this._ultraPanelFullLoop.ClientArea.ResumeLayout(false);
            this._ultraPanelFullLoop.ClientArea.PerformLayout();
            this._ultraPanelFullLoop.ResumeLayout(false);
            this._ultraPanelFullLoop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericAirGapVolumeFullLoop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericExcessVolumeFullLoop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLoopFillfactorFullLoop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLoopVolumeFullLoop)).EndInit();
            this._ultraPanelPartialLoop.ClientArea.ResumeLayout(false);
            this._ultraPanelPartialLoop.ClientArea.PerformLayout();
            this._ultraPanelPartialLoop.ResumeLayout(false);
            this._ultraPanelPartialLoop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericAirGapVolumePartialLoop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericExcessVolumePartialLoop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericNeedleLoopVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTotalAspirationVolume)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private UltraLabel _ultraLabelTotalAspirationVolume;
        private CommonUI.CalvetixNumericEditor _ultraNumericTotalAspirationVolume;
        private CommonUI.CalvetixNumericEditor _ultraNumericNeedleLoopVolume;
        private UltraLabel _ultraLabelNeedleLoopVolume;
        private ErrorProvider _errorProvider;
        private UltraNumericEditor _ultraNumericLoopVolumeFullLoop;
        private UltraNumericEditor _ultraNumericLoopFillfactorFullLoop;
        private UltraNumericEditor _ultraNumericExcessVolumeFullLoop;
        private UltraNumericEditor _ultraNumericAirGapVolumeFullLoop;
        private UltraLabel _ultraLabelTimes;
        private UltraPanel _ultraPanelFullLoop;
        private UltraPanel _ultraPanelPartialLoop;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel1;
        private UltraNumericEditor _ultraNumericAirGapVolumePartialLoop;
        private UltraNumericEditor _ultraNumericExcessVolumePartialLoop;
        private TableLayoutPanel _tableLayoutPanel;


    }
}
