/*
 * Edits per-channel excitation (Ex) and emission (Em) wavelengths and a lamp on/off flag, using a
 * four-row grid bound to a one-table DataSet with one row per channel. UpdateUI loads a
 * WavelengthData into the table through Createwavelength. GetData reads it back through
 * GetWavelength, which counts the enabled channels as the wavelength mode. Grid edits reach the
 * table, where table_ColumnChanging range-checks Ex and Em and table_ColumnChanged marks the
 * control dirty. Toggling a Use signal flag in CellChange unlocks the next flag or clears and
 * locks the later ones, switches the mode and reshapes the Ch1 emission cell through
 * ChangeCh1Cell. Errors are stored on DataRow columns and forwarded to the host by
 * SetGridErrorProvider. In one-channel mode the Ch1 emission may be 0, and _currentEm keeps the
 * real value for GetData and for restoring it later.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// 波長ユーザコントロール
    /// </summary>
    public partial class WavelengthSettingsUI : UserControl
    {
        #region 列挙定義
        /// <summary>
        /// Row indices of channels 1 to 4 in both the table and the grid; the Ch# column stores
        /// index + 1.
        /// </summary>
        private static readonly int WAVELENGTH_1CH_INDEX = 0;
        private static readonly int WAVELENGTH_2CH_INDEX = 1;
        private static readonly int WAVELENGTH_3CH_INDEX = 2;
        private static readonly int WAVELENGTH_4CH_INDEX = 3;
        /// <summary>
        /// Channel count, used as the size of the ex/em arrays and as the bound of the validation
        /// loop.
        /// </summary>
        private static readonly int MAX_WAVELENGTH_MODE  = 4;  //  (常用）

        //--- グリッド 列の配置定義 (column)
        private static readonly int WAVELENGTH_USE_SIGNAL = 0;
        private static readonly int WAVELENGTH_CH = 1;
        private static readonly int WAVELENGTH_EX = 2;
        private static readonly int WAVELENGTH_EM = 3;

        /// <summary>
        /// Offset added to the grid's TabIndex and the row index to form the SenderID of a row's
        /// error in SetGridErrorProvider.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 10;

        /// <summary>
        /// Heights with all four rows showing; Rf4chModeSupported subtracts DIFF_VIRTICAL_WAVE_MODE
        /// from both when rows 3 and 4 are hidden, giving 85 and 115.
        /// </summary>
        private static readonly int HEIGHT_WAVELENGTH_GRID = 120;
        private static readonly int HEIGHT_WAVELENGTH_PANEL = 150;
        private static readonly int DIFF_VIRTICAL_WAVE_MODE = 35;

        /// <summary>
        /// Decimal places of a wavelength; error messages show Math.Pow(10, -0) = 1 as the input
        /// step.
        /// </summary>
        private static readonly int DECIMAL_POINT_WAVELENGTH = 0;
        #endregion 列挙定義

        #region プロパティ

        /// <summary>
        /// 編集したかどうか
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Defaults to true; Createwavelength reassigns it after every rebuild so the newly added
        /// rows 3 and 4 get their hidden state again.
        /// </summary>
        private bool _rf4chModeSupported = true;
        /// <summary>
        /// 4ch RF（4ch対応機種）
        /// </summary>
        public bool Rf4chModeSupported
        {
            get { return _rf4chModeSupported; }
            set
            {
                // Rows 2 and 3 must exist here, which the constructor's call to Createwavelength
                // ensures before any caller can set this.
                _rf4chModeSupported = value;
                _ultraGridWavelength.Rows[WAVELENGTH_3CH_INDEX].Hidden = !_rf4chModeSupported;
                _ultraGridWavelength.Rows[WAVELENGTH_4CH_INDEX].Hidden = !_rf4chModeSupported;
                if (_rf4chModeSupported)
                {
                    _ultraGridWavelength.Height = HEIGHT_WAVELENGTH_GRID;
                    _ultraGroupBoxWaveLength.Height = HEIGHT_WAVELENGTH_PANEL;
                }
                else
                {
                    _ultraGridWavelength.Height = HEIGHT_WAVELENGTH_GRID - DIFF_VIRTICAL_WAVE_MODE;
                    _ultraGroupBoxWaveLength.Height = HEIGHT_WAVELENGTH_PANEL - DIFF_VIRTICAL_WAVE_MODE;

                }
            }
        }

        /// <summary>
        /// Drop-down list with the single value 0, attached to the Ch1 Em cell only in one-channel
        /// mode. The constructor adds its item after Createwavelength has attached the list, but
        /// the cell holds this same instance, so the item still appears.
        /// </summary>
        Infragistics.Win.ValueList _valueList = new Infragistics.Win.ValueList();

        private bool _isReadOnly;
        /// <summary>
        /// Ch1 emission value that ChangeCh1Cell remembers in one-channel mode. GetData returns it
        /// when the cell shows 0, and ChangeCh1Cell writes it back when leaving one-channel mode.
        /// </summary>
        private int _currentEm;
        #endregion プロパティ

        #region コンストラクタ
        public WavelengthSettingsUI()
        {
            InitializeComponent();
            // Builds all four rows in one-channel mode with every wavelength 0, so the grid rows
            // exist before Rf4chModeSupported or UpdateUI touch them.
            Createwavelength(1, false, new double[4], new double[4]);

            //--- エラーアイコンを描画します
            this._ultraGridWavelength.DisplayLayout.Override.DataErrorCellAppearance.Image = this._errorProvider.Icon.ToBitmap();


            // 「0」プロパティ
            _valueList.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayText;
            _valueList.ValueListItems.Add(new Infragistics.Win.ValueListItem(0));

            //--- DataSetの列名（Header Captionの設定を、リソースファイルから設定）
            _dataSet.Tables[0].Columns[WAVELENGTH_USE_SIGNAL].Caption = Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.WavelengthSettings_UseSignal;
            // Columns are addressed by index, so the index constants must follow the designer's
            // column order: Use signal, Ch#, Ex(nm), Em(nm).
            _dataSet.Tables[0].Columns[WAVELENGTH_CH].Caption = Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.WavelengthSettings_Channel;
            _dataSet.Tables[0].Columns[WAVELENGTH_EX].Caption = Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.WavelengthSettings_Ex;
            _dataSet.Tables[0].Columns[WAVELENGTH_EM].Caption = Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.WavelengthSettings_Em;
        }
        #endregion コンストラクタ

        #region イベント
        // データ編集通知イベント
        public event DirtyEventHandler DirtyEvent;

        // エラー情報格納イベント
        public event AddErrorInformationEventHandler AddErrorEvent;

        // 波長モード切替イベント
        internal delegate void UpdateWavelengthModeDelegate(int wavelengthMode);
        /// <summary>
        /// Called by _ultraGridWavelength_CellChange with the new mode each time a Use signal flag
        /// is toggled; it may be left null.
        /// </summary>
        internal UpdateWavelengthModeDelegate UpdateWavelenthMode;
        #endregion イベント

        #region 波長データ情報クラス
        /// <summary>
        /// Carries values between the host and the control for UpdateUI and GetData. When
        /// EmissionWavelength1_ZeroOrder is true, the grid shows 0 as the Ch1 emission, while
        /// EmissionWavelength1ch keeps the actual value.
        /// </summary>
        public class WavelengthData
        {
            public int Lamp { get; set; }
            public int WavelengthMode { get; set; }
            public bool EmissionWavelength1_ZeroOrder { get; set; }
            public double ExcitationWavelength1ch { get; set; }
            public double EmissionWavelength1ch { get; set; }
            public double ExcitationWavelength2ch { get; set; }
            public double EmissionWavelength2ch { get; set; }
            public double ExcitationWavelength3ch { get; set; }
            public double EmissionWavelength3ch { get; set; }
            public double ExcitationWavelength4ch { get; set; }
            public double EmissionWavelength4ch { get; set; }
        }
        #endregion 波長データ情報クラス

        #region 値設定関連

        /// <summary>
        /// 波長モード情報更新（波長モード：1～4ch）
        /// </summary>
        /// <param name="data"></param>
        public void UpdateUI(WavelengthData data)
        {
            // Setting Checked can raise CheckedChanged and fire the dirty event; IsDirty is
            // cleared at the end of the method.
            _ultraCheckLamp.Checked = data.Lamp == MethodData.LAMP_ON;
            double[] ex = { data.ExcitationWavelength1ch, data.ExcitationWavelength2ch, data.ExcitationWavelength3ch, data.ExcitationWavelength4ch };
            double[] em = { data.EmissionWavelength1ch, data.EmissionWavelength2ch, data.EmissionWavelength3ch, data.EmissionWavelength4ch };

            Createwavelength(data.WavelengthMode, data.EmissionWavelength1_ZeroOrder, ex, em);
            // Cleared last because Createwavelength may write the zero-order value through the
            // reattached table handlers, and those call FireDirtyEvent.
            this.IsDirty = false;
        }

        /// <summary>
        /// 波長情報生成
        /// </summary>
        /// <param name="wavelengthMode">波長モード</param>
        /// <param name="isEmZeroOrder">1chの蛍光波長を0とするかどうか</param>
        /// <param name="ex">励起波長の配列(Ch数)</param>
        /// <param name="em">蛍光波長の配列(Ch数)</param>
        private void Createwavelength(int wavelengthMode, bool isEmZeroOrder, double[] ex, double[] em)
        {
            #region グリッド作成の直前にはイベントの登録を解除し、作成後にイベントを再度登録する。

            // The handlers are detached before the rebuild and reattached after it. Removing a
            // handler that is not attached does nothing, so every call, including the first one
            // from the constructor, leaves exactly one subscription of each.
            var table = _dataSet.Tables[0];
            table.ColumnChanging -= new DataColumnChangeEventHandler(table_ColumnChanging);
            table.ColumnChanged -= new DataColumnChangeEventHandler(table_ColumnChanged);

            #endregion 

            table.Rows.Clear();

            // dispChF[i] is true for the first wavelengthMode channels. wavelengthMode must not
            // exceed 4, the array length; 0 or less leaves every flag false. Example: mode 2 gives
            // {true, true, false, false}.
            bool[] dispChF = new bool[4];
            for (int wave = 0; wave < wavelengthMode; wave++)
            {
                dispChF[wave] = true;
            }

            // 波長グリッド生成
            table.Rows.Add(new object[] { DBNull.Value, WAVELENGTH_1CH_INDEX + 1, (int)ex[WAVELENGTH_1CH_INDEX], (int)em[WAVELENGTH_1CH_INDEX] });
            // The values are cast to int because the Ex and Em columns are int, so 350.9 is stored
            // as 350. ex and em must each hold at least four values. Ch1's Use signal is DBNull
            // because channel 1 is always in use.
            table.Rows.Add(new object[] { dispChF[WAVELENGTH_2CH_INDEX], WAVELENGTH_2CH_INDEX + 1, (int)ex[WAVELENGTH_2CH_INDEX], (int)em[WAVELENGTH_2CH_INDEX] });
            table.Rows.Add(new object[] { dispChF[WAVELENGTH_3CH_INDEX], WAVELENGTH_3CH_INDEX + 1, (int)ex[WAVELENGTH_3CH_INDEX], (int)em[WAVELENGTH_3CH_INDEX] });
            table.Rows.Add(new object[] { dispChF[WAVELENGTH_4CH_INDEX], WAVELENGTH_4CH_INDEX + 1, (int)ex[WAVELENGTH_4CH_INDEX], (int)em[WAVELENGTH_4CH_INDEX] });

            // Ch1's flag cell is locked and hidden. The handlers treat its non-bool DBNull value
            // as on.
            _ultraGridWavelength.Rows[WAVELENGTH_1CH_INDEX].Cells[WAVELENGTH_USE_SIGNAL].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _ultraGridWavelength.Rows[WAVELENGTH_1CH_INDEX].Cells[WAVELENGTH_USE_SIGNAL].Hidden = true;

            #region _dataSet.Tables[0].Rows.Add() でイベントが燃えないように最後に登録する

            table.ColumnChanging += new DataColumnChangeEventHandler(table_ColumnChanging);
            table.ColumnChanged += new DataColumnChangeEventHandler(table_ColumnChanged);

            #endregion

            // A channel's flag becomes editable only while the channel before it is on. For
            // example, mode 2 unlocks Ch3's flag and keeps Ch4's locked; Ch2's flag is not locked
            // here.
            if (dispChF[WAVELENGTH_2CH_INDEX])
            {
                _ultraGridWavelength.Rows[WAVELENGTH_3CH_INDEX].Cells[WAVELENGTH_USE_SIGNAL].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            else
            {
                _ultraGridWavelength.Rows[WAVELENGTH_3CH_INDEX].Cells[WAVELENGTH_USE_SIGNAL].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }

            if (dispChF[WAVELENGTH_3CH_INDEX])
            {
                _ultraGridWavelength.Rows[WAVELENGTH_4CH_INDEX].Cells[WAVELENGTH_USE_SIGNAL].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            else
            {
                _ultraGridWavelength.Rows[WAVELENGTH_4CH_INDEX].Cells[WAVELENGTH_USE_SIGNAL].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }

            // Reassigns the property so its setter hides the rebuilt rows 3 and 4 again and resets
            // the heights.
            Rf4chModeSupported = _rf4chModeSupported;


            // Runs before the zero below is written, so _currentEm captures the stored Ch1
            // emission. Example: mode 1 with Em 450 and zero-order true sets _currentEm to 450,
            // and the cell then shows 0.
            ChangeCh1Cell(wavelengthMode);  // 1ch cellのセル属性を設定

            if (isEmZeroOrder)
            {
                // Written after the handlers are reattached, so table_ColumnChanging checks it (0
                // passes only while Ch2's flag is off) and table_ColumnChanged fires the dirty
                // event.
                _ultraGridWavelength.Rows[WAVELENGTH_1CH_INDEX].Cells[WAVELENGTH_EM].Value = 0;
            }
        }

        /// <summary>
        /// 波長モードデータ取得
        /// </summary>
        /// <param name="data">波長情報</param>
        public void GetData(out WavelengthData data)
        {
            // Commits a value still in the cell editor to the table before it is read.
            _ultraGridWavelength.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            data = new WavelengthData();

            int waveLengthMode;
            double[] ex;
            double[] em;
            data.WavelengthMode = this.GetWavelength(out waveLengthMode, out ex, out em);

            // GetWavelength returns the same count it writes to waveLengthMode, so this leaves the
            // value unchanged.
            data.WavelengthMode = waveLengthMode;
            // In one-channel mode, a Ch1 emission of 0 means the zero-order choice, so the
            // remembered _currentEm is returned with the flag set. Example: _currentEm 450 and
            // cell 0 give Em 450 with ZeroOrder true; with two channels a 0 is returned as 0.
            if (waveLengthMode == 1 && em[WAVELENGTH_1CH_INDEX] == 0)
            {
                data.EmissionWavelength1ch = _currentEm;
                data.EmissionWavelength1_ZeroOrder = true;
            }
            else
            {
                data.EmissionWavelength1ch = em[WAVELENGTH_1CH_INDEX];
                data.EmissionWavelength1_ZeroOrder = false;
            }
            data.EmissionWavelength2ch = em[WAVELENGTH_2CH_INDEX];
            data.EmissionWavelength3ch = em[WAVELENGTH_3CH_INDEX];
            data.EmissionWavelength4ch = em[WAVELENGTH_4CH_INDEX];
            data.ExcitationWavelength1ch = ex[WAVELENGTH_1CH_INDEX];
            data.ExcitationWavelength2ch = ex[WAVELENGTH_2CH_INDEX];
            data.ExcitationWavelength3ch = ex[WAVELENGTH_3CH_INDEX];
            data.ExcitationWavelength4ch = ex[WAVELENGTH_4CH_INDEX];

            data.Lamp = _ultraCheckLamp.Checked ? MethodData.LAMP_ON : MethodData.LAMP_OFF;

            // After a read the control counts as unedited.
            this.IsDirty = false;
        }

        /// <summary>
        /// 波長情報取得
        /// </summary>
        /// <param name="em">蛍光波長の配列(Ch数)</param>
        /// <param name="ex">励起波長の配列(Ch数)</param>
        /// <param name="wavelengthMode">波長モード</param>
        /// <returns>波長取得結果</returns>
        private int GetWavelength(out int wavelengthMode, out double[] ex, out double[] em)
        {
            var table = _dataSet.Tables[0];

            ex = new double[MAX_WAVELENGTH_MODE];
            em = new double[MAX_WAVELENGTH_MODE];

            // Ch1 always counts. Each of Ch2 to Ch4 adds one when its flag is true and its grid
            // row's Activation is AllowEdit. Example: Ch2 and Ch3 on with Ch4 off gives 3. A blank
            // Ex or Em is read as 0.
            wavelengthMode = 1;

            // A blank Ex or Em cell is read as 0.
            ex[WAVELENGTH_1CH_INDEX] = (table.Rows[WAVELENGTH_1CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? 0;
            em[WAVELENGTH_1CH_INDEX] = (table.Rows[WAVELENGTH_1CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? 0;

            // The (bool) cast relies on rows 2 to 4 always holding a bool, as Createwavelength
            // stores them.
            if ((bool)table.Rows[WAVELENGTH_2CH_INDEX].ItemArray.GetValue(0) && (_ultraGridWavelength.Rows[WAVELENGTH_2CH_INDEX].Activation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit))
            {
                wavelengthMode++;
            }
            ex[WAVELENGTH_2CH_INDEX] = (table.Rows[WAVELENGTH_2CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? 0;
            em[WAVELENGTH_2CH_INDEX] = (table.Rows[WAVELENGTH_2CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? 0;

            if ((bool)table.Rows[WAVELENGTH_3CH_INDEX].ItemArray.GetValue(0) && (_ultraGridWavelength.Rows[WAVELENGTH_3CH_INDEX].Activation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit))
            {
                wavelengthMode++;
            }
            ex[WAVELENGTH_3CH_INDEX] = (table.Rows[WAVELENGTH_3CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? 0;
            em[WAVELENGTH_3CH_INDEX] = (table.Rows[WAVELENGTH_3CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? 0;

            if ((bool)table.Rows[WAVELENGTH_4CH_INDEX].ItemArray.GetValue(0) && (_ultraGridWavelength.Rows[WAVELENGTH_4CH_INDEX].Activation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit))
            {
                wavelengthMode++;
            }
            ex[WAVELENGTH_4CH_INDEX] = (table.Rows[WAVELENGTH_4CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? 0;
            em[WAVELENGTH_4CH_INDEX] = (table.Rows[WAVELENGTH_4CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? 0;

            return wavelengthMode;
        }

        /// <summary>
        /// 読み取り専用モードか書き込みモードを設定する
        /// </summary>
        /// <param name="readOnly">読み取り専用かどうか</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;
            // Disabling the grid blocks every cell edit; the lamp check box is not affected.
            _ultraGridWavelength.Enabled = !readOnly;
        }

        /// <summary>
        /// 波長データのバリデーションチェック
        /// </summary>
        /// <returns>true:異常なし</returns>
        internal bool ValidateData()
        {
            // Commits a pending cell edit first so that the table holds what the user sees.
            _ultraGridWavelength.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            bool result = true;
            var table = _dataSet.Tables[0];

            int[] ex = new int[MAX_WAVELENGTH_MODE];
            int[] em = new int[MAX_WAVELENGTH_MODE];

            // A blank cell becomes -1 rather than 0, so it can never pass as the zero that the Ch1
            // emission may take.
            ex[WAVELENGTH_1CH_INDEX] = (table.Rows[WAVELENGTH_1CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? -1;
            ex[WAVELENGTH_2CH_INDEX] = (table.Rows[WAVELENGTH_2CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? -1;
            ex[WAVELENGTH_3CH_INDEX] = (table.Rows[WAVELENGTH_3CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? -1;
            ex[WAVELENGTH_4CH_INDEX] = (table.Rows[WAVELENGTH_4CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? -1;
            em[WAVELENGTH_1CH_INDEX] = (table.Rows[WAVELENGTH_1CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? -1;
            em[WAVELENGTH_2CH_INDEX] = (table.Rows[WAVELENGTH_2CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? -1;
            em[WAVELENGTH_3CH_INDEX] = (table.Rows[WAVELENGTH_3CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? -1;
            em[WAVELENGTH_4CH_INDEX] = (table.Rows[WAVELENGTH_4CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? -1;

            // The Ch1 emission may be 0 only while Ch2's flag is off, which means one-channel
            // mode; the cast requires that cell to hold a bool.
            bool isArrowedZero = false;
                    if (!(bool)_ultraGridWavelength.Rows[WAVELENGTH_2CH_INDEX].Cells[WAVELENGTH_USE_SIGNAL].Value)
                    {
                        isArrowedZero = true;
                    }

            //--- Ch1()
            if (!ValidateChannelWavelength(true, ex[WAVELENGTH_1CH_INDEX]))
            {
                result = false;
                SetGridErrorProvider(table.Rows[WAVELENGTH_1CH_INDEX], table.Columns[WAVELENGTH_EX],
                    string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.ErrorMessage_InvalidRange,
                                              MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow(10, -DECIMAL_POINT_WAVELENGTH)));
            }
            else
            {
                //--- エラーはない、エラー情報を消す
                SetGridErrorProvider(table.Rows[WAVELENGTH_1CH_INDEX], table.Columns[WAVELENGTH_EX], string.Empty);
            }

            // Ch1 is checked whatever its flag says; only its emission gets the zero exception,
            // and the excitation above is range-checked without it.
            if (!ValidateChannelWavelength(true, em[WAVELENGTH_1CH_INDEX], isArrowedZero))
            {
                result = false;
                SetGridErrorProvider(table.Rows[WAVELENGTH_1CH_INDEX], table.Columns[WAVELENGTH_EM],
                    string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.ErrorMessage_InvalidRange,
                                              MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow(10, -DECIMAL_POINT_WAVELENGTH)));
            }
            else
            {
                //--- エラーはない、エラー情報を消す
                SetGridErrorProvider(table.Rows[WAVELENGTH_1CH_INDEX], table.Columns[WAVELENGTH_EM], string.Empty);
            }


            //--- Ch2
            for (int ch = WAVELENGTH_2CH_INDEX; ch < MAX_WAVELENGTH_MODE; ch++)
            {
                // Channels 2 to 4 are checked only when their flag is on and their row is
                // editable; otherwise the errors on both cells are cleared, so a disabled channel
                // never fails the result. Inside the branch the flag passed on is true, so the
                // range check always runs.
                if ((bool)table.Rows[ch].ItemArray.GetValue(WAVELENGTH_USE_SIGNAL)  //--- Use signalが[OFF] の場合は、エラー判定無用
                     && (_ultraGridWavelength.Rows[ch].Activation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit))
                {
                    if (!ValidateChannelWavelength((bool)table.Rows[ch].ItemArray.GetValue(WAVELENGTH_USE_SIGNAL), ex[ch]))
                    {
                        result = false;
                        SetGridErrorProvider(table.Rows[ch], table.Columns[WAVELENGTH_EX],
                            string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.ErrorMessage_InvalidRange,
                                                      MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow(10, -DECIMAL_POINT_WAVELENGTH)));
                    }
                    else
                    {
                        //--- エラーはない、エラー情報を消す
                        SetGridErrorProvider(table.Rows[ch], table.Columns[WAVELENGTH_EX], string.Empty);
                    }
                    if (!ValidateChannelWavelength((bool)table.Rows[ch].ItemArray.GetValue(WAVELENGTH_USE_SIGNAL), em[ch]))
                    {
                        result = false;
                        SetGridErrorProvider(table.Rows[ch], table.Columns[WAVELENGTH_EM],
                            string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.ErrorMessage_InvalidRange,
                                                      MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow(10, -DECIMAL_POINT_WAVELENGTH)));
                    }
                    else
                    {
                        //--- エラーはない、エラー情報を消す
                        SetGridErrorProvider(table.Rows[ch], table.Columns[WAVELENGTH_EM], string.Empty);
                    }
                }
                else
                {
                    //--- エラー情報を消す
                    SetGridErrorProvider(table.Rows[ch], table.Columns[WAVELENGTH_EX], string.Empty);
                    SetGridErrorProvider(table.Rows[ch], table.Columns[WAVELENGTH_EM], string.Empty);
                }
            }

            // False if any checked cell failed. Every failure is marked and reported, not only the
            // first.
            return result;
        }

        /// <summary>
        /// チャンネル波長入力値チェック
        /// </summary>
        /// <param name="wavelength">値</param>
        /// <returns>true:エラーなし</returns>
        private bool ValidateChannelWavelength(bool useChannel, int wavelength, bool isArrowZero = false)
        {
            // An unused channel always passes.
            if (!useChannel)
            {
                return true;
            }

            bool ret = true;
            // The range is inclusive at both ends. Example: with isArrowZero true, 0 passes; with
            // it false, 0 fails unless it lies inside the range.
            if (MethodData.MIN_WAVELENGTH <= wavelength &&
                wavelength <= MethodData.MAX_WAVELENGTH )
            {
                ret = true;
            }
            else
                if( (isArrowZero) && (wavelength == 0))
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        #endregion 値設定関連

        /// <summary>
        /// Dirtyイベント発生
        /// </summary>
        private void FireDirtyEvent()
        {
            // Set before raising so that DirtyEvent handlers already see IsDirty as true.
            this.IsDirty = true;

            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// エラーイベント発生
        /// </summary>
        private void SetGridErrorProvider(DataRow row, DataColumn column, string message)
        {
            // The error is stored on the DataRow column, and the grid shows it on the cell because
            // SupportDataErrorInfo is RowsAndCells; an empty message clears it.
            row.SetColumnError(column, message);

            var rowNo = _dataSet.Tables[0].Rows.IndexOf(row);
            // HasErrors covers every column of the row, so clearing one cell while the other is
            // still in error sends a prefixed empty message. Example: row index 1 with message M
            // gives "Wavelength settings[2]:M".
            if (row.HasErrors)
            {
                message = string.Format("Wavelength settings[{0}]:{1}", rowNo + 1, message);
            }

            // エラー情報格納イベント
            if (this.AddErrorEvent != null)
            {
                AddErrorInformationEventArgs ev = new AddErrorInformationEventArgs(this);
                // One id per row, so Ex and Em of the same row report under the same id. Example:
                // TabIndex 3 and row index 2 give 15. The DataRow is passed as the sender.
                ev.SenderID = _ultraGridWavelength.TabIndex + rowNo + FORM_ERROR_BASE_INDEX;
                ev.Message = message;
                this.AddErrorEvent(row, ev);
            }
        }

        private void _ultraGridWavelength_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            // The grid raises this when typed text cannot be stored, such as letters in an int
            // column. The range message replaces this default text only for Ex and Em.
            string errorMessage = string.Format("data type is fail.");

            // Uses the active cell as the one being edited; with no active cell, nothing is
            // marked.
            var cell = _ultraGridWavelength.ActiveCell;
            if (cell == null)
            {
                return;
            }

            int rowIndex = cell.Row.Index;
            int columnIndex = cell.Column.Index;
            if (columnIndex == WAVELENGTH_EX || columnIndex == WAVELENGTH_EM)
            {
                errorMessage = string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.ErrorMessage_InvalidRange,
                                  MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow(10, -DECIMAL_POINT_WAVELENGTH));
            }

            // Exceptions from marking the error are ignored so the grid's own handling continues.
            try
            {
                SetGridErrorProvider(_dataSet.Tables[0].Rows[rowIndex], _dataSet.Tables[0].Columns[columnIndex], errorMessage);
            }
            catch (Exception)
            {
            }

            // Keeps the grid from raising its own Error event for this, so only the cell error is
            // shown.
            e.RaiseErrorEvent = false;
        }

        /// <summary>
        /// テーブルの列で値が変更される直前に発生
        /// </summary>
        /// <param name="sender">,イベントを呼びだすオブジェクト。</param>
        /// <param name="e">,イベントに関する情報を格納しているイベントデータ。 </param>
        private void table_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            //--- 変更値により属性を変更して紐付けされたセルを入力不可にする
            if (e.Column.ColumnName == "Ex(nm)" || e.Column.ColumnName == "Em(nm)")
            {
                // Runs before the value is stored and only marks an error, so the value is stored
                // either way and ValidateData checks it again later. Any earlier error on the cell
                // is cleared first.
                SetGridErrorProvider(e.Row, e.Column, string.Empty);

                // An emptied cell gets the range error and skips the other checks.
                if (e.ProposedValue == DBNull.Value)
                {
                    //--- ちょっと問題のある範囲処理
                    SetGridErrorProvider(e.Row, e.Column,
                        string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.ErrorMessage_InvalidRange,
                                                  MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow(10, -DECIMAL_POINT_WAVELENGTH)));
                    return;
                }

                // The cast relies on both matched columns being int.
                int value = (int)e.ProposedValue;

                // Zero is allowed only for row 0's Em column, and only while Ch2's flag is off.
                bool isArrowedZero = false;
                if ((_dataSet.Tables[0].Rows.IndexOf(e.Row) == 0) && 
                    (!(bool)_ultraGridWavelength.Rows[WAVELENGTH_2CH_INDEX].Cells[WAVELENGTH_USE_SIGNAL].Value) && 
                    (_dataSet.Tables[0].Columns.IndexOf(e.Column) == WAVELENGTH_EM))
                {
                    isArrowedZero = true;
                }

                // Defaults to on. Ch1's DBNull flag is not a bool, so Ch1 is always checked.
                bool isUseSignal = true;
                //--- Use signal が[ON] の場合のみ入力チェック有効
                if (_dataSet.Tables[0].Rows[_dataSet.Tables[0].Rows.IndexOf(e.Row)].ItemArray.GetValue(WAVELENGTH_USE_SIGNAL) is bool)
                {
                    isUseSignal = (bool)_dataSet.Tables[0].Rows[_dataSet.Tables[0].Rows.IndexOf(e.Row)].ItemArray.GetValue(WAVELENGTH_USE_SIGNAL);
                }

                if (ValidateChannelWavelength(isUseSignal,value, isArrowedZero))
                {
                    //--- エラーはない、エラー情報を消す
                    SetGridErrorProvider(e.Row, e.Column, string.Empty);
                }
                else
                {
                    //--- ちょっと問題のある範囲処理
                    SetGridErrorProvider(e.Row, e.Column,
                        string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.ErrorMessage_InvalidRange ,
                                                  MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow(10, -DECIMAL_POINT_WAVELENGTH)));
                }
            }
        }

        /// <summary>
        /// テーブルの列で値が変更された後に発生
        /// </summary>
        /// <param name="sender">イベントを呼びだすオブジェクト。</param>
        /// <param name="e">イベントに関する情報を格納しているイベントデータ。 </param>
        private void table_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Use signal")
            {
                // A flag change enables or disables whole channels, so every row is validated
                // again to set or clear its errors.
                ValidateData();
            }

            // Any committed column change marks the control dirty.
            FireDirtyEvent();
        }

        /// <summary>
        /// セルの値が変更されたときに発生します。
        /// </summary>
        /// <param name="sender">イベントを呼びだすオブジェクト。</param>
        /// <param name="e">イベントに関する情報を格納しているイベントデータ。 </param>
        private void _ultraGridWavelength_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            //--- 変更値により属性を変更して紐付けされたセルを入力不可にする
            if (e.Cell.Column.Key == "Use signal")
            {
                // The new check state is read from the cell's Text while it is being toggled.
                var rowIndex = _ultraGridWavelength.Rows.IndexOf(e.Cell.Row);
                var value = e.Cell.Text == "True" ? true : false;
                _dataSet.Tables[0].Rows[rowIndex].ItemArray.SetValue(value, 0);

                // With four rows, only Ch2 and Ch3 (indices 1 and 2) affect later rows; Ch1's flag
                // is hidden and Ch4 has no later channel.
                if ((1 <= rowIndex && rowIndex < _ultraGridWavelength.Rows.Count - 1))
                {
                    if (value)
                    {
                        // Checking a channel unlocks only the next channel's flag; the loop runs
                        // exactly once.
                        for (int row = rowIndex + 1; row < rowIndex + 1 + 1; row++)
                        {
                            _ultraGridWavelength.Rows[row].Cells[0].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        }
                    }
                    else
                    {
                        // Unchecking clears and locks every later flag, so the enabled channels
                        // run from Ch1 without gaps. Example: unchecking Ch2 turns Ch3 and Ch4 off
                        // and locks them.
                        for (int row = rowIndex + 1; row < _ultraGridWavelength.Rows.Count; row++)
                        {
                            _dataSet.Tables[0].Rows[row].ItemArray.SetValue(false, 0);
                            _ultraGridWavelength.Rows[row].Cells[0].SetValue(false, true);
                            _ultraGridWavelength.Rows[row].Cells[0].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }
                }

                //--- 波長モード切替
                var wavelengthMode = value ? rowIndex + 1 : rowIndex;
                // The mode is the toggled row's channel number when it is checked, or one less
                // when it is unchecked. Example: checking Ch3 (index 2) gives 3, and unchecking it
                // gives 2.
                ChangeCh1Cell(wavelengthMode);

                if (this.UpdateWavelenthMode != null)
                {
                    this.UpdateWavelenthMode(wavelengthMode);
                }

                FireDirtyEvent();
            }
        }

        /// <summary>
        /// Switches the Ch1 emission cell between a drop-down offering 0 (mode 1) and a plain
        /// editor (other modes), saving and restoring the real value through _currentEm. A blank
        /// cell counts as 0.
        /// </summary>
        private void ChangeCh1Cell(int wavelengthMode)
        {
            //--- チャンネル選択でCh1の表記を編集可能⇔編集不可に変更
            var beforeValue = (_ultraGridWavelength.Rows[WAVELENGTH_1CH_INDEX].Cells[WAVELENGTH_EM].Value as int?) ?? 0;
            if (wavelengthMode == 1)
            {
                // Saves the current value; if the cell already shows 0, the saved value also
                // becomes 0.
                _currentEm = beforeValue;

                _ultraGridWavelength.Rows[WAVELENGTH_1CH_INDEX].Cells[WAVELENGTH_EM].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                _ultraGridWavelength.Rows[WAVELENGTH_1CH_INDEX].Cells[WAVELENGTH_EM].ValueList = _valueList;

                if (beforeValue != 0)
                {
                    _currentEm = beforeValue;
                }
                else
                {
                    // 0 is legal in one-channel mode, so an error left on a zero cell is cleared.
                    this.SetGridErrorProvider(_dataSet.Tables[0].Rows[WAVELENGTH_1CH_INDEX], _dataSet.Tables[0].Columns[WAVELENGTH_EM], string.Empty);
                }
            }
            else
            {
                _ultraGridWavelength.Rows[WAVELENGTH_1CH_INDEX].Cells[WAVELENGTH_EM].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                _ultraGridWavelength.Rows[WAVELENGTH_1CH_INDEX].Cells[WAVELENGTH_EM].ValueList = null;
                // Leaving one-channel mode with 0 restores the saved value; if that is also 0, the
                // cell stays 0 and is marked. Example: with 450 saved and the cell at 0, switching
                // to two channels shows 450 again.
                if (beforeValue == 0)
                {
                    _ultraGridWavelength.Rows[WAVELENGTH_1CH_INDEX].Cells[WAVELENGTH_EM].Value = _currentEm;
                    if (_currentEm == 0)
                    {
                        this.SetGridErrorProvider(_dataSet.Tables[0].Rows[WAVELENGTH_1CH_INDEX], _dataSet.Tables[0].Columns[WAVELENGTH_EM], string.Format(Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.ErrorMessage_InvalidRange,
                                                      MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow(10, -DECIMAL_POINT_WAVELENGTH)));
                    }
                }
            }
        }

        /// <summary>
        /// チェック状態が変更されたときに生成されます。[ランプ(S)]
        /// </summary>
        /// <param name="sender">イベントを呼びだすオブジェクト。</param>
        /// <param name="e">イベントに関する情報を格納しているイベントデータ。 </param>
        private void _ultraCheckLamp_CheckedChanged(object sender, EventArgs e)
        {
            // Every lamp toggle fires DirtyEvent, including the one made by UpdateUI, which then
            // clears IsDirty.
            FireDirtyEvent();
        }

    }
}
