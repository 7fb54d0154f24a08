/*
 * Shows a one-line instrument status tile: a colored panel holding a status label, plus an
 * analysis-time label and a unit label that appear only while running. Setting SystemStatus, or
 * PdaStatus when IsCalvetixPDA is true, moves onto the UI thread, maps the enum to localized text
 * and a background color, and shows or hides the time labels. RetentionTime and StopTime refill
 * the time text. Both status paths write the same label and panel, so whichever is set last
 * decides what is shown. The status label's Tag holds its base font size, which ResizePanel sets
 * per tile size and from which the font is shrunk until the text fits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
 public partial class StatusIndicatorUI : UserControl
 {

  /// <summary>
  /// Parameterless delegate used to run an Update method again on the UI thread. The method reads
  /// the fields when it runs there, so it shows the values current at that moment, not at the time
  /// of the call.
  /// </summary>
  private delegate void DelegateUpdateUI();
    /// <summary>
    /// Retention and stop time are only stored here and formatted by UpdateAnalysisTime; no unit
    /// conversion is done on them.
    /// </summary>
    private double _retentionTime;
    private double _stopTime;
    /// <summary>
    /// Public field as well as property: assigning the field directly changes the value but skips
    /// UpdateSystemStatus, so the label and panel color are not refreshed.
    /// </summary>
    public EnumSystemStatus _systemStatus = EnumSystemStatus.NotInitialized;
    private EnumPdaStatus _pdaStatus = EnumPdaStatus.NotInitialized;

    /// <summary>
    /// Background colors for the indicator panel. ColorProcessing is the fallback for every status
    /// not given its own color. ColorDisconnect has the same RGB as the panel color set at design
    /// time, so a new control already looks disconnected before any status is set.
    /// </summary>
    private static readonly Color ColorProcessing = Color.FromArgb(209, 196, 94);    // yellow
    private static readonly Color ColorRunning    = Color.FromArgb(135, 197, 207);   // blue
    private static readonly Color ColorReady      = Color.FromArgb(142, 193, 83);    // green
    private static readonly Color ColorDisconnect = Color.FromArgb(166, 169, 173);   // gray2
    private static readonly Color ColorError      = Color.FromArgb(227, 136, 136);   // red

//----------------------------------------------------------------------

   // プロパティ
   public double RetentionTime
    {
      get { return _retentionTime; }
      set
        {
         _retentionTime = value;
         // Refreshes the text on every set, even when the value is unchanged and even while the
         // time labels are hidden.
         UpdateAnalysisTime();
        }
    }

   // プロパティ
   public double StopTime
    {
      get { return _stopTime; }
      set
        {
         _stopTime = value;
         // Both times feed one label, so changing either one redraws the pair.
         UpdateAnalysisTime();
        }
    }

   public EnumSystemStatus SystemStatus
    {
        get{ return _systemStatus; }
        set
        {
            // Stored before the refresh because UpdateSystemStatus reads the property, including
            // when it runs again on the UI thread.
            _systemStatus = value;
            UpdateSystemStatus();
        }
    }

   public EnumPdaStatus PdaStatus
    {
        get { return _pdaStatus; }
        set
        {
            // Unless IsCalvetixPDA is true, the value is dropped and the previous PDA status and
            // display stay.
            if (!IsCalvetixPDA){ return; }
            // Overwrites whatever UpdateSystemStatus last showed, since both methods write the
            // same label and the same panel color.
            _pdaStatus = value;
            UpdateStandAlonePdaStatus();
        }
    }

 /// <summary>
 /// Set to false in the constructor. It gates only the PdaStatus setter, never SystemStatus.
 /// </summary>
 public bool IsCalvetixPDA { get; set; }

//----------------------------------------------------------------------

 public StatusIndicatorUI()
  {
      InitializeComponent();
      this.IsCalvetixPDA = false;

      // Saves the font size from the designer as the base size, boxed as a float.
      // AdjustSystemStatusFontSize and the TextChanged handler unbox Tag with a float cast, so Tag
      // must keep holding a float or those casts throw.
      this._ultraLabelSystemStatus.Tag = this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints;
      // Fills the time label from the zero defaults. The status is not refreshed here, so the
      // status label and panel keep their designer state until SystemStatus or PdaStatus is set.
      this.UpdateAnalysisTime();
  }

 private void UpdateAnalysisTime()
  {
      // Invoke blocks the calling thread until the UI thread has run this method again. The return
      // skips the rest, so the label is only written on the UI thread.
      if (this.InvokeRequired)
      {
          this.Invoke(new DelegateUpdateUI(UpdateAnalysisTime));
          return;
      }

      // Format_AnalysisTime receives the retention time as argument 0 and the stop time as
      // argument 1.
      this._ultraLabelAnalysisTime.Text =
          string.Format(Resources.SystemStatus.Format_AnalysisTime, this._retentionTime, this._stopTime);
  }

 private void UpdateSystemStatus()
  {
      if (this.InvokeRequired)
      {
          this.Invoke(new DelegateUpdateUI(UpdateSystemStatus));
          return;
      }

      // These defaults are what the default case and every case that sets only text end up with:
      // yellow ColorProcessing and hidden time labels. For example, Pause shows
      // Resources.SystemStatus.Pause on yellow with no times.
      string      statusText = SystemStatus.ToString();
      System.Drawing.Color backColor = ColorProcessing;
      bool        isRunning  = false;

    // Only Running shows the time labels. Ready is green, Error is red, and NotInitialized,
    // Offline and NotConnected are gray; all other listed states are yellow.
    switch (SystemStatus)
    {
     case EnumSystemStatus.NotInitialized:
      // NotInitialized clears the text instead of showing a name.
      statusText = "";
      backColor = ColorDisconnect;
      break;

     case EnumSystemStatus.Offline:                                // オフライン
      statusText = Resources.SystemStatus.Offline;
      backColor = ColorDisconnect;
      break;

     case EnumSystemStatus.NotConnected:                            // 未接続
      statusText = Resources.SystemStatus.NotConnected;
      backColor = ColorDisconnect;
      break;

     case EnumSystemStatus.Error:                                   // エラー
      statusText = Resources.SystemStatus.Error;
      backColor = ColorError;
      break;

     case EnumSystemStatus.PdaNotConnected:                         // PDA未設定
      statusText = Resources.SystemStatus.PdaNotConnected;
      break;

     case EnumSystemStatus.PdaNotConnectCell:                       // PDAフローセル未設定
      statusText = Resources.SystemStatus.PdaNotConnectCell;
      break;

     case EnumSystemStatus.PdaNotRegisterCell:                      // PDAフローセル未登録
      statusText = Resources.SystemStatus.PdaNotRegisterCell;
      break;

     case EnumSystemStatus.PdaNotAdjustExposureTime:                // PDA未調整
      statusText = Resources.SystemStatus.PdaNotAdjustExposureTime;
      break;

     case EnumSystemStatus.PdaCalibrateWavelength:               // PDA波長校正エラー
      // The enum member and the resource key have different names here.
      statusText = Resources.SystemStatus.PdaNotCalibrateWavelength;
      break;

     case EnumSystemStatus.PdaError:                                // PDA一般エラー
      statusText = Resources.SystemStatus.PdaError;
      break;

     case EnumSystemStatus.OpticalLinkOff:                        // 光リンクオフ
      statusText = Resources.SystemStatus.OpticalLinkOff;
      break;

     case EnumSystemStatus.LocalMode:                               // ローカルモード
      statusText = Resources.SystemStatus.LocalMode;
      break;

     case EnumSystemStatus.StackOpen:                              // スタックオープンセンサー作動
      statusText = Resources.SystemStatus.StackOpen;
      break;

     case EnumSystemStatus.SILDoorOpen_SafetyLock:                         // SIL扉オープンセンサー作動（安全ロック時）
      statusText = Resources.SystemStatus.SILDoorOpen_SafetyLock;
      break;

     case EnumSystemStatus.SILDoorOpen:                         // SIL扉オープンセンサー作動
      statusText = Resources.SystemStatus.SILDoorOpen;
      break;

     case EnumSystemStatus.NoRack_RackPlateL:                           // ラック板位置検出センサー未検出（左）
      statusText = Resources.SystemStatus.NoRack_RackPlateL;
      break;

     case EnumSystemStatus.NoRack_RackPlateM:                           // ラック板位置検出センサー未検出（中）
      statusText = Resources.SystemStatus.NoRack_RackPlateM;
      break;

     case EnumSystemStatus.NoRack_RackPlateR:                           // ラック板位置検出センサー未検出（右）
      statusText = Resources.SystemStatus.NoRack_RackPlateR;
      break;

     case EnumSystemStatus.NoRack_CtlRack:                                 // ラック板位置検出センサー未検出
      statusText = Resources.SystemStatus.NoRack_CtlRack;
      break;

     case EnumSystemStatus.SILDoorOpen_CtrlRack:                       // SIL扉オープンセンサー作動（内部カギ）
      statusText = Resources.SystemStatus.SILDoorOpen_CtrlRack;
      break;

     case EnumSystemStatus.SILDoorOpen_FrontPanel:                     // SIL扉オープンセンサー作動（外部カギ）
      statusText = Resources.SystemStatus.SILDoorOpen_FrontPanel;
      break;

     case EnumSystemStatus.ChangingRack:                            // ラック板交換中
      statusText = Resources.SystemStatus.ChangingRack;
      break;

     case EnumSystemStatus.InitializingChanger:                       // 初期化中
      statusText = Resources.SystemStatus.InitializingChanger;
      break;

     case EnumSystemStatus.SILNeedleZHome:               // シリンジ空間にニードル移動中
      statusText = Resources.SystemStatus.SILNeedleZHome;
      break;

     case EnumSystemStatus.WaitSIL:                 // SILニードルZホームポジション移動中
      statusText = Resources.SystemStatus.WaitSIL;
      break;

     case EnumSystemStatus.ManualPrime:                            // PF/流路切換
      statusText = Resources.SystemStatus.ManualPrime;
      break;

     case EnumSystemStatus.PurgeMeasuringLineWithR0:                               // PF/測定系統に洗瓶液通水
      statusText = Resources.SystemStatus.PurgeMeasuringLineWithR0;
      break;

     case EnumSystemStatus.PurgeRinsePortWithR0:                              // PF/洗瓶部に洗瓶液Aを通水
      statusText = Resources.SystemStatus.PurgeRinsePortWithR0;
      break;

     case EnumSystemStatus.PurgeRinsePortWithR1:                              // PF/洗瓶部に洗瓶液A+Bを通水
      statusText = Resources.SystemStatus.PurgeRinsePortWithR1;
      break;

     case EnumSystemStatus.PurgeRinsePortWithR2:                              // PF/洗瓶部に洗瓶液A+B+Cを通水
      statusText = Resources.SystemStatus.PurgeRinsePortWithR2;
      break;

     case EnumSystemStatus.Purge:                                 // PF/パージ中
      statusText = Resources.SystemStatus.Purge;
      break;

     case EnumSystemStatus.WaitSuppressor:                      // サプレッサー初期化中
      statusText = Resources.SystemStatus.WaitSuppressor;
      break;

     case EnumSystemStatus.Pause:                                  // ポーズ中
      statusText = Resources.SystemStatus.Pause;
      break;

     case EnumSystemStatus.Hold:                                   // ホールド中
      statusText = Resources.SystemStatus.Hold;
      break;

     case EnumSystemStatus.PerformingTimeProgram:                        // 時間プログラム実行中
      statusText = Resources.SystemStatus.PerformingTimeProgram;
      break;

     case EnumSystemStatus.Running:                                // 分析中
      statusText = Resources.SystemStatus.Running;
      backColor = ColorRunning;
      isRunning = true;
      break;

     case EnumSystemStatus.PumpPurgeA:                             // ポンプ/パージ中(溶離液A)
      statusText = Resources.SystemStatus.PumpPurgeA;
      break;

     case EnumSystemStatus.PumpPurgeB:                             // ポンプ/パージ中(溶離液B)
      statusText = Resources.SystemStatus.PumpPurgeB;
      break;

     case EnumSystemStatus.PumpPurgeC:                             // ポンプ/パージ中(溶離液C)
      statusText = Resources.SystemStatus.PumpPurgeC;
      break;

     case EnumSystemStatus.PumpPurgeD:                             // ポンプ/パージ中(溶離液D)
      statusText = Resources.SystemStatus.PumpPurgeD;
      break;

     case EnumSystemStatus.InitConcFlow:                           // PF/定流量モードに切り替え中
      statusText = Resources.SystemStatus.InitConcFlow;
      break;

     case EnumSystemStatus.PdaTurnOnOffLamp:                    // PDA/重水素ランプを消灯
      statusText = Resources.SystemStatus.PdaTurnOnOffLamp;
      break;

     case EnumSystemStatus.WaitOvenA:                           // オーブンAエラー
      statusText = Resources.SystemStatus.WaitOvenA;
      break;

     case EnumSystemStatus.WaitOvenB:                           // オーブンBエラー
      statusText = Resources.SystemStatus.WaitOvenB;
      break;

     case EnumSystemStatus.WaitOvenC:                           // オーブンCエラー
      statusText = Resources.SystemStatus.WaitOvenC;
      break;

     case EnumSystemStatus.WaitOvenD:                           // オーブンDエラー
      statusText = Resources.SystemStatus.WaitOvenD;
      break;

     case EnumSystemStatus.WaitOven:                             // オーブンエラー
      statusText = Resources.SystemStatus.WaitOven;
      break;

     case EnumSystemStatus.DetectingRack:                          // ラック板検知
      statusText = Resources.SystemStatus.DetectingRack;
      break;

     case EnumSystemStatus.CollectingFractions:                    // 個別回収中
      statusText = Resources.SystemStatus.CollectingFractions;
      break;

     case EnumSystemStatus.Transmitting:                           // 通信中
      statusText = Resources.SystemStatus.Transmitting;
      break;

     case EnumSystemStatus.WaitingForStartSignal:                  // 起動入力待ち
      statusText = Resources.SystemStatus.WaitingForStartSignal;
      break;

     case EnumSystemStatus.Posttreatment:                          // 終了処理中
      statusText = Resources.SystemStatus.Posttreatment;
      break;

     case EnumSystemStatus.Pretreatment:                           // 初期化中
      statusText = Resources.SystemStatus.Pretreatment;
      break;

     case EnumSystemStatus.PdaStandby:                             // PDA/停止中
      statusText = Resources.SystemStatus.PdaStandby;
      break;

     case EnumSystemStatus.Stopping:                               // 終了中
      statusText = Resources.SystemStatus.Stopping;
      break;

     case EnumSystemStatus.Rinsing:                                // 復元中
      statusText = Resources.SystemStatus.Rinsing;
      break;

      case EnumSystemStatus.Plot:                                  // PDAプロット中
      statusText = Resources.SystemStatus.Plot;
      break;

     case EnumSystemStatus.Scannig:                                // PDAスキャン中
      statusText = Resources.SystemStatus.Scannig;
      break;

     case EnumSystemStatus.WaitingDP:                              // 後処理中
      statusText = Resources.SystemStatus.WaitingDP;
      break;

     case EnumSystemStatus.PerformingSystemCheck:                            // システムチェック中
      statusText = Resources.SystemStatus.PerformingSystemCheck;
      break;

     case EnumSystemStatus.OvenDoorOpen:                           // オーブンドアオープンスイッチ作動
      statusText = Resources.SystemStatus.OvenDoorOpen;
      break;

     case EnumSystemStatus.WaitSampleCooler:                   // シリンジ冷却中
      statusText = Resources.SystemStatus.WaitSampleCooler;
      break;

     case EnumSystemStatus.PdaWaitFlowCellThermostat:               // PDA/流路温調開始待ち
      statusText = Resources.SystemStatus.PdaWaitFlowCellThermostat;
      break;

     case EnumSystemStatus.WaitFlowCellThermostat:                  // PF/流路温調開始待ち
      statusText = Resources.SystemStatus.WaitFlowCellThermostat;
      break;

     case EnumSystemStatus.Ready:                                  // レディー
      statusText = Resources.SystemStatus.Ready;
      backColor = ColorReady;
      break;

     default:                                                       // 未知の状態
      // Any status without its own case shows its enum member name on the yellow processing color.
      statusText = SystemStatus.ToString();
      backColor = ColorProcessing;
      break;
    }

      // Text is only assigned when it differs, so a repeated status neither fires TextChanged nor
      // re-measures the text. When it does change, the TextChanged handler runs the same font
      // fitting, so the fitting runs twice.
      if (this._ultraLabelSystemStatus.Text != statusText)
      {
          this._ultraLabelSystemStatus.Text = statusText;
          AdjustSystemStatusFontSize();
      }
      // Color and time-label visibility are applied on every call, even when the text is
      // unchanged.
      this._ultraPanelIndicator.Appearance.BackColor = backColor;
      VisibleRetentionTime(isRunning);
  }

 
    /// <summary>
    /// Same scheme as UpdateSystemStatus but for the PDA enum, taking text from both the
    /// SystemStatus and PdaStatus resources. Measuring and Running both show the time labels in the
    /// running color.
    /// </summary>
    private void UpdateStandAlonePdaStatus()
    {
        if (this.InvokeRequired)
        {
            this.Invoke(new DelegateUpdateUI(UpdateStandAlonePdaStatus));
            return;
        }

        string statusText = PdaStatus.ToString();
        System.Drawing.Color backColor = ColorProcessing;
        bool isRunning = false;

        // There is no default case: a value not listed keeps its enum name as text and the yellow
        // processing color.
        switch (PdaStatus)
        {
            case EnumPdaStatus.NotInitialized:
                statusText = "";
                backColor = ColorDisconnect;
                break;
            case EnumPdaStatus.Offline:                                    // オフライン
                statusText = Resources.SystemStatus.Offline;
                backColor = ColorDisconnect;
                break;
            case EnumPdaStatus.NotConnected:                                // 未接続
                statusText = Resources.SystemStatus.NotConnected;
                backColor = ColorDisconnect;
                break;
            case EnumPdaStatus.FatalError:                                  // 致命的エラー
                statusText = Resources.PdaStatus.FatalError;
                backColor = ColorError;
                break;
            case EnumPdaStatus.NotConnectCell:                              // フローセル未設定
                statusText = Resources.PdaStatus.NotConnectCell;
                break;
            case EnumPdaStatus.NotRegisterCell:                             // フローセル未登録
                statusText = Resources.PdaStatus.NotRegisterCell;
                break;
            case EnumPdaStatus.NotAdjustExposureTime:                       // 露光時間未調整
                statusText = Resources.PdaStatus.NotAdjustExposureTime;
                break;
            case EnumPdaStatus.NotCalibrateWavelength:                      // 波長校正エラー
                statusText = Resources.PdaStatus.NotCalibrateWavelength;
                break;
            case EnumPdaStatus.Error:                                       // エラー
                statusText = Resources.SystemStatus.Error;
                break;
            case EnumPdaStatus.PerformingSystemCheck:                                 // システムチェック中
                statusText = Resources.SystemStatus.PerformingSystemCheck;
                break;
            case EnumPdaStatus.Standby:                                            // レディー/ランプ点灯
                statusText = Resources.PdaStatus.Standby;
                break;
            case EnumPdaStatus.Measuring:
                statusText = Resources.PdaStatus.Measuring;
                backColor = ColorRunning;
                isRunning = true;
                break;
            case EnumPdaStatus.Running:                                     // 分析中
                statusText = Resources.SystemStatus.Running;
                backColor = ColorRunning;
                isRunning = true;
                break;
            case EnumPdaStatus.TurnOnOffLamp:                               // 重水素ランプ点灯/消灯
                statusText = Resources.PdaStatus.TurnOnOffLamp;
                break;
            case EnumPdaStatus.WaitFlowCellThermostat:                      // 流路温調開始待ち
                statusText = Resources.SystemStatus.WaitFlowCellThermostat;
                break;
            case EnumPdaStatus.Ready:                                       // レディー
                statusText = Resources.SystemStatus.Ready;
                backColor = ColorReady;
                break;
        }

        // No direct font fitting here, unlike UpdateSystemStatus; the text is fitted only by the
        // TextChanged handler, and only when the text changes.
        if (this._ultraLabelSystemStatus.Text != statusText)
        {
            this._ultraLabelSystemStatus.Text = statusText;
        }
        this._ultraPanelIndicator.Appearance.BackColor = backColor;
        VisibleRetentionTime(isRunning);
    }

 /// <summary>
 /// The time label and the unit label are always shown and hidden together.
 /// </summary>
 private void VisibleRetentionTime(bool isVisible)
 {
     this._ultraLabelAnalysisTime.Visible = isVisible;
     this._ultraLabelUnit.Visible         = isVisible;
 }

 // パネルのサイズ変更
    public void ResizePanel(EnumTileSize panelSize)
  {
      // Normal snaps the control and every label to its MinimumSize and Large to its MaximumSize,
      // then sets positions and base fonts to match. Any other value skips the switch but still
      // runs the steps after it with the current sizes and fonts.
      switch(panelSize)
      {
        case EnumTileSize.Normal :
         // コントロールサイズ変更            
                this.Size = this.MinimumSize;
                this._ultraPanelIndicator.Size = this._ultraPanelIndicator.MinimumSize;
                this._ultraLabelSystemStatus.Size = this._ultraLabelSystemStatus.MinimumSize;
                this._ultraLabelAnalysisTime.Size = this._ultraLabelAnalysisTime.MinimumSize;
                this._ultraLabelUnit.Size = this._ultraLabelUnit.MinimumSize;
            
            // コントロール移動
             this._ultraPanelIndicator.Location = new System.Drawing.Point(5, 6);
             // Only the unit label gets a fixed position; the analysis-time label is placed
             // relative to it after the switch.
             this._ultraLabelUnit.Location = new System.Drawing.Point(298, 1);
             // Only Left of the status label is set; its Top stays where it was.
             this._ultraLabelSystemStatus.Left = 6;
            
         //フォントサイズ変更
         this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints = 15.00F;
         // After the switch the status font size set in this case is saved to Tag as the new base,
         // so later text changes shrink from 15 pt for Normal or 20.25 pt for Large.
         this._ultraLabelAnalysisTime.Appearance.FontData.SizeInPoints = 10.50F;
         this._ultraLabelUnit.Appearance.FontData.SizeInPoints = 9.00F;
         break;

        case EnumTileSize.Large :
         // コントロールサイズ変更
             this.Size = this.MaximumSize;
             this._ultraPanelIndicator.Size = this._ultraPanelIndicator.MaximumSize;
             this._ultraLabelSystemStatus.Size = this._ultraLabelSystemStatus.MaximumSize;
             this._ultraLabelAnalysisTime.Size = this._ultraLabelAnalysisTime.MaximumSize;
             this._ultraLabelUnit.Size = this._ultraLabelUnit.MaximumSize;
            
            // コントロール移動
             this._ultraPanelIndicator.Location = new System.Drawing.Point(7, 8);
             // After the switch the time label's Left is the unit label's Left minus a 4-pixel gap
             // minus its own width: Large gives 406 - 4 - 214 = 188, Normal gives 298 - 4 - 126 =
             // 168.
             this._ultraLabelUnit.Location = new System.Drawing.Point(406, 1);
             this._ultraLabelSystemStatus.Left = 8;
            
            //フォントサイズ変更
         this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints = 20.25F;
         this._ultraLabelAnalysisTime.Appearance.FontData.SizeInPoints = 14.25F;
         this._ultraLabelUnit.Appearance.FontData.SizeInPoints = 12.00F;
         break;
      }

      // ステータスフォントサイズ属性の保存
      this._ultraLabelSystemStatus.Tag = this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints;

      // 時間ラベルコントロール移動（単位分のラベルの位置に合わせる）
      this._ultraLabelAnalysisTime.Left = this._ultraLabelUnit.Left - 4 - this._ultraLabelAnalysisTime.Width;

      // ステータステキストのサイズ調整
      AdjustSystemStatusFontSize();
  }

  // システムステータスのフォントサイズ調整
    private void AdjustSystemStatusFontSize()
  {
      // フォントサイズの復元
      this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints = (float)this._ultraLabelSystemStatus.Tag;

      // システムステータスフォントオブジェクトの作成
       Font font = new Font(
           this._ultraLabelSystemStatus.Appearance.FontData.Name,
           this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints);

      // 描画オブジェクトの作成
       System.Drawing.Graphics g = this._ultraLabelSystemStatus.CreateGraphics();

      // システムステータステキストのサイズ取得
      SizeF textSize = g.MeasureString(this._ultraLabelSystemStatus.Text, font);

      //*** ステータス表示可能なラベルの幅を上回っている場合、ラベルの幅以下に収まるように調整
      // 表示余白の調整
      while (this._ultraLabelSystemStatus.Width - 10 < textSize.Width)
      {
       // 現在のフォントサイズの確認
       if(this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints <= 10)
        {
         // The base size comes back from Tag first, so each call starts at full size. The loop
         // then shrinks by 1 pt while the text is wider than the label width minus a 10-pixel
         // margin, and stops once the size is 10 pt or less. Normal starts at 15 and stops at 10
         // at the smallest; Large starts at 20.25 and can reach 9.25, because 10.25 is still above
         // 10.
         break;                      // 最小フォントサイズの場合は調整しない
        }
   
       // フォントサイズの調整（1ポイント縮小
       this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints = this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints - 1;

       // システムステータスフォントオブジェクトの再作成
       font.Dispose();
       // The previous Font is disposed before a smaller one is made, so at any time only one Font
       // and the Graphics are live.
       font = null;

       // Each width comes from a new Font with the label's font name and the reduced size,
       // measured on the label's own Graphics, so it is taken against the label's device.
       font = new Font(
           this._ultraLabelSystemStatus.Appearance.FontData.Name,
           this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints);
       
       // システムステータステキストのサイズ取得（更新された環境で取得）
       textSize=g.MeasureString(this._ultraLabelSystemStatus.Text , font);  
      }

      // 描画オブジェクトの解放
      font.Dispose();
      // The last Font and the Graphics from CreateGraphics are released here; the label's
      // Appearance keeps only the size number, not this Font.
      g.Dispose();

  }

  /// <summary>
  /// Puts the base size from Tag back before fitting, so a shorter text can grow back after a
  /// longer one shrank the font. Any change to the label's Text runs this, including the changes
  /// made by both Update methods.
  /// </summary>
  private void _ultraLabelSystemStatus_TextChanged(object sender, EventArgs e)
  {
      this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints = (float)this._ultraLabelSystemStatus.Tag;
      AdjustSystemStatusFontSize();
  }

 }
}
