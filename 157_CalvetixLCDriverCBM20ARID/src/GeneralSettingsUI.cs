/*
 * Edits a detector's general settings (sampling, response filter, polarity, mode, cell temperature
 * and sensitivity) and moves them in and out through GeneralData. UpdateUI first rebuilds the
 * sampling and mode combos, then loads the data and clears IsDirty; GetData builds a new
 * GeneralData from the controls and also clears IsDirty. User edits reach FireDirtyEvent, which
 * sets IsDirty and raises DirtyEvent. Validation results go either to the numeric editor's own
 * ErrorText or to the ErrorProvider, and are forwarded through AddErrorEvent. The Hz and time
 * sampling combos are filled in the same order and kept at the same index, and the option set
 * decides which of the two is editable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using CommonEvent = Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Infragistics.Win.UltraWinEditors;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.RID
{
	public partial class GeneralSettingsUI : UserControl
	{
		/// <summary>
		/// These values are stored as the response combo's item data. UpdateUI casts an int
		/// straight to this enum when the int is below the item count. With 11 items and values
		/// 0..10, every in-range int maps to a listed item.
		/// </summary>
		internal enum EnumResponse
		{
			NoFilter = 0,
			Response_0p05_Rate = 1,
			Response_0p1_Rate = 2,
			Response_0p5_Rate = 3,
			Response_1_Rate = 4,
			Response_1p5_Rate = 5,
            Response_3_Rate = 6,
            Response_6_Rate = 7,
            Response_8_Rate = 8,
            Response_10_Rate = 9,
            Response_2_Rate=10,
        }

        /// <summary>
        /// Sampling periods in milliseconds. The displayed rate is 1000 divided by the period, so
        /// 20 ms gives 50, 100 ms gives 10 and 1000 ms gives 1.
        /// </summary>
        private static readonly int SAMPLING_20MSEC       = 20;     ///< サンプリング20msec Sampling time
        private static readonly int SAMPLING_100MSEC      = 100;    ///< サンプリング100msec Sampling time
        private static readonly int SAMPLING_1000MSEC     = 1000;   ///< サンプリング1000msec Sampling time

        /// <summary>
        /// These are codes, not frequencies. They become the Hz combo's DataValue, and GetData
        /// returns them as SamplingRate, so 10 Hz is stored as 2.
        /// </summary>
        private static readonly int SAMPLING_RATE_50HZ    = 1;   ///< サンプリング20msec Sampling time
        private static readonly int SAMPLING_RATE_10HZ    = 2;   ///< サンプリング100msec Sampling time
        private static readonly int SAMPLING_RATE_1HZ     = 3;   ///< サンプリング1000msec Sampling time

        /// <summary>
        /// Compared with the option set's CheckedIndex. Index 1 is the second designer item, whose
        /// DataValue is "time", so this index selects time input.
        /// </summary>
        private static readonly int SAMPLING_SETTING_TIME = 1;   ///< サンプリング時間を入力するラジオボタンの初期選択状態

        /// <summary>
        /// Added to the sender's TabIndex to build the SenderID of forwarded errors.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 0;

        /// <summary>
        /// The initializer does not go through the Model setter, so the sensitivity panel keeps its
        /// designer visibility until Model is assigned.
        /// </summary>
        private EnumRidType _model = EnumRidType.RID20A;
        /// <summary>
        /// 機種
        /// </summary>
        public EnumRidType Model
        {
            get { return this._model; }
            set
            {
                // The field must be stored before OnSetModel runs, because UpdatePanelSensitivity
                // reads _model.
                this._model = value;
                OnSetModel();
            }
        }

        /// <summary>
        /// 機種判定後の処理を行います
        /// </summary>
        private void OnSetModel() 
        {
			this.UpdatePanelSensitivity();
		}

        /// <summary>
        /// 機種に応じて感度パネルの表示を切り替える
        /// </summary>
        private void UpdatePanelSensitivity()
        {
            // Only RID20A_410 shows the sensitivity panel; every other model hides it.
            this._ultraPanelSensitivity.Visible = (this._model == EnumRidType.RID20A_410);
        }

        /// <summary>
        /// FireDirtyEvent sets this to true, and both UpdateUI and GetData reset it to false.
        /// </summary>
        public bool IsDirty
        {
            get;
            set;
        }

        /// <summary>
        /// CreateSamplingCombo clears this list and refills it with the same three periods, in this
        /// order.
        /// </summary>
        private List<int> _possibleSamplingTime = new List<int>(   // サンプリング時間の選択肢。 Options for Sampling time selection.
            new int[] { SAMPLING_20MSEC, SAMPLING_100MSEC, SAMPLING_1000MSEC });

        
        /// <summary>
        /// NoFilter takes its text from resources; the other entries are formatted decimals. new
        /// decimal(5,0,0,false,2) is 0.05 and is shown unformatted. "F1" forces one decimal place,
        /// so 15 with scale 1 shows 1.5 and 2 shows 2.0. The decimal separator follows the current
        /// culture.
        /// </summary>
        private readonly static Dictionary<EnumResponse,string > _responseItems = new Dictionary<EnumResponse,string>()
        {
            { EnumResponse.NoFilter, Properties.Resources.Response_NoFilter },
            { EnumResponse.Response_0p05_Rate, new decimal(5, 0, 0, false, 2).ToString()},
            { EnumResponse.Response_0p1_Rate, new decimal(1, 0, 0, false, 1).ToString()},
            { EnumResponse.Response_0p5_Rate, new decimal(5, 0, 0, false, 1).ToString()},
            { EnumResponse.Response_1_Rate, decimal.One.ToString("F1")},
            { EnumResponse.Response_1p5_Rate, new decimal(15, 0, 0, false, 1).ToString("F1")},
            { EnumResponse.Response_2_Rate, new decimal(2).ToString("F1") },
            { EnumResponse.Response_3_Rate, new decimal(3).ToString("F1") },
            { EnumResponse.Response_6_Rate, new decimal(6).ToString("F1") },
            { EnumResponse.Response_8_Rate, new decimal(8).ToString("F1") },
            { EnumResponse.Response_10_Rate, new decimal(10).ToString("F1") },
        };

        /// <summary>
        /// Constructor
        /// </summary>
        public GeneralSettingsUI()
        {
            // InitializeComponent must run first, because the Create methods fill controls it
            // creates. At this point UseFlowSelectionBlock is still false, so the mode combo lacks
            // LargeScale until UpdateUI rebuilds it.
            InitializeComponent();
            this.CreateResponseCombo();
            this.CreatePolarityCombo();
            this.CreateModeCombo();
            this.CreateSensitivityCombo();
        }

		/// <summary>
		/// 感度コンボボックスを構築する
		/// </summary>
		private void CreateSensitivityCombo()
		{
            this._ultraComboEditorSensitivity.Items.Clear();
			// Each item's data is the exponent i and its text is 2 raised to i. For example, i = 3
			// stores 3 and shows "8". The range bounds are MethodData's minimum and maximum
			// sensitivity.
			for( int i = MethodData.MIN_SENSITIVITY; i <= MethodData.MAX_SENSITIVITY; i++ ) {
                this._ultraComboEditorSensitivity.Items.Add(  i, Convert.ToInt32( Math.Pow( 2, i ) ).ToString() );
			}
		}

        /// <summary>
        /// レスポンスコンボボックスを構築する
        /// </summary>
        private void CreateResponseCombo()
        {
            this._ultraComboResponse.Items.Clear();
            // The Add order sets the display order. Response_2_Rate (value 10) is added after 1p5,
            // so the list reads in ascending rate, not in enum order.
            this._ultraComboResponse.Items.Add(EnumResponse.NoFilter, _responseItems[EnumResponse.NoFilter]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_0p05_Rate, _responseItems[EnumResponse.Response_0p05_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_0p1_Rate, _responseItems[EnumResponse.Response_0p1_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_0p5_Rate, _responseItems[EnumResponse.Response_0p5_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_1_Rate, _responseItems[EnumResponse.Response_1_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_1p5_Rate, _responseItems[EnumResponse.Response_1p5_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_2_Rate, _responseItems[EnumResponse.Response_2_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_3_Rate, _responseItems[EnumResponse.Response_3_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_6_Rate, _responseItems[EnumResponse.Response_6_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_8_Rate, _responseItems[EnumResponse.Response_8_Rate]);
            this._ultraComboResponse.Items.Add(EnumResponse.Response_10_Rate, _responseItems[EnumResponse.Response_10_Rate]);
            // Starts on NoFilter until UpdateUI loads data.
            this._ultraComboResponse.Value = EnumResponse.NoFilter;
        }

        /// <summary>
        /// 極性コンボボックスを構築する
        /// </summary>
        private void CreatePolarityCombo()
        {
            this._ultraComboPolarity.Items.Clear();
            this._ultraComboPolarity.Items.Add(MethodData.EnumPolarity.Positive, Properties.Resources.Polarity_Plus);
            this._ultraComboPolarity.Items.Add(MethodData.EnumPolarity.Reversed, Properties.Resources.Polarity_Minus);

            // Starts on Positive until UpdateUI loads data.
            this._ultraComboPolarity.Value = MethodData.EnumPolarity.Positive;
        }

        /// <summary>
        /// モードコンボボックスを構築する
        /// </summary>
        private void CreateModeCombo()
        {
            this._ultraComboMode.Items.Clear();
            this._ultraComboMode.Items.Add(MethodData.EnumMode.Analytical, Properties.Resources.Mode_Analytical);
            this._ultraComboMode.Items.Add(MethodData.EnumMode.Preparative, Properties.Resources.Mode_Preparative);

            // The flag is read at build time. Setting UseFlowSelectionBlock only takes effect at
            // the next CreateModeCombo call, which UpdateUI makes.
            if (this.UseFlowSelectionBlock)
            {
                this._ultraComboMode.Items.Add(MethodData.EnumMode.LargeScale, Properties.Resources.Mode_LargeScale);
            }

            // Default selection; UpdateUI then replaces it with data.Mode.
            this._ultraComboMode.Value = MethodData.EnumMode.Analytical;
        }

        /// <summary>
        /// 入力データを画面に反映
        /// </summary>
        /// <param name="data">汎用画面が使用するデータ</param>
        public void UpdateUI(GeneralData data)
        {
            //モードコンボ、サンプリングコンボを生成する
            this.CreateSamplingCombo();
            // The mode combo is rebuilt here so that the current UseFlowSelectionBlock decides
            // whether LargeScale is offered before data.Mode is assigned. Any ValueChanged
            // handlers that fire during the assignments below set IsDirty, which the last line of
            // this method clears.
            this.CreateModeCombo();

            //サンプリングモード
            this._ultraOptionSetSampling.CheckedIndex = data.SamplingRateSelectMode;

            //サンプリングレート(Hz)
            this._ultraComboSamplingHz.Value = data.SamplingRate;

            //レスポンス
            if (0 <= data.Response && data.Response < this._ultraComboResponse.Items.Count)
            {
                // Out-of-range values fall back to NoFilter. For example, 10 selects
                // Response_2_Rate, while 11 or -1 selects NoFilter.
                this._ultraComboResponse.Value = (EnumResponse)data.Response;
            }
            else
            {
                this._ultraComboResponse.Value = EnumResponse.NoFilter;
            }

            //極性
            this._ultraComboPolarity.Value = data.Polarity;

            //測定モード
            this._ultraComboMode.Value = data.Mode;

            //セル温度制御
            this._ultraCheckCellTemperature.Checked = data.UseTemperatureControl;

            //セル温度（値はチェック前でも表示する）
            this._ultraNumericCellTemperature.Value = (double)data.CellTemperature;

            //感度
            if( this._model == EnumRidType.RID20A_410 )
            {
				// Models other than RID20A_410 ignore the stored sensitivity and show
				// INIT_SENSITIVITY, so GetData returns that value for them.
				this._ultraComboEditorSensitivity.Value = data.Sensitivity;
            }
            else
            {
				this._ultraComboEditorSensitivity.Value = MethodData.INIT_SENSITIVITY;
            }

            // Freshly loaded data counts as unchanged.
            this.IsDirty = false;
        }

        public int samplingHz { get; set; }

        /// <summary>
        /// 入力データを取得
        /// </summary>
        /// <param name="data">汎用画面が使用するデータ</param>
        public void GetData(out GeneralData data)
        {
            // A new object is built on every call. CellTemperature keeps its default of 0.0 when
            // the temperature editor is disabled.
            data = new GeneralData();

            //サンプリングモード
            data.SamplingRateSelectMode = this._ultraOptionSetSampling.CheckedIndex;

            //サンプリングレート(Hz)
            data.SamplingRate = (int)this._ultraComboSamplingHz.SelectedItem.DataValue;

            //レスポンス
            data.Response = (int)this._ultraComboResponse.Value;

            //極性
            data.Polarity = (MethodData.EnumPolarity)this._ultraComboPolarity.Value;

            //セル温度制御
            data.UseTemperatureControl = this._ultraCheckCellTemperature.Checked;

            //セル温度（チェックがついていない場合は設定しない）
            if (this._ultraNumericCellTemperature.Enabled)
            {
                // Enabled follows the temperature checkbox through
                // CheckCellTemperature_CheckedChanged, so the value is copied only while control
                // is switched on.
                data.CellTemperature = (double)this._ultraNumericCellTemperature.Value;
            }

            //測定モード
            data.Mode = (MethodData.EnumMode)this._ultraComboMode.Value;

            //感度
            data.Sensitivity = (int)this._ultraComboEditorSensitivity.Value;

            // Reading the data counts as saving, so the dirty flag is cleared.
            this.IsDirty = false;
        }

        /// <summary>
        /// メソッド編集用入力チェック
        /// </summary>
        /// <returns>入力値が正常ならTrue</returns>
        public bool ValidateData()
        {
            // Only the cell temperature is range-checked; it passes automatically when its editor
            // is disabled.
            bool validFlag = true;
            
            // セル温度
            if (!this.ValidateNumeric(_ultraNumericCellTemperature, MethodData.MIN_CELL_TEMPERATURE, MethodData.MAX_CELL_TEMPERATURE))
            {
                validFlag = false;
            }

            return validFlag;
        }



        /// <summary>
        /// ReadOnly設定
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // Stored so that OptionSetSampling_ValueChanged and Check_ValidateCheckState can
            // honour read-only mode later.
            this._isReadOnly = readOnly;

            // Disabling the option set blocks any switch between Hz and time input.
            this._ultraOptionSetSampling.Enabled = !readOnly;
            if (this._isReadOnly)
            {
                this._ultraComboSamplingHz.ReadOnly = readOnly; // 読取専用に設定
                this._ultraComboSamplingTime.ReadOnly = readOnly;
            }
            else
            {
                // When leaving read-only mode, exactly one sampling combo is made editable again,
                // following the option set, instead of unlocking both.
                this.UpdateSamplingCombos();
            }

            this._ultraComboMode.ReadOnly = readOnly;
            this._ultraComboResponse.ReadOnly = readOnly;
            this._ultraComboPolarity.ReadOnly = readOnly;
            this._ultraNumericCellTemperature.ReadOnly = readOnly;
            this._ultraComboEditorSensitivity.ReadOnly = readOnly;
        }

        /// <summary>
        /// 数量値の入力値をチェックする
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <returns></returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // When the checkbox is off, the editor is disabled; the check then passes and any
            // earlier error is cleared.
            if (!ultraNumericEditor.Enabled)
            {
                // 入力できない場合は、エラーチェック済みとしてOKを返します。
                this.SetErrorProvider(ultraNumericEditor, string.Empty);     
                ultraNumericEditor.ErrorText = String.Empty;
                return true;
            }
            // On failure, the editor's ErrorText is passed to SetErrorProvider as the message.
            bool result = ultraNumericEditor.ValidateValue(min, max);

            if (result)
            {
                this.SetErrorProvider(ultraNumericEditor, string.Empty);      // detailに表示するエラーメッセージを非表示にします
                result = true;
            }
            else
            {
                // エラーがあればエラーメッセージを表示し、エラーとして登録します。
                this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
                result = false;
            }

            return result;
        }

        #region イベントメソッド
        /// <summary>
        /// A mode change only marks the settings dirty; it does not touch the sampling combos.
        /// </summary>
        private void _ultraComboMode_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        /// <summary>
        ///サンプリングコンボを構築する
        /// </summary>
        private void CreateSamplingCombo()
        {
            // The current period is saved so it can be reselected after the rebuild. A null value
            // leaves 0, which is not in the list, so the selection falls back to index 0 (20 ms).
            int selectedTime = 0;
            if( this._ultraComboSamplingTime.Value != null)
            {
                selectedTime = (int)this._ultraComboSamplingTime.Value;
            }

            this._possibleSamplingTime.Clear();
            this._possibleSamplingTime.Add(SAMPLING_20MSEC);
            this._possibleSamplingTime.Add(SAMPLING_100MSEC);
            this._possibleSamplingTime.Add(SAMPLING_1000MSEC);

            this._ultraComboSamplingHz.Items.Clear();
            this._ultraComboSamplingTime.Items.Clear();

            // Both combos are filled in the same order, so index 0 is 20 ms and 50 Hz, index 1 is
            // 100 ms and 10 Hz, and so on. Combo_ValueChanged relies on this index pairing.
            foreach (int samplingTime in this._possibleSamplingTime)
            {
                this._ultraComboSamplingTime.Items.Add(samplingTime);
                this._ultraComboSamplingHz.Items.Add(this.GetSamplingRateItem(samplingTime));
            }

            if (this._possibleSamplingTime.Contains(selectedTime))
            {
                // If this assignment raises ValueChanged, Combo_ValueChanged moves the Hz combo to
                // the same index.
                this._ultraComboSamplingTime.Value = selectedTime;
            }
            else
            {
                this._ultraComboSamplingTime.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// サンプリング時間リスト内のサンプリング時間
        /// </summary>
		/// <param name="samplingTime"></param>
        /// <returns></returns>
        private ValueListItem GetSamplingRateItem(int samplingTime)
        {
            ValueListItem retItem = null;

            // Integer division: 100 ms gives 10 and 1000 ms gives 1. The only periods passed in
            // are the three constants, so the divisor is never zero.
            int rate = (1000 / samplingTime);

            if (samplingTime == SAMPLING_20MSEC)
            {
                retItem = new ValueListItem(SAMPLING_RATE_50HZ, rate.ToString());
            }
            else if (samplingTime == SAMPLING_100MSEC)
            {
                retItem = new ValueListItem(SAMPLING_RATE_10HZ, rate.ToString());
            }
            else if (samplingTime == SAMPLING_1000MSEC)
            {
                retItem = new ValueListItem(SAMPLING_RATE_1HZ, rate.ToString());
            }
            else
            {
                // For an unknown period, the item's data is the rate itself rather than a code,
                // and no display text is given.
                retItem = new ValueListItem(rate);
            }

            return retItem;
        }

        /// <summary>
        /// サンプリング時間リスト内のサンプリング時間
        /// </summary>
		/// <param name="samplingRateIndex"></param>
        /// <returns></returns>
        private string GetSamplingString(int samplingRateIndex)
        {
            // This reverses the code mapping back to displayed Hz text; for example, code 2 gives
            // "10". Any unknown code falls back to "50".
            int samplingRate = 0;

            if (samplingRateIndex == SAMPLING_RATE_50HZ)
            {
                samplingRate = (1000 / SAMPLING_20MSEC);
            }
            else if (samplingRateIndex == SAMPLING_RATE_10HZ)
            {
                samplingRate = (1000 / SAMPLING_100MSEC);
            }
            else if (samplingRateIndex == SAMPLING_RATE_1HZ)
            {
                samplingRate = (1000 / SAMPLING_1000MSEC);
            }
            else
            {
                samplingRate = (1000 / SAMPLING_20MSEC);
            }

            return samplingRate.ToString();
        }


        /// <summary>
        /// ダーティイベント発生
        /// </summary>
        private void FireDirtyEvent()
        {
            // The flag is set before the event is raised, so handlers already see IsDirty as true.
            this.IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// エラープロバイダ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="message"></param>
        private void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show the message on themselves; any other control shows it through
            // the ErrorProvider.
            if (!(sender is CalvetixNumericEditor))
            {
                this._errorProvider.SetError(sender, message);
            }
            else
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;        // エディタ上に表示
            }

            if (this.AddErrorEvent != null)
            {
                // エラーを画面全体のエラーメッセージリストに登録
                CommonEvent.AddErrorInformationEventArgs addErrorArgs = new CommonEvent.AddErrorInformationEventArgs(this);
                // With FORM_ERROR_BASE_INDEX at 0, a sender with TabIndex 5 gets SenderID 5. An
                // empty message is forwarded as well, which happens on every successful
                // validation.
                addErrorArgs.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                addErrorArgs.Message = message;

                this.AddErrorEvent(sender, addErrorArgs);
            }
        }
        #endregion

        #region 外部イベント
        /// <summary>
        /// 項目変更イベント
        /// </summary>
        public event CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラー追加イベント
        /// </summary>
        public event CommonEvent.AddErrorInformationEventHandler AddErrorEvent;
        #endregion

        #region 外部イベントの受取
        /// <summary>
        /// Relays another control's error notice unchanged, keeping the original sender.
        /// </summary>
        private void UserControlUI_AddErrorEvent(object sender, CommonEvent.AddErrorInformationEventArgs e)
        {
            if (this.AddErrorEvent != null)
            {
                this.AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// Turns another control's dirty notice into this control's own, which also sets IsDirty.
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            this.FireDirtyEvent();
        }
        #endregion

		private bool _isReadOnly;

        /// <summary>
        /// The setter only stores the value; the mode combo changes at the next CreateModeCombo
        /// call.
        /// </summary>
        private bool _useFlowSelectionBlock;

        public bool UseFlowSelectionBlock
        {
            get
            {
                return this._useFlowSelectionBlock;
            }
            set
            {
                this._useFlowSelectionBlock = value;
            }
        }

        #region コンボ・数量値のイベント
        /// <summary>
		/// コンボのIndexが変更されたら、
		/// ダーティイベント発生
		/// サンプリングコンボの場合はもう一方のコンボの選択を合わせる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Combo_ValueChanged(object sender, EventArgs e)
        {
            // Any combo change marks the settings dirty before the sampling combos are
            // synchronised.
            this.FireDirtyEvent();

            if (sender == this._ultraComboSamplingHz)
            {
                // The two sampling combos are matched by index. For example, picking 10 Hz (index
                // 1) selects 100 ms.
                this._ultraComboSamplingTime.SelectedIndex = this._ultraComboSamplingHz.SelectedIndex;
            }
            else if (sender == this._ultraComboSamplingTime)
            {
                this._ultraComboSamplingHz.SelectedIndex = this._ultraComboSamplingTime.SelectedIndex;
            }
        }

        /// <summary>
        /// 数量値が変更されたら、
        /// ダーティイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        /// <summary>
        /// 数量値コントロールがフォーカスを失ったとき
        /// 入力値をチェックする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // セル温度
            if (sender == this._ultraNumericCellTemperature)
            {
                // The cell temperature editor is the only numeric editor wired to this handler.
                this.ValidateNumeric(this._ultraNumericCellTemperature, MethodData.MIN_CELL_TEMPERATURE, MethodData.MAX_CELL_TEMPERATURE);
            }
        }

        /// <summary>
        /// サンプリング入力方法の指定（サンプリング時間、サンプリングレート）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionSetSampling_ValueChanged(object sender, EventArgs e)
        {
            // In read-only mode both sampling combos stay locked, but the change is still reported
            // as dirty.
            if (!this._isReadOnly)
            {
                this.UpdateSamplingCombos();
            }

            FireDirtyEvent();
        }

        /// <summary>
        /// サンプリング入力方法に応じて、コンボの有効／無効を切り替える
        /// </summary>
        private void UpdateSamplingCombos()
        {
            // CheckedIndex 1 means time input: the time combo becomes editable and Hz is locked.
            // Index 0 means the reverse.
            if (this._ultraOptionSetSampling.CheckedIndex == SAMPLING_SETTING_TIME)
            {
                this._ultraComboSamplingHz.ReadOnly = true;
                this._ultraComboSamplingTime.ReadOnly = false;
            }
            else
            {
                this._ultraComboSamplingHz.ReadOnly = false;
                this._ultraComboSamplingTime.ReadOnly = true;
            }
        }

        private void CheckCellTemperature_CheckedChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
            // The editor is enabled or disabled to match the checkbox, then revalidated.
            // Unchecking therefore clears any range error, and checking flags a value that is out
            // of range.
            this._ultraNumericCellTemperature.Enabled = this._ultraCheckCellTemperature.Checked;
            this.ValidateNumeric(this._ultraNumericCellTemperature, MethodData.MIN_CELL_TEMPERATURE, MethodData.MAX_CELL_TEMPERATURE);
        }

        private void Check_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor check = sender as UltraCheckEditor;
            if (check != null)
            {
                if (this._isReadOnly)
                {
                    // In read-only mode, a user click is undone by keeping the current state as
                    // the new one.
                    e.NewCheckState = check.CheckState;
                }
            }
        }
		#endregion

        /// <summary>
        /// 汎用画面が使用するデータ
        /// </summary>
        public class GeneralData
        {
            /// <summary>
            /// サンプリングモード
            /// </summary>
            public int SamplingRateSelectMode { get; set; }

            /// <summary>
            /// サンプリングレート
            /// </summary>
            public int SamplingRate { get; set; }

            /// <summary>
            /// レスポンス
            /// </summary>
            public int Response { get; set; }

            /// <summary>
            /// 極性
            /// </summary>
            public MethodData.EnumPolarity Polarity { get; set; }

            /// <summary>
            /// セル温度制御
            /// </summary>
            public bool UseTemperatureControl { get; set; }

            /// <summary>
            /// セル温度
            /// </summary>
            public double CellTemperature { get; set; }

            /// <summary>
            /// 測定モード
            /// </summary>
            public MethodData.EnumMode Mode { get; set; }

            /// <summary>
            /// 感度
            /// </summary>
            public int Sensitivity { get; set; }
        }
    }
}
