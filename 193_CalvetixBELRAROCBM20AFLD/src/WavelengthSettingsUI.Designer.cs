using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.FLD;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// 励起波長・蛍光波長設定のユーザ コントロールクラスです。
    /// </summary>
    public class WavelengthSettingsUI : UserControl
    {
        /// <summary>波長モードが 1ch のとき</summary>
        private static readonly int WAVELENGTH_1CH_INDEX = 0;
        /// <summary>波長モードが 2ch のとき</summary>
        private static readonly int WAVELENGTH_2CH_INDEX = 1;
        /// <summary>波長モードが 3ch のとき</summary>
        private static readonly int WAVELENGTH_3CH_INDEX = 2;
        /// <summary>波長モードが 4ch のとき</summary>
        private static readonly int WAVELENGTH_4CH_INDEX = 3;
        /// <summary>最大波長モード数</summary>
        private static readonly int MAX_WAVELENGTH_MODE = 4;

        /// <summary>使用信号</summary>
        private static readonly int WAVELENGTH_USE_SIGNAL = 0;
        /// <summary>ch</summary>
        private static readonly int WAVELENGTH_CH = 1;
        /// <summary>Ex[nm]</summary>
        private static readonly int WAVELENGTH_EX = 2;
        /// <summary>Em[nm]</summary>
        private static readonly int WAVELENGTH_EM = 3;

        /// <summary>エラー位置情報ベース値</summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 10;
        
        /// <summary>波長グリッド高さ</summary>
        private static readonly int HEIGHT_WAVELENGTH_GRID = 108;
        /// <summary>波長パネル高さ</summary>
        private static readonly int HEIGHT_WAVELENGTH_PANEL = 129;
        /// <summary>縦方向高さの違い分（Rf-4chモードなし）</summary>
        private static readonly int DIFF_VIRTICAL_WAVE_MODE = 48;

        /// <summary>波長設定小数点桁数</summary>
        private static readonly int DECIMAL_POINT_WAVELENGTH = 0;

        #region イベント

        /// <summary>DirtyEvent</summary>
        public event DirtyEventHandler DirtyEvent;
        /// <summary>AddErrorEvent</summary>
        public event AddErrorInformationEventHandler AddErrorEvent;
        #endregion

        #region プロパティ

        /// <summary>変更フラグ</summary>
        public bool IsDirty { get; set; }

        /// <summary>Rf-4chモードサポート有無</summary>
        public bool Rf4chModeSupported
        {
            get { return this._rf4chModeSupported; }

            set
            {
                this._rf4chModeSupported = value;

                //--------------------
                // Rf-4ch未サポート ⇒　サポート
                if (this._rf4chModeSupported)
                {
                    // Rf-4ch用の波長設定を表示する
                    this._ultraGridWavelength.Rows[WAVELENGTH_3CH_INDEX].Hidden = false;
                    this._ultraGridWavelength.Rows[WAVELENGTH_4CH_INDEX].Hidden = false;

                    // 波長設定グリッドの高さとパネルの高さを大きくし、Rf-4chのチャンネル行を表示する
                    this._ultraGridWavelength.Height = HEIGHT_WAVELENGTH_GRID;
                    this._ultraPanelWaveLength.Height = HEIGHT_WAVELENGTH_PANEL;
                }
                //--------------------
                // Rf-4chサポート ⇒ 未サポート
                else
                {
                    // Rf-4ch用の波長設定を非表示にする
                    this._ultraGridWavelength.Rows[WAVELENGTH_3CH_INDEX].Hidden = true;
                    this._ultraGridWavelength.Rows[WAVELENGTH_4CH_INDEX].Hidden = true;

                    // 波長設定グリッドの高さとパネルの高さを小さくし、Rf-4chのチャンネル行を隠す
                    this._ultraGridWavelength.Height = HEIGHT_WAVELENGTH_GRID - DIFF_VIRTICAL_WAVE_MODE;
                    this._ultraPanelWaveLength.Height = HEIGHT_WAVELENGTH_PANEL - DIFF_VIRTICAL_WAVE_MODE;
                }
            }
        }

        /// <summary>Rf-4chモードサポートの有無</summary>
        private bool _rf4chModeSupported = true;
        #endregion

        #region フィールド
        Infragistics.Win.ValueList _valueList = new Infragistics.Win.ValueList();

        /// <summary>読み取り専用モード</summary>
        private bool _isReadOnly;

        /// <summary>チャンネル1のEm値（ゼロ次選択時の退避値）</summary>
        private int _currentEm;
        #endregion // フィールド

        /// <summary>
        /// 蛍光検出器・波長設定画面ユーザコントロールクラスのコンストラクタです。
        /// </summary>
        public WavelengthSettingsUI()
        {
            InitializeComponent();

            //  初期データを保持するDataTableを作り直す
            int InitWavelengthMode = 1;
            bool InitEmZeroOrder = false;
            double[] InitEx = { 0.0, 0.0, 0.0, 0.0 };
            double[] InitEm = { 0.0, 0.0, 0.0, 0.0 };
            Createwavelength(InitWavelengthMode, InitEmZeroOrder, InitEx, InitEm);
            //
            _ultraGridWavelength.DisplayLayout.Override.DataErrorCellAppearance.Image = this._errorProvider.Icon.ToBitmap();

            _valueList.DisplayStyle = ValueListDisplayStyle.DisplayText;
            _valueList.ValueListItems.Add(new ValueListItem(0));

            // 表示文字列を設定する
            _dataSet.Tables[0].Columns[WAVELENGTH_USE_SIGNAL].Caption = Properties.Resources.WavelengthSettings_UseSignal;
            _dataSet.Tables[0].Columns[WAVELENGTH_CH].Caption = Properties.Resources.WavelengthSettings_Channel;
            _dataSet.Tables[0].Columns[WAVELENGTH_EX].Caption = Properties.Resources.WavelengthSettings_Ex;
            _dataSet.Tables[0].Columns[WAVELENGTH_EM].Caption = Properties.Resources.WavelengthSettings_Em;
        }

        /// <summary>
        /// 波長設定データから、UI画面を更新します。
        /// </summary>
        /// <param name="data">波長設定データ</param>
        public void UpdateUI(WavelengthData data)
        {
            // ランプ
            this._ultraCheckLamp.Checked = (data.Lamp == MethodData.LAMP_ON);

            // 波長モードで設定されていない部分は再設定する
            if (data.WavelengthMode == 1)
            {
                data.EmissionWavelength2ch = MethodData.INIT_EM_WAVELENGTH;
                data.EmissionWavelength3ch = MethodData.INIT_EM_WAVELENGTH;
                data.EmissionWavelength4ch = MethodData.INIT_EM_WAVELENGTH;
                data.ExcitationWavelength2ch = MethodData.INIT_EX_WAVELENGTH;
                data.ExcitationWavelength3ch = MethodData.INIT_EX_WAVELENGTH;
                data.ExcitationWavelength4ch = MethodData.INIT_EX_WAVELENGTH;
            }
            else if (data.WavelengthMode == 2)
            {
                data.EmissionWavelength3ch = MethodData.INIT_EM_WAVELENGTH;
                data.EmissionWavelength4ch = MethodData.INIT_EM_WAVELENGTH;
                data.ExcitationWavelength3ch = MethodData.INIT_EX_WAVELENGTH;
                data.ExcitationWavelength4ch = MethodData.INIT_EX_WAVELENGTH;
            }
            else if (data.WavelengthMode == 3)
            {
                data.EmissionWavelength4ch = MethodData.INIT_EM_WAVELENGTH;
                data.ExcitationWavelength4ch = MethodData.INIT_EX_WAVELENGTH;
            }

            // 配列にして渡す
            double[] ex = new double[] { data.ExcitationWavelength1ch, data.ExcitationWavelength2ch, data.ExcitationWavelength3ch, data.ExcitationWavelength4ch };
            double[] em = new double[] { data.EmissionWavelength1ch, data.EmissionWavelength2ch, data.EmissionWavelength3ch, data.EmissionWavelength4ch };

            // 波長設定グリッド
            Createwavelength(data.WavelengthMode, data.EmissionWavelength1_ZeroOrder, ex, em);
        }

        /// <summary>
        /// wavelengthMode    1 .. 4
        /// isEmZeroOrder     Em[ 1 ]  true; ゼロ次扱い OK.
        /// ex                Ex[ 4 ]  combo safe.
        /// em                Em[ 4 ]  combo safe.
        /// </summary>
        /// <param name="wavelengthMode"></param>
        /// <param name="isEmZeroOrder"></param>
        /// <param name="ex"></param>
        /// <param name="em"></param>
        private void Createwavelength( int wavelengthMode, bool isEmZeroOrder, double[] ex, double[] em )
        {
            var table = this._dataSet.Tables[0];
            table.ColumnChanging -= new DataColumnChangeEventHandler( this.table_ColumnChanging );
            table.ColumnChanged  -= new DataColumnChangeEventHandler( this.table_ColumnChanged  );

            table.Rows.Clear();

            bool[] useSignals = new bool[ MAX_WAVELENGTH_MODE ];

            for ( int ix = 0; ix < wavelengthMode; ix ++ )
            {
                useSignals[ ix ] = true;
            }

            table.Rows.Add( new object[] { DBNull.Value                           , ( WAVELENGTH_1CH_INDEX + 1 ), (int) ex[ WAVELENGTH_1CH_INDEX ], (int) em[ WAVELENGTH_1CH_INDEX ] } );
            table.Rows.Add( new object[] { useSignals[ WAVELENGTH_2CH_INDEX ], ( WAVELENGTH_2CH_INDEX + 1 ), (int) ex[ WAVELENGTH_2CH_INDEX ], (int) em[ WAVELENGTH_2CH_INDEX ] } );
            table.Rows.Add( new object[] { useSignals[ WAVELENGTH_3CH_INDEX ], ( WAVELENGTH_3CH_INDEX + 1 ), (int) ex[ WAVELENGTH_3CH_INDEX ], (int) em[ WAVELENGTH_3CH_INDEX ] } );
            table.Rows.Add( new object[] { useSignals[ WAVELENGTH_4CH_INDEX ], ( WAVELENGTH_4CH_INDEX + 1 ), (int) ex[ WAVELENGTH_4CH_INDEX ], (int) em[ WAVELENGTH_4CH_INDEX ] } );

            this._ultraGridWavelength.Rows[ WAVELENGTH_1CH_INDEX ].Cells[ WAVELENGTH_USE_SIGNAL ].Activation = Activation.Disabled;
            this._ultraGridWavelength.Rows[ WAVELENGTH_1CH_INDEX ].Cells[ WAVELENGTH_USE_SIGNAL ].Hidden = true;

            table.ColumnChanging += new DataColumnChangeEventHandler( this.table_ColumnChanging );
            table.ColumnChanged  += new DataColumnChangeEventHandler( this.table_ColumnChanged  );

            if ( useSignals[ WAVELENGTH_2CH_INDEX ] )
            {
                this._ultraGridWavelength.Rows[ WAVELENGTH_3CH_INDEX ].Cells[ 0 ].Activation = Activation.AllowEdit; 
            }
            else
            {
                this._ultraGridWavelength.Rows[ WAVELENGTH_3CH_INDEX ].Cells[ 0 ].Activation = Activation.Disabled;
            }

            if ( useSignals[ WAVELENGTH_3CH_INDEX ] )
            {
                this._ultraGridWavelength.Rows[ WAVELENGTH_4CH_INDEX ].Cells[ 0 ].Activation = Activation.AllowEdit; 
            }
            else
            {
                this._ultraGridWavelength.Rows[ WAVELENGTH_4CH_INDEX ].Cells[ 0 ].Activation = Activation.Disabled;
            }

            this.Rf4chModeSupported = this._rf4chModeSupported;

            this.ChangeCh1Cell( wavelengthMode );

            if ( isEmZeroOrder )
            {
                this._ultraGridWavelength.Rows[ WAVELENGTH_1CH_INDEX ].Cells[ WAVELENGTH_EM ].Value = 0;
            }
        }

        /// <summary>
        /// チャンネル1のEm欄変更処理.
        /// </summary>
        /// <param name="wavelengthMode"></param>
        private void ChangeCh1Cell( int wavelengthMode )
        {
            int cell_em = ( this._ultraGridWavelength.Rows[ WAVELENGTH_1CH_INDEX ].Cells[ WAVELENGTH_EM ].Value as int? ) ?? 0;

            //--------------------
            if ( wavelengthMode == 1 )
            {
                this._currentEm = cell_em;
                
                this._ultraGridWavelength.Rows[ WAVELENGTH_1CH_INDEX ].Cells[ WAVELENGTH_EM ].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                this._ultraGridWavelength.Rows[ WAVELENGTH_1CH_INDEX ].Cells[ WAVELENGTH_EM ].ValueList = this._valueList;
                
                if ( cell_em != 0 )
                {
                    this._currentEm = cell_em;
                }
                else
                {
                    this.SetGridErrorProvider( this._dataSet.Tables[ 0 ].Rows[ WAVELENGTH_1CH_INDEX ], this._dataSet.Tables[ 0 ].Columns[ WAVELENGTH_EM ], String.Empty );
                }
            }
            else
            {
                this._ultraGridWavelength.Rows[ WAVELENGTH_1CH_INDEX ].Cells[ WAVELENGTH_EM ].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                this._ultraGridWavelength.Rows[ WAVELENGTH_1CH_INDEX ].Cells[ WAVELENGTH_EM ].ValueList = null;

                if ( cell_em == 0 )
                {
                    this._ultraGridWavelength.Rows[ WAVELENGTH_1CH_INDEX ].Cells[ WAVELENGTH_EM ].Value = this._currentEm;

                    if ( this._currentEm == 0 )
                    {
                        string error = String.Format( Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow( 10, -DECIMAL_POINT_WAVELENGTH ) );
                        this.SetGridErrorProvider( this._dataSet.Tables[ 0 ].Rows[ WAVELENGTH_1CH_INDEX ], this._dataSet.Tables[ 0 ].Columns[ WAVELENGTH_EM ], error );
                    }
                }
            }
        }

        /// <summary>
        /// 波長設定データを返します。
        /// </summary>
        public void GetData(out WavelengthData data)
        {
            // 編集中だったグリッドのデータが渡されない対策
            this._ultraGridWavelength.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            data = new WavelengthData();

            int wavelengthMode = 0;
            double[] ex = null;
            double[] em = null;
            // 波長グリッドよりパラメータ取得
            data.WavelengthMode = this.GetWavelength(out wavelengthMode, out ex, out em);

            data.WavelengthMode = wavelengthMode;

            // ゼロ次判定はEm[1]で行う.
            if ( wavelengthMode == 1 && em[ WAVELENGTH_1CH_INDEX ] == 0 )
            {
                data.EmissionWavelength1ch = this._currentEm;
                data.EmissionWavelength1_ZeroOrder = true;
            }
            else
            {
                data.EmissionWavelength1ch = em[ WAVELENGTH_1CH_INDEX ];
                data.EmissionWavelength1_ZeroOrder = false;
            }

            data.EmissionWavelength2ch = em[ WAVELENGTH_2CH_INDEX ];
            data.EmissionWavelength3ch = em[ WAVELENGTH_3CH_INDEX ];
            data.EmissionWavelength4ch = em[ WAVELENGTH_4CH_INDEX ];
            data.ExcitationWavelength1ch = ex[ WAVELENGTH_1CH_INDEX ];
            data.ExcitationWavelength2ch = ex[ WAVELENGTH_2CH_INDEX ];
            data.ExcitationWavelength3ch = ex[ WAVELENGTH_3CH_INDEX ];
            data.ExcitationWavelength4ch = ex[ WAVELENGTH_4CH_INDEX ];
            data.Lamp = (this._ultraCheckLamp.Checked) ? MethodData.LAMP_ON : MethodData.LAMP_OFF;
        }

        /// <summary>
        /// 波長グリッドよりパラメータ取得
        /// </summary>
        /// <param name="wavelengthMode"></param>
        /// <param name="ex"></param>
        /// <param name="em"></param>
        /// <returns></returns>
        private int GetWavelength(out int wavelengthMode, out double[] ex, out double[] em)
        {
            DataTable table = this._dataSet.Tables[0];
            ex = new double[MAX_WAVELENGTH_MODE];
            em = new double[MAX_WAVELENGTH_MODE];
            wavelengthMode = 1;
            ex[WAVELENGTH_1CH_INDEX] = (table.Rows[WAVELENGTH_1CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? 0;
            em[WAVELENGTH_1CH_INDEX] = (table.Rows[WAVELENGTH_1CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? 0;

            if ((bool)table.Rows[WAVELENGTH_2CH_INDEX].ItemArray.GetValue(0) &&
                this._ultraGridWavelength.Rows[WAVELENGTH_2CH_INDEX].Activation == Activation.AllowEdit)
            {
                wavelengthMode += 1;
            }
            ex[WAVELENGTH_2CH_INDEX] = (table.Rows[WAVELENGTH_2CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? 0;
            em[WAVELENGTH_2CH_INDEX] = (table.Rows[WAVELENGTH_2CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? 0;

            if ((bool)table.Rows[WAVELENGTH_3CH_INDEX].ItemArray.GetValue(0) &&
                this._ultraGridWavelength.Rows[WAVELENGTH_3CH_INDEX].Activation == Activation.AllowEdit)
            {
                wavelengthMode += 1;
            }
            ex[WAVELENGTH_3CH_INDEX] = (table.Rows[WAVELENGTH_3CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? 0;
            em[WAVELENGTH_3CH_INDEX] = (table.Rows[WAVELENGTH_3CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? 0;

            if ((bool)table.Rows[WAVELENGTH_4CH_INDEX].ItemArray.GetValue(0) &&
                this._ultraGridWavelength.Rows[WAVELENGTH_4CH_INDEX].Activation == Activation.AllowEdit)
            {
                wavelengthMode += 1;
            }
            ex[WAVELENGTH_4CH_INDEX] = (table.Rows[WAVELENGTH_4CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? 0;
            em[WAVELENGTH_4CH_INDEX] = (table.Rows[WAVELENGTH_4CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? 0;

            return wavelengthMode;
        }

        /// <summary>
        /// 波長設定UIの編集可/不可を制御します
        /// </summary>
        /// <param name="readOnly">編集モードフラグ</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;
            this._ultraGridWavelength.Enabled = !readOnly;
        }

        /// <summary>
        /// データ値を検証します。
        /// </summary>
        /// <returns>OK; ture, NG; false.</returns>
        internal bool ValidateData()
        {
            // 編集中だったグリッドのデータが渡されない対策
            this._ultraGridWavelength.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            bool valid = true;
            DataTable table = this._dataSet.Tables[0];

            //  波長設定データを処理用に配列に直す
            int[] ex = new int[MAX_WAVELENGTH_MODE];
            int[] em = new int[MAX_WAVELENGTH_MODE];
            ex[WAVELENGTH_1CH_INDEX] = (table.Rows[WAVELENGTH_1CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? -1;
            ex[WAVELENGTH_2CH_INDEX] = (table.Rows[WAVELENGTH_2CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? -1;
            ex[WAVELENGTH_3CH_INDEX] = (table.Rows[WAVELENGTH_3CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? -1;
            ex[WAVELENGTH_4CH_INDEX] = (table.Rows[WAVELENGTH_4CH_INDEX].ItemArray.GetValue(WAVELENGTH_EX) as int?) ?? -1;
            em[WAVELENGTH_1CH_INDEX] = (table.Rows[WAVELENGTH_1CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? -1;
            em[WAVELENGTH_2CH_INDEX] = (table.Rows[WAVELENGTH_2CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? -1;
            em[WAVELENGTH_3CH_INDEX] = (table.Rows[WAVELENGTH_3CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? -1;
            em[WAVELENGTH_4CH_INDEX] = (table.Rows[WAVELENGTH_4CH_INDEX].ItemArray.GetValue(WAVELENGTH_EM) as int?) ?? -1;
            //
            bool isArrowZero = false;
            //
            if ( ! (bool) this._ultraGridWavelength.Rows[ WAVELENGTH_2CH_INDEX ].Cells[ WAVELENGTH_USE_SIGNAL ].Value )
            {
                isArrowZero = true;
            }
            //
            if ( ! this.ValidateChannelWavelength( true, ex[ WAVELENGTH_1CH_INDEX ] ) )
            {
                valid = false;
                this.SetGridErrorProvider( table.Rows[ WAVELENGTH_1CH_INDEX ], table.Columns[ WAVELENGTH_EX ], 
                    String.Format( Properties.Resources.ErrorMessage_InvalidRange, ( MethodData.MIN_WAVELENGTH )
                                                                                  , ( MethodData.MAX_WAVELENGTH )
                                                                                  , ( Math.Pow( 10, -DECIMAL_POINT_WAVELENGTH ) ) ) );
            }
            else
            {
                this.SetGridErrorProvider( table.Rows[ WAVELENGTH_1CH_INDEX ], table.Columns[ WAVELENGTH_EX ], String.Empty );
            }

            if ( ! this.ValidateChannelWavelength( true, em[WAVELENGTH_1CH_INDEX], isArrowZero ) )
            {
                valid = false;
                this.SetGridErrorProvider( table.Rows[ WAVELENGTH_1CH_INDEX ], table.Columns[ WAVELENGTH_EM ], 
                    String.Format( Properties.Resources.ErrorMessage_InvalidRange, ( MethodData.MIN_WAVELENGTH )
                                                                                  , ( MethodData.MAX_WAVELENGTH )
                                                                                  , ( Math.Pow( 10, -DECIMAL_POINT_WAVELENGTH ) ) ) );
            }
            else
            {
                this.SetGridErrorProvider( table.Rows[ WAVELENGTH_1CH_INDEX ], table.Columns[WAVELENGTH_EM], String.Empty );
            }

            // 波長値チェック
            for ( int wavelengthModeStep = WAVELENGTH_2CH_INDEX; wavelengthModeStep < MAX_WAVELENGTH_MODE; wavelengthModeStep++ )
            {
                if ( ( bool )table.Rows[wavelengthModeStep].ItemArray.GetValue(WAVELENGTH_USE_SIGNAL) &&
                    this._ultraGridWavelength.Rows[wavelengthModeStep].Activation == Activation.AllowEdit)
                {
                    // 励起波長の範囲チェック
                    if (!this.ValidateChannelWavelength((bool)table.Rows[wavelengthModeStep].ItemArray.GetValue(WAVELENGTH_USE_SIGNAL), ex[wavelengthModeStep]))
                    {
                        valid = false;
                        SetGridErrorProvider(table.Rows[wavelengthModeStep], table.Columns[WAVELENGTH_EX],
                            String.Format( Properties.Resources.ErrorMessage_InvalidRange , ( MethodData.MIN_WAVELENGTH )
                                                                                          , ( MethodData.MAX_WAVELENGTH )
                                                                                          , ( Math.Pow( 10, -DECIMAL_POINT_WAVELENGTH ) ) ) );
                    }
                    else
                    {
                        this.SetGridErrorProvider(table.Rows[wavelengthModeStep], table.Columns[WAVELENGTH_EX], String.Empty);
                    }

                    //蛍光波長の範囲チェック
                    if (!this.ValidateChannelWavelength((bool)table.Rows[wavelengthModeStep].ItemArray.GetValue(WAVELENGTH_USE_SIGNAL),em[wavelengthModeStep]))
                    {
                        valid = false;
                        this.SetGridErrorProvider( table.Rows[wavelengthModeStep], table.Columns[WAVELENGTH_EM],
                            String.Format( Properties.Resources.ErrorMessage_InvalidRange, ( MethodData.MIN_WAVELENGTH )
                                                                                          , ( MethodData.MAX_WAVELENGTH )
                                                                                          , ( Math.Pow( 10, -DECIMAL_POINT_WAVELENGTH ) ) ) );
                    }
                    else
                    {
                        this.SetGridErrorProvider(table.Rows[wavelengthModeStep], table.Columns[WAVELENGTH_EM], String.Empty);
                    }
                }
                else
                {
                    this.SetGridErrorProvider(table.Rows[wavelengthModeStep], table.Columns[WAVELENGTH_EX], String.Empty);
                    this.SetGridErrorProvider(table.Rows[wavelengthModeStep], table.Columns[WAVELENGTH_EM], String.Empty);
                }
            }

            return valid;
        }

        /// <summary>
        /// 励起波長または蛍光波長のセットを検証します
        /// </summary>
        /// <param name="useChannel">チャンネル選択状態</param>
        /// <param name="wavelength">チェック対象の波長値</param>
        /// <returns>検証結果[正常の場合trueを返却し、不正の場合false返却]</returns>
        private bool ValidateChannelWavelength(bool useChannel, int wavelength, bool isArrowZero = false)
        {
            // Use signalがfalseの行はチェック対象外
            if (!useChannel)
            {
                return true;
            }

            bool valid = true;

            if (MethodData.MIN_WAVELENGTH <= wavelength && wavelength <= MethodData.MAX_WAVELENGTH)
            {
                valid = true;
            }
            else if ( isArrowZero && wavelength == 0 )
            {
                valid = true;
            }
            else
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// DirtyEventを発生させます。
        /// </summary>
        private void FireDirtyEvent()
        {
            this.IsDirty = true;

            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// エラーメッセージをセットします。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="column">列</param>
        /// <param name="message">メッセージ</param>
        private void SetGridErrorProvider(DataRow row, DataColumn column, string message)
        {
            row.SetColumnError(column, message);

            // グリッド内でのインデックスを取得
            int index = this._dataSet.Tables[0].Rows.IndexOf(row);

            if (row.HasErrors)
            {
                message = string.Format("Wavelength settings[{0}]:{1}", index + 1, message);
            }

            if (this.AddErrorEvent != null)
            {
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                e.SenderID = this._ultraGridWavelength.TabIndex + index + FORM_ERROR_BASE_INDEX;
                e.Message = message;
                this.AddErrorEvent(row, e);
            }
        }

        /// <summary>グリッドのCellDataError処理</summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _ultraGridWavelength_CellDataError( object sender, CellDataErrorEventArgs e )
        {
            // 文字のエラー情報を登録する
            string errorMessage = String.Format( "data type is fail." );

            UltraGridCell cell = this._ultraGridWavelength.ActiveCell;

            if ( cell == null ) return;

            int row = cell.Row   .Index;
            int col = cell.Column.Index;

            if ( col == WAVELENGTH_EX || col == WAVELENGTH_EM )
            {
                errorMessage = String.Format( Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow( 10, -DECIMAL_POINT_WAVELENGTH ) );
            }

            try
            {
                this.SetGridErrorProvider( this._dataSet.Tables[ 0 ].Rows[ row ], this._dataSet.Tables[ 0 ].Columns[ col ], errorMessage );
            }
            catch ( Exception )
            {
                // 範囲外の列を操作している可能性があるので何もしない
            }

            e.RaiseErrorEvent = false;
        }

        /// <summary>
        /// ColumnChanging処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // 波長(Ex及びEm)値指定時の処理
            if (e.Column.ColumnName == "Ex(nm)" ||
                e.Column.ColumnName == "Em(nm)")
            {
                SetGridErrorProvider(e.Row, e.Column, string.Empty);

                // 空欄のとき
                if (e.ProposedValue == DBNull.Value)
                {
                    SetGridErrorProvider(e.Row, e.Column, string.Format(Properties.Resources.ErrorMessage_InvalidRange,
                        MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow(10, -DECIMAL_POINT_WAVELENGTH)));
                    return;
                }

                // 引数は、波長のフィールド入力値
                int wavelength = (int)e.ProposedValue;

                bool isArrowZeroEmFlag = false;

                //行取得
                int index = this._dataSet.Tables[0].Rows.IndexOf(e.Row);
                //列取得
                int col = this._dataSet.Tables[0].Columns.IndexOf(e.Column);

                // CH1  and CH2.Sig = False   and   Em
                if ( index == 0 && ! (bool) this._ultraGridWavelength.Rows[ WAVELENGTH_2CH_INDEX ].Cells[ WAVELENGTH_USE_SIGNAL ].Value && col == WAVELENGTH_EM )
                {
                    isArrowZeroEmFlag = true;
                }

                bool useSignal = true;

                var uo = this._dataSet.Tables[0].Rows[ this._dataSet.Tables[ 0 ].Rows.IndexOf( e.Row ) ].ItemArray.GetValue( WAVELENGTH_USE_SIGNAL );

                if ( uo is bool )
                {
                    useSignal = ( bool )uo;
                }

                // 波長範囲内の場合
                if (this.ValidateChannelWavelength(useSignal, wavelength, isArrowZeroEmFlag))
                {
                    this.SetGridErrorProvider(e.Row, e.Column, string.Empty);
                }
                // 波長範囲外の場合
                else
                {
                    this.SetGridErrorProvider(e.Row, e.Column, string.Format(Properties.Resources.ErrorMessage_InvalidRange,
                        MethodData.MIN_WAVELENGTH, MethodData.MAX_WAVELENGTH, Math.Pow(10, -DECIMAL_POINT_WAVELENGTH)));
                }
            }
        }

        /// <summary>
        /// 下表のColumnChanged
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Use signal")
            {
                this.ValidateData();
            }

            this.FireDirtyEvent();
        }

        /// <summary>
        /// 波長グリッドの変更処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _ultraGridWavelength_CellChange(object sender, CellEventArgs e)
        {
            // 使用信号だった場合
            if( e.Cell.Column.Key == "Use signal" )
            {
                //-----
                int index = this._ultraGridWavelength.Rows.IndexOf( e.Cell.Row );

                //-----
                bool isUseSignal = ( e.Cell.Text == "True" );
                
                this._dataSet.Tables[ 0 ].Rows[ index ].ItemArray.SetValue( isUseSignal, 0 );

                //-----
                if ( 1 <= index && index < this._ultraGridWavelength.Rows.Count - 1 )
                {
                    if ( isUseSignal )
                    {
                        for ( int nextIndex = index + 1; nextIndex < index + 1 + 1; nextIndex++)
                        {
                            this._ultraGridWavelength.Rows[nextIndex].Cells[0].Activation = Activation.AllowEdit;
                        }
                    }
                    else
                    {
                        for (int nextIndex = index + 1; nextIndex < this._ultraGridWavelength.Rows.Count; nextIndex++)
                        {
                            this._dataSet.Tables[0].Rows[nextIndex].ItemArray.SetValue(false, 0);
                            this._ultraGridWavelength.Rows[nextIndex].Cells[0].SetValue(false, true);
                            this._ultraGridWavelength.Rows[nextIndex].Cells[0].Activation = Activation.Disabled;
                        }
                    }
                }

                //-----
                int wavelengthMode = ( isUseSignal ) ? index + 1 : index;

                this.ChangeCh1Cell( wavelengthMode );

                if ( this.UpdateWavelenthMode != null )
                {
                    this.UpdateWavelenthMode.Invoke( wavelengthMode );
                }
                
                FireDirtyEvent();
            }
        }

        internal delegate void UpdateWavelengthModeDelegate( int wavelengthMode );

        internal UpdateWavelengthModeDelegate UpdateWavelenthMode;

        /// <summary>
        /// ランプのチェックボックス変更
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void _ultraCheckLamp_CheckedChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        #region Component Designer generated code

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckLamp;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelWaveLength;
        private Calvetix.BELRARO.CBM20A.CommonUI.CustomUltraGrid _ultraGridWavelength;
        private System.Data.DataSet _dataSet;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Windows.Forms.ErrorProvider _errorProvider;

        /// <summary>
        /// クリーンアップ処理
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel ultraLabel1;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WavelengthSettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("WaveLength", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Use signal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ch#");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ex(nm)");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Em(nm)");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this._ultraCheckLamp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelWaveLength = new Infragistics.Win.Misc.UltraPanel();
            this._ultraGridWavelength = new Calvetix.BELRARO.CBM20A.CommonUI.CustomUltraGrid();
            this._dataSet = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckLamp)).BeginInit();
            this._ultraPanelWaveLength.ClientArea.SuspendLayout();
            this._ultraPanelWaveLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridWavelength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            ultraLabel1.Appearance = appearance1;
            resources.ApplyResources(ultraLabel1, "_ultraLabelWaveLength");
            ultraLabel1.Name = "_ultraLabelWaveLength";
            // 
            // _ultraCheckLamp
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckLamp.Appearance = appearance2;
            this._ultraCheckLamp.Checked = true;
            this._ultraCheckLamp.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckLamp, "_ultraCheckLamp");
            this._ultraCheckLamp.Name = "_ultraCheckLamp";
            this._ultraCheckLamp.CheckedChanged += new System.EventHandler(this._ultraCheckLamp_CheckedChanged);
            // 
            // _ultraPanelWaveLength
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelWaveLength.Appearance = appearance3;
            this._ultraPanelWaveLength.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelWaveLength.BorderStyle = Infragistics.Win.UIElementBorderStyle.SystemFixed3D;
            // 
            // _ultraPanelWaveLength.ClientArea
            // 
            this._ultraPanelWaveLength.ClientArea.Controls.Add(this._ultraGridWavelength);
            this._ultraPanelWaveLength.ClientArea.Controls.Add(ultraLabel1);
            this._ultraPanelWaveLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelWaveLength, "_ultraPanelWaveLength");
            this._ultraPanelWaveLength.Name = "_ultraPanelWaveLength";
            // 
            // _ultraGridWavelength
            // 
            this._ultraGridWavelength.DataSource = this._dataSet;
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            this._ultraGridWavelength.DisplayLayout.Appearance = appearance4;
            this._ultraGridWavelength.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            ultraGridColumn1.Width = 67;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 41;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 83;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 87;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this._ultraGridWavelength.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ultraGridWavelength.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridWavelength.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridWavelength.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridWavelength.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this._ultraGridWavelength.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridWavelength.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this._ultraGridWavelength.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridWavelength.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridWavelength.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            this._ultraGridWavelength.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridWavelength.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this._ultraGridWavelength.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridWavelength.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridWavelength.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridWavelength.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this._ultraGridWavelength.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridWavelength.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridWavelength.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraGridWavelength.DisplayLayout.Override.CellAppearance = appearance10;
            this._ultraGridWavelength.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraGridWavelength.DisplayLayout.Override.CellPadding = 0;
            appearance21.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance21.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraGridWavelength.DisplayLayout.Override.DataErrorCellAppearance = appearance21;
            this._ultraGridWavelength.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridWavelength.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            resources.ApplyResources(appearance13, "appearance13");
            this._ultraGridWavelength.DisplayLayout.Override.HeaderAppearance = appearance13;
            this._ultraGridWavelength.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this._ultraGridWavelength.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this._ultraGridWavelength.DisplayLayout.Override.RowAppearance = appearance14;
            this._ultraGridWavelength.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridWavelength.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridWavelength.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridWavelength.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridWavelength.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridWavelength.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this._ultraGridWavelength.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this._ultraGridWavelength.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this._ultraGridWavelength.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ultraGridWavelength.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this._ultraGridWavelength, "_ultraGridWavelength");
            this._ultraGridWavelength.Name = "_ultraGridWavelength";
            this._ultraGridWavelength.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this._ultraGridWavelength_CellChange);
            this._ultraGridWavelength.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this._ultraGridWavelength_CellDataError);
            // 
            // _dataSet
            // 
            this._dataSet.DataSetName = "NewDataSet";
            this._dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.dataTable1.MinimumCapacity = 4;
            this.dataTable1.TableName = "WaveLength";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Use signal";
            this.dataColumn1.ColumnName = "Use signal";
            this.dataColumn1.DataType = typeof(bool);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Ch#";
            this.dataColumn2.DataType = typeof(int);
            this.dataColumn2.ReadOnly = true;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Ex(nm)";
            this.dataColumn3.DataType = typeof(int);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Em(nm)";
            this.dataColumn4.DataType = typeof(int);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // WavelengthSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraCheckLamp);
            this.Controls.Add(this._ultraPanelWaveLength);
            this.Name = "WavelengthSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckLamp)).EndInit();
            this._ultraPanelWaveLength.ClientArea.ResumeLayout(false);
            this._ultraPanelWaveLength.ClientArea.PerformLayout();
            this._ultraPanelWaveLength.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridWavelength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #endregion Component Designer generated code

        /// <summary>
        /// 波長設定データを格納するクラス
        /// </summary>
        public class WavelengthData
        {
            /// <summary>ランプ設定(0:OFF, 1:ON)</summary>
            public int Lamp { get; set; }

            /// <summary>波長モード</summary>
            public int WavelengthMode { get; set; }

            /// <summary>蛍光波長1 ゼロ次</summary>
            public bool EmissionWavelength1_ZeroOrder { get; set; }

            /// <summary>②励起波長 1ch</summary>
            public double ExcitationWavelength1ch { get; set; }

            /// <summary>③蛍光波長 1ch</summary>
            public double EmissionWavelength1ch { get; set; }

            /// <summary>④励起波長 2ch</summary>
            public double ExcitationWavelength2ch { get; set; }

            /// <summary>⑤蛍光波長 2ch</summary>
            public double EmissionWavelength2ch { get; set; }

            /// <summary>⑥励起波長 3ch</summary>
            public double ExcitationWavelength3ch { get; set; }

            /// <summary>⑦蛍光波長 3ch</summary>
            public double EmissionWavelength3ch { get; set; }

            /// <summary>⑧励起波長 4ch</summary>
            public double ExcitationWavelength4ch { get; set; }

            /// <summary>⑨蛍光波長 4ch</summary>
            public double EmissionWavelength4ch { get; set; }
        }
    }
}
