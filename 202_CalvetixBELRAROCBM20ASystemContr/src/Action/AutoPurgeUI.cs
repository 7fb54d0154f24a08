/*
 * Shows auto-purge progress as a WinForms user control and forwards the operator's run, cancel,
 * skip, close and help clicks. The data setters push values into one AutoPurgeUIData instance,
 * which the BindingSource exposes to the labels, panels and buttons, so text, visibility and
 * enabled states follow the data through bindings. SetConfigData then stacks every visible group
 * box from the top, sizes each one to its visible lines and resizes the control to fit, while
 * SetMethodData only restacks the autosampler panels. Run and cancel requests go to the
 * IAutoPurgeServiceProvider passed to SetAutoPurgeServiceProvider, and its response events are
 * unhooked on disposal.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    /// <summary>
    /// オートパージの状態表示・操作を行うユーザーコントロール
    /// </summary>
    public class AutoPurgeUI : System.Windows.Forms.UserControl, Calvetix.UniversalControl.IUCIFBase
    {
        /// <summary>
        /// Stays null until SetAutoPurgeServiceProvider receives a non-null provider, and OnDispose
        /// sets it back to null; each button handler checks it, so clicks before that point or
        /// after disposal do nothing.
        /// </summary>
        IAutoPurgeServiceProvider _provider;

        /// <summary>
        /// 画面表示用データ
        /// </summary>
        private AutoPurgeUIData _autoPurgeUIData = new AutoPurgeUIData();

        /// <summary>
        /// Y coordinate of the first stacked group box; every group placed by UpdateUI starts here
        /// and moves downward.
        /// </summary>
        private static readonly int GROUPBOX_DEFAULT_LOC_Y = 32; 
        /// <summary>
        /// Vertical gap added below each placed group box, and below the operate-button panel when
        /// the control height is computed.
        /// </summary>
        private static readonly int GROUPBOX_LOC_OFFSET = 4;
        /// <summary>
        /// Fixed height added to each group box on top of its lines; with one line and no gaps a
        /// box is 23 + 32 = 55 pixels high.
        /// </summary>
        private static readonly int GROUPBOX_SIZE_OFFSET = 32;
        /// <summary>
        /// Height counted for each visible line inside a group box.
        /// </summary>
        private static readonly int LINE_SIZE_HEIGHT = 23;
        /// <summary>
        /// Gap counted between two adjacent lines, so n lines add (n - 1) * 2 pixels.
        /// </summary>
        private static readonly int LINE_SIZE_HEIGHT_OFFSET = 2;        
        /// <summary>
        /// Y coordinate, inside the autosampler group box, where the first stacked autosampler
        /// panel is placed.
        /// </summary>
        private static readonly int PANEL_DEFAULT_LOC_Y = 27;
        /// <summary>
        /// Gap left between stacked autosampler panels.
        /// </summary>
        private static readonly int PANEL_LOC_OFFSET = 1;

        /// <summary>パージ後ポンプONパネルの初期表示位置</summary>
        private Point _turnPumpOnDefaultLocation;
        /// <summary>パージ後実行グループの初期サイズ</summary>
        private Size _executeAfterDefaultSize;

        #region event

        /// <summary>
        /// 閉じるボタンが押されたときに発行するイベント
        /// </summary>
        [Browsable(true)]
        public event EventHandler Close;

        #endregion 

        #region コンストラクタ デストラクタ
        /// <summary>
        /// AutoPurgeUI の新しいインスタンスを初期化します。
        /// </summary>
        public AutoPurgeUI()
        {
            // インスタンスを生成する場合は、InitializeComponent() の呼び出しが必要です。
            InitializeComponent();

            // Saved after InitializeComponent, because the controls and their designer geometry
            // exist only from that point. The pump-only case in UpdateDisplayAfterPurgeGroup moves
            // this panel and shrinks the box, and the else branch uses these saved values to
            // restore them when both lines or neither line are shown.
            this._turnPumpOnDefaultLocation = this._ultraPanelTurnPumpOn.Location;
            this._executeAfterDefaultSize = this._ultraGroupBoxExecuteAfter.Size;

            //データ描画用のデータソースを設定
            this._autoPurgeUIDatabindingSource.DataSource = this._autoPurgeUIData;            

        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //必要に応じてイベントを開放
            OnDispose();

            // The designer container is disposed only on an explicit Dispose, not on the finalizer
            // path, and only if InitializeComponent created it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base class disposes the child controls and the UserControl handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// プロバイダーのイベントを開放する
        /// </summary>
        private void OnDispose()
        {
            // Without a provider nothing was subscribed, so there is nothing to remove, and a
            // second Dispose returns here as well.
            if (this._provider == null)
            {
                return;
            }

            // The handler is removed with a new delegate, which works because delegates compare
            // equal when their target and method match; this undoes the subscriptions made in
            // SetAutoPurgeServiceProvider.
            _provider.DoAutoPurgeResponse -= new ReturnedRequestResponseEventHandler(_provider_DoAutoPurgeResponse);
            _provider.CancelAutoPurgResponse -= new ReturnedRequestResponseEventHandler(_provider_CancelAutoPurgResponse);
            // Once cleared, the button handlers treat the control as having no provider and a
            // later OnDispose returns at once.
            this._provider = null;
        }
        #endregion

        #region メソッド公開

        /// <summary>
        /// 構成情報データを設定する
        /// </summary>
        /// <param name="configData"></param>
        public void SetConfigData(ConfigData configData)
        {
            // state の表示部に表示する文字列の編集
            this._autoPurgeUIData.SetConfigData(configData);

            // GroupBox の配置を補正する
            this.UpdateUI(true);
        }
        
        /// <summary>
        /// ステータス情報データを設定する
        /// </summary>
        /// <param name="status"></param>
        public void SetStatusData(AutoPurgeStatus status)
        {
            // Only the bound data changes; no layout pass runs, so group sizes stay as the last
            // SetConfigData or SetMethodData left them.
            _autoPurgeUIData.SetStatusData(status);
        }

        /// <summary>
        /// 設定情報（部分状態）データを設定する
        /// </summary>
        /// <param name="method"></param>
        public void SetMethodData(AutoPurgeMethod method)
        {
            // A method update can change which autosampler rinse and measuring lines are shown, so
            // those panels are restacked below.
            this._autoPurgeUIData.SetMethodData(method);
            
            // コンフィグ情報が Empty の時もあるので
            // オートサンプラ部の配置を直す
            this.UpdateUI(false);
                        
        }


        /// <summary>
        /// オートパージを実行可能状態かのフラグをセットする
        /// </summary>
        /// <param name="isReady"></param>
        public void SetReadyState(bool isReady)
        {
            // Only the bound data is updated; the Run click asks the provider's
            // IsReadyForAutoPurge again before it starts.
            _autoPurgeUIData.SetReadyState(isReady);
        }

        /// <summary>
        /// AutoPurge実行時・キャンセル時の結果を処理するためのプロバイダーをセットする
        /// </summary>
        /// <param name="provider"></param>
        public void SetAutoPurgeServiceProvider(IAutoPurgeServiceProvider provider)
        {
            // A null provider is ignored, so any provider set earlier stays in use and stays
            // subscribed.
            if (provider != null)
            {
                this._provider = provider;

                // Both handlers subscribed here are the ones OnDispose removes.
                _provider.DoAutoPurgeResponse += new ReturnedRequestResponseEventHandler(_provider_DoAutoPurgeResponse);
                _provider.CancelAutoPurgResponse += new ReturnedRequestResponseEventHandler(_provider_CancelAutoPurgResponse);
            }
        }

        /// <summary>
        /// スキップボタンをクリック
        /// </summary>
        /// <param name="status">ステータス情報</param>
        public void SkipButtonTriggered(AutoPurgeStatus status)
        {
            // Passes the status to the display data; the Skip click itself reaches the provider
            // through CancelAutoPurge with AS_SKIP.
            _autoPurgeUIData.SkipButtonTriggered(status);
        }
        #endregion

        #region イベント受信

        void _provider_DoAutoPurgeResponse(string xmlResponse)
        {            
        }

        void _provider_CancelAutoPurgResponse(string xmlResponse)
        {            
        }
        #endregion


        #region UI処理
        /// <summary>
        /// UIの配置情報更新
        /// </summary>
        /// <param name="IsRecalcGroupLayout">true:SetConfigData()から呼び出された時のみ</param>
        /// GroupPanelの座標補正をするかどうかのフラグ
        private void UpdateUI( bool IsRecalcGroupLayout )
        {
            // Stacks the group boxes from top to bottom: Pump, Autosampler, InitConc, WarmUp,
            // ExecuteAfter, then the operate-button panel. Each X stays where the designer put it,
            // and only Y changes. Run, Cancel All and the remaining-time panel are not moved here.
            Point p;
            int insertPoint_X = 0; //挿入ポイントの横方向座標
            int insertPoint_Y = 0; //挿入ポイントの縦方向座標

            // 設定データが更新されたが、GroupPanelの座標補正はしない場合はここで終了
            if (IsRecalcGroupLayout == false)
            {
                // Called with false by SetMethodData: only the autosampler panels inside their
                // group box are restacked, and the group boxes and the control size are left as
                // they are.
                UpdateDisplayAutoSamplerGroup(false);
                return;//メソッド終了
            }

            // --------------------ここから下はConfigData更新時だけ実施------------------
            #region "Configデータ更新時にGroupPanelの座標を補正する"


            // Pumpから始まるGROUPBOXを配置するため、Pumpを基準に左上の座標を割り出す
            // X座標はデザイナで配置した値のまま使う

            //挿入ポイントを初期化
            insertPoint_Y = GROUPBOX_DEFAULT_LOC_Y;    //32

            //_ultraGroupBoxPump は　PumpA,B,C,D のラインを包含するコントロールで
            //最初に左上に配置する
            if (this._autoPurgeUIData.PumpGroupBoxVisible)
            {
                //PumpGroupの大きさを更新
                UpdateDisplayPumpGroup();

                //PumpGroup のX座標を取得し同じものを挿入ポイントにする
                insertPoint_X = this._ultraGroupBoxPump.Location.X;

                //Pump Group の左上の座標を更新する
                p = new Point(insertPoint_X, insertPoint_Y  );
                // The pump group is placed only when visible, so a hidden pump group takes no
                // vertical space. With all four lines its height is 130, and the next Y becomes 32
                // + 130 + 4 = 166.
                this._ultraGroupBoxPump.Location = p;

                //PumpGroup の縦幅を挿入ポイントに加えて、次のGroupPanelの挿入ポイントにする
                insertPoint_Y += this._ultraGroupBoxPump.Size.Height
                               + GROUPBOX_LOC_OFFSET ;
            }


            //_ultraGroupBoxAutosampler の大きさを先に更新してから配置する
            this.UpdateDisplayAutoSamplerGroup(true);

            // Autosampler の座標を更新
            p = this._ultraGroupBoxAutosampler.Location;
            // The autosampler group has no Visible binding and no visibility check here, so it is
            // always placed and always takes space in the stack.
            insertPoint_X = p.X;
            p = new Point(insertPoint_X, insertPoint_Y);
            this._ultraGroupBoxAutosampler.Location = p;

            //Autosampler の縦幅を挿入ポイントに加えて、次のGroupPanelの挿入ポイントにする
            insertPoint_Y += this._ultraGroupBoxAutosampler.Size.Height
                           + GROUPBOX_LOC_OFFSET;


            //InitConc情報が欠落している場合は挿入しない
            if (this._autoPurgeUIData.InitConcGroupBoxVisible)
            {
                // Sized before it is placed, because its new height decides where the next group
                // starts.
                UpdateDisplayInitConcGroup();

                //GroupBoxの座標を更新
                p = this._ultraGroupBoxInitConc.Location;
                insertPoint_X = p.X;
                p = new Point(insertPoint_X, insertPoint_Y);
                this._ultraGroupBoxInitConc.Location = p;

                insertPoint_Y += this._ultraGroupBoxInitConc.Size.Height
                               + GROUPBOX_LOC_OFFSET;
            }
            
            //WarmUp -----
            if (this._autoPurgeUIData.WarmUpGroupBoxVisible)
            {
                // Sized first for the same reason; its height depends on how many warm-up pump
                // lines are visible.
                UpdateDisplayWarmUpGroup();

                //GroupBoxの座標を更新
                p = this._ultraGroupBoxWarmUp.Location;
                insertPoint_X = p.X;
                p = new Point(insertPoint_X, insertPoint_Y);
                this._ultraGroupBoxWarmUp.Location = p;

                insertPoint_Y += this._ultraGroupBoxWarmUp.Size.Height
                               + GROUPBOX_LOC_OFFSET;
            }


            //パージ後の実行処理
            if (this._autoPurgeUIData.AfterPurgeGroupVisible )
            {
                // Sizing first matters here, because the one-line cases shrink the box and the
                // next Y is taken from its height.
                UpdateDisplayAfterPurgeGroup();

                //GroupBoxの座標を更新
                p = this._ultraGroupBoxExecuteAfter.Location;
                insertPoint_X = p.X;
                p = new Point(insertPoint_X, insertPoint_Y);
                this._ultraGroupBoxExecuteAfter.Location = p;

                insertPoint_Y += this._ultraGroupBoxExecuteAfter.Size.Height
                               + GROUPBOX_LOC_OFFSET;
            }


            // button の挿入ポイントを計算し直す
            p = this._ultraPanelOperateButton.Location;
            // The operate-button panel goes directly below the last visible group and receives no
            // gap above beyond the previous group's offset.
            insertPoint_X = p.X;
            p = new Point(insertPoint_X, insertPoint_Y);
            this._ultraPanelOperateButton.Location = p;


            // 親ウインドウ（UserControl）の縦幅、横幅を補正
            int uctrl_width = this.Width;
            // Bottom edge of the button panel plus 4; for example, a panel at Y 400 that is 30
            // high gives a control height of 434, while the width is kept.
            int uctrl_height = this._ultraPanelOperateButton.Location.Y
                             + this._ultraPanelOperateButton.Size.Height
                             + GROUPBOX_LOC_OFFSET;
            #endregion            
            Size s = new Size(uctrl_width, uctrl_height);
            // MinimumSize is set to the same size so that a layout container can't shrink the
            // control below the stacked content.
            this.Size = s;
            this.MinimumSize = s;
        }        

        /// <summary>
        /// PumpGroupBox部付近の表示更新
        /// </summary>
        private void UpdateDisplayPumpGroup()
        {
            //表示するライン数
            int drawLines = 0;

            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.PumpFirstLineVisible)
            {
                // Each visible pump line adds one line to the height; lines whose Visible flag is
                // false take no space.
                drawLines++;
            }

            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.PumpSecondLineVisible )
            {
                drawLines++;
            }

            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.PumpThirdLineVisible )
            {
                drawLines++;
            }

            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.PumpFourthLineVisible )
            {
                drawLines++;
            }


            // The width is kept from the designer, and only the height follows the line count.
            int groupWidth = this._ultraGroupBoxPump.Size.Width;
            // For example, two lines give 2 * 23 + 32 + 1 * 2 = 80. With no visible line the
            // formula still yields 0 + 32 - 2 = 30, so the box is never zero high.
            int groupHeight = drawLines * LINE_SIZE_HEIGHT +
                              GROUPBOX_SIZE_OFFSET + 
                              (drawLines - 1) * LINE_SIZE_HEIGHT_OFFSET;
                               
            //表示ライン数に合わせてGroupPanelの大きさを更新
            Size s = new Size(groupWidth, groupHeight);
            // Only the box is resized; the line panels inside keep their designer positions and
            // rely on their Visible bindings.
            this._ultraGroupBoxPump.Size = s;            
        }

        /// <summary>
        /// AutosamplerGroupBox部付近の表示更新
        /// </summary>
        /// <param name="isRecalcLayout">座標補正の有無</param>
        private void UpdateDisplayAutoSamplerGroup(bool isRecalcLayout)
        {
            // Counts visible autosampler lines for the group height and stacks the visible panels
            // downward from Y 27.
            int drawLines = 0;
            Point insertPoint;
            int insertPoint_X = 0;
            int insertPoint_Y = 0;

            insertPoint_Y = PANEL_DEFAULT_LOC_Y; // 27


            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.AutoSamplerOffVisible)
            {
                // The autosampler-off line is counted but never moved, so it keeps its designer
                // position inside the group.
                drawLines++;
            }

            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.AutoSamplerOnMeasuringVisible)
            {
                // The measuring panel, when visible, always takes the first slot at Y 27.
                drawLines++;

                //Measuring の座標を更新
                insertPoint_X = this._ultraPanelMeasuringLine.Location.X;
                insertPoint_Y = PANEL_DEFAULT_LOC_Y; // 27                
                           
                //位置算出
                insertPoint = new Point(insertPoint_X, insertPoint_Y);
                // Each visible panel is placed at the current Y, and then Y advances by its height
                // plus 1, so hidden panels leave no gap.
                this._ultraPanelMeasuringLine.Location = insertPoint;

                //基準位置計算
                insertPoint_Y += this._ultraPanelMeasuringLine.Size.Height
                               + PANEL_LOC_OFFSET;
            }

            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.AutoSamplerOnRinse1Visible) 
            {
                // Rinse port 1 goes directly below the measuring panel, or at Y 27 if that panel
                // is hidden.
                drawLines++;

                //Rinse1 の座標を更新
                insertPoint_X = this._ultraPanelRinsePort1.Location.X;                

                //位置更新
                insertPoint = new Point(insertPoint_X, insertPoint_Y);
                // For example, with the measuring panel 25 high, rinse port 1 lands at 27 + 25 + 1
                // = 53.
                this._ultraPanelRinsePort1.Location = insertPoint;

                //基準位置計算
                insertPoint_Y += this._ultraPanelRinsePort1.Size.Height
                               + PANEL_LOC_OFFSET;
            }


            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.AutoSamplerOnRinse2Visible)
            {
                // Rinse port 2 follows whichever visible panel came before it.
                drawLines++;

                //Rinse2 の座標を更新
                insertPoint_X = this._ultraPanelRinsePort2.Location.X;

                //位置更新
                insertPoint = new Point(insertPoint_X, insertPoint_Y);
                // Placed at the running Y, so its slot depends on how many of the panels above are
                // visible.
                this._ultraPanelRinsePort2.Location = insertPoint;

                //基準位置計算
                insertPoint_Y += this._ultraPanelRinsePort2.Size.Height
                               + PANEL_LOC_OFFSET;
            }

            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.AutoSamplerOnRinse3Visible)
            {
                // Rinse port 3 is the last of the stacked line panels.
                drawLines++;

                //Rinse3 の座標を更新
                insertPoint_X = this._ultraPanelRinsePort3.Location.X;

                //位置更新
                insertPoint = new Point(insertPoint_X, insertPoint_Y);
                // After this, Y points just below the last visible rinse or measuring panel, which
                // is where the sampler buttons go.
                this._ultraPanelRinsePort3.Location = insertPoint;

                //基準位置計算
                insertPoint_Y += this._ultraPanelRinsePort3.Size.Height
                               + PANEL_LOC_OFFSET;
            }

#region "補正時だけに必要な処理だったので括った"
            // When false (from SetMethodData), the sampler buttons keep their old position and the
            // group keeps its old height, even if the visible line count has changed.
            if (isRecalcLayout)//補正フラグON時
            {
                //state = Emptyの場合は表示なし
                if (this._autoPurgeUIData.AutoSamplerButtonsGroupVisible)
                {
                    // The button row counts as one more line in the group height.
                    drawLines++;

                    //ボタン群の座標を更新
                    insertPoint_X = this._ultraPanelSamplerButtons.Location.X;                    

                    // The buttons are placed right under the last visible stacked panel and get no
                    // extra offset.
                    insertPoint = new Point(insertPoint_X, insertPoint_Y);
                    this._ultraPanelSamplerButtons.Location = insertPoint;
                }



                // The width comes from the designer; the height uses the same line formula as the
                // other groups.
                int groupWidth = this._ultraGroupBoxAutosampler.Size.Width;
                                           
                //drawLines * LINE_SIZE_HEIGHT + GROUPBOX_SIZE_OFFSET + ライン間隔
                int groupHeight = drawLines * LINE_SIZE_HEIGHT +
                                  GROUPBOX_SIZE_OFFSET + 
                                  (drawLines - 1) * LINE_SIZE_HEIGHT_OFFSET;
                
                //Autosampler からのラインを配置したのでGroupPanelの大きさも更新
                Size s = new Size(groupWidth, groupHeight);
                // UpdateUI reads this new height right after the call to place the next group, so
                // it must be set before the method returns.
                this._ultraGroupBoxAutosampler.Size = s;
            }
#endregion 
        }

        /// <summary>
        /// 初期コンディショニング用のパネルの表示処理
        /// </summary>
        private void UpdateDisplayInitConcGroup()
        {
            //表示するライン数
            int drawLines = 0;

            // 常時描画
            drawLines++;

            // The single line is counted unconditionally, so this box is always 1 * 23 + 32 + 0 =
            // 55 high when shown.
            int groupWidth = this._ultraGroupBoxInitConc.Size.Width;
                         
            //drawLines * LINE_SIZE_HEIGHT + GROUPBOX_SIZE_OFFSET + ライン間隔
            int groupHeight = drawLines * LINE_SIZE_HEIGHT +
                              GROUPBOX_SIZE_OFFSET + 
                              (drawLines - 1) * LINE_SIZE_HEIGHT_OFFSET;



            // Only the height is recomputed; the panel inside is not moved.
            Size s = new Size(groupWidth, groupHeight);
            this._ultraGroupBoxInitConc.Size = s;
        }

        /// <summary>
        /// ウォームアップ用パネルの表示処理
        /// </summary>
        private void UpdateDisplayWarmUpGroup()
        {
            //表示するライン数
            int drawLines = 0;

            // 常時描画
            drawLines++;

            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.WarmUpPump1Visible)
            {
                // Each visible warm-up pump line adds to the always-present wait-time line, so all
                // four pumps give 5 * 23 + 32 + 4 * 2 = 155.
                drawLines++;
            }

            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.WarmUpPump2Visible)
            {
                drawLines++;
            }

            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.WarmUpPump3Visible)
            {
                drawLines++;
            }

            //state = Emptyの場合は表示なし
            if (this._autoPurgeUIData.WarmUpPump4Visible)
            {
                drawLines++;
            }

            // The width is kept; the pump panels rely on their Visible bindings and are not
            // restacked.
            int groupWidth = this._ultraGroupBoxWarmUp.Size.Width;
            

            //drawLines * LINE_SIZE_HEIGHT + GROUPBOX_SIZE_OFFSET + ライン間隔
            int groupHeight = drawLines * LINE_SIZE_HEIGHT +
                              GROUPBOX_SIZE_OFFSET + 
                              (drawLines - 1) * LINE_SIZE_HEIGHT_OFFSET;

            // UpdateUI reads this height next to find the Y of the after-purge group.
            Size s = new Size(groupWidth, groupHeight);
            this._ultraGroupBoxWarmUp.Size = s;
        }

        /// <summary>
        /// パージ後の実行処理の有無を表示する為のパネル処理
        /// </summary>
        private void UpdateDisplayAfterPurgeGroup()
        {
            //pump on, oven off
            if (this._autoPurgeUIData.PumpOnAfterPurgeVisible && this._autoPurgeUIData.OvenOnAfterPurgeVisible == false)
            {
                //PumpOnの表示位置をOvenパネルの位置にする（Ovenパネルは不可視）
                this._ultraPanelTurnPumpOn.Location = this._ultraPanelTurnOvenOn.Location;

                // In the pump-only case the pump panel takes the oven panel's slot, so the one
                // visible line sits at the top of the shrunken box.
                int groupWidth = this._ultraGroupBoxExecuteAfter.Size.Width;
                // A single line and no gap give 23 + 32 = 55.
                int groupHeight = LINE_SIZE_HEIGHT + GROUPBOX_SIZE_OFFSET;
               
                Size s = new Size(groupWidth, groupHeight);
                this._ultraGroupBoxExecuteAfter.Size = s;                
            }
            //pump off, oven on
            else if (this._autoPurgeUIData.PumpOnAfterPurgeVisible == false && this._autoPurgeUIData.OvenOnAfterPurgeVisible)
            {
                //PumpOnパネルは不可視なので、単にGroupBoxの縦幅をOvenパネルライン + GroupSize にする
                int groupWidth = this._ultraGroupBoxExecuteAfter.Size.Width;
                // One line (23) plus the header allowance (32) gives 55. When both lines are
                // shown, or neither, the designer position and size are restored.
                int groupHeight = LINE_SIZE_HEIGHT + GROUPBOX_SIZE_OFFSET;
               
                // In the oven-only case the pump panel is hidden by its binding, so only the box
                // height changes.
                Size s = new Size(groupWidth, groupHeight);
                this._ultraGroupBoxExecuteAfter.Size = s;
            }
            else
            {
                // Undoes any earlier pump-only move and shrink by using the geometry captured in
                // the constructor.
                this._ultraPanelTurnPumpOn.Location = this._turnPumpOnDefaultLocation;
                this._ultraGroupBoxExecuteAfter.Size = this._executeAfterDefaultSize;
            }
        }
        #endregion

        #region ボタンイベント系  
        /// <summary>
        /// Run is forwarded only when a provider is set and that provider reports it is ready.
        /// </summary>
        private void _ultraButtonRun_Click(object sender, System.EventArgs e)
        {            
            if (this._provider != null)
            {
                if (_provider.IsReadyForAutoPurge())
                {
                    // The result arrives later through DoAutoPurgeResponse.
                    _provider.DoAutoPurge();
                }
            }
        }

        /// <summary>
        /// Each cancel button maps to one AutoPurgeLine value and is forwarded without any
        /// readiness check.
        /// </summary>
        private void _ultraButtonCancelAll_Click(object sender, System.EventArgs e)
        {           
            if (this._provider != null)
            {
                // ALL_LINE asks the provider to cancel every line at once.
                _provider.CancelAutoPurge(AutoPurgeLine.ALL_LINE);
            }
        }

        private void _ultraButtonCanselFirst_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                // LINE1 to LINE4 match the first to fourth pump line panels.
                _provider.CancelAutoPurge(AutoPurgeLine.LINE1);
            }
        }

        private void _ultraButtonCanselSecond_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                _provider.CancelAutoPurge(AutoPurgeLine.LINE2);
            }
        }

        private void _ultraButtonCanselThird_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                _provider.CancelAutoPurge(AutoPurgeLine.LINE3);
            }
        }

        private void _ultraButtonCanselFourth_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                _provider.CancelAutoPurge(AutoPurgeLine.LINE4);
            }
        }

        /// <summary>
        /// The off-state cancel and the on-state cancel both send SAMPLER, so the provider can't
        /// tell which button was pressed.
        /// </summary>
        private void _ultraButtonAutosamlerPurgeOffCancel_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                _provider.CancelAutoPurge(AutoPurgeLine.SAMPLER);
            }
        }

        private void _ultraButtonAutosamlerPurgeOnCancel_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                _provider.CancelAutoPurge(AutoPurgeLine.SAMPLER);
            }
        }

        private void _ultraButtonAutosamlerPurgeOnSkip_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                // Skip is also sent through CancelAutoPurge, as the AS_SKIP line value.
                _provider.CancelAutoPurge(AutoPurgeLine.AS_SKIP);
            }
        }

        private void _ultraButtonInitConcCancel_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                // Cancels only the initial-conditioning step.
                _provider.CancelAutoPurge(AutoPurgeLine.INITCONC);
            }
        }

        private void _ultraButtonWarmUpCancel_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                // Cancels only the warm-up step.
                _provider.CancelAutoPurge(AutoPurgeLine.WARMUP);
            }
        }

        /// <summary>
        /// The control doesn't close itself; it raises Close with the button as the sender, and
        /// nothing happens if no handler is attached.
        /// </summary>
        private void _ultraButtonClose_Click(object sender, System.EventArgs e)
        {
            if (Close != null)
            {
                Close(sender, e);
            }
        }

        /// <summary>
        /// The Help button and a help request on the control both go to ShowHelp, so they open the
        /// same topic.
        /// </summary>
        private void _ultraButtonHelp_Click(object sender, System.EventArgs e)
        {
            this.ShowHelp();
        }
        #endregion




        #region Helpイベント系
        /// <summary>
        /// ヘルプ要求時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void AutoPurgeUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp();
        }

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        private void ShowHelp()
        {
            // Opens help for this control under the RC_Instrument_Status help ID.
            UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.RC_Instrument_Status);
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raises the Close event when clicked.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton _ultraButtonClose;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxExecuteAfter;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTurnPumpOnLabel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelExecuteAfterOvenOnLabel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelInitConc;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInitConcProgress;
        private Infragistics.Win.Misc.UltraButton _ultraButtonInitConcCancel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInitConcTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInitConcTime;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxWarmUp;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelWarmUpPumpD;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWarmUPumpDFlowUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWarmUPumpDFlow;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPumpDFlowName;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelWarmUpPumpA;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWarmUPumpAFlowUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWarmUPumpAFlow;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPumpAFlowName;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelWarmUpPumpB;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWarmUPumpBFlowUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWarmUPumpBFlow;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPumpBFlowName;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelWarmUpPumpC;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWarmUPumpCFlowUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWarmUPumpCFlow;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPumpCFlowName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWarmUpProgress;
        private Infragistics.Win.Misc.UltraButton _ultraButtonWarmUpCancel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTimeVal;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTime;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxInitConc;
        /// <summary>
        /// Has no Visible binding, unlike the other group boxes, and UpdateUI places it in every
        /// layout pass.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxAutosampler;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRinsePort3;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort3Name;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort3Progress;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort3TimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort3Time;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort3;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRinsePort2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort2Name;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort2Progress;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort2TimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort2Time;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort2;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRinsePort1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort1Name;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort1Progress;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort1TimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort1Time;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort1;
        private Infragistics.Win.Misc.UltraButton _ultraButtonAutosamlerPurgeOnSkip;
        private Infragistics.Win.Misc.UltraButton _ultraButtonAutosamlerPurgeOnCancel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelMeasuringLine;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMeasuringLineName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMeasuringLineProgress;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMeasuringLineTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMeasuringLineTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMeasuringLine;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelFourthLine;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFourthLineName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFourthLineProgress;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCanselFourth;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFourthLineTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFourthLineTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFourthLine;
        /// <summary>
        /// Holds the four pump line panels; its height is recomputed from how many of them are
        /// visible.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxPump;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelThirdLine;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelThirdLineName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelThirdLineProgress;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCanselThird;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelThirdLineTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelThirdLineTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelThirdLine;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelFirstLine;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFirstLineName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFirstLineProgress;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCanselFirst;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFirstLineTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFirstLineTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelFirstLine;
        /// <summary>
        /// Not moved or resized by the layout code; it keeps its designer position.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel ultraPanel_Remain;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCancelAll;
        private Infragistics.Win.Misc.UltraButton _ultraButtonRun;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar _ultraProgressBarRemain;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRemainTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRemainTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRemain;
        /// <summary>
        /// InitializeComponent sets its DataSource to the AutoPurgeUIData type so the bindings can
        /// be described at design time, and the constructor then replaces it with the live instance
        /// the setters update.
        /// </summary>
        private System.Windows.Forms.BindingSource _autoPurgeUIDatabindingSource;
        private Infragistics.Win.Misc.UltraButton _ultraButtonHelp;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelAutosampler;
        private Infragistics.Win.Misc.UltraButton _ultraButtonAutosamlerPurgeOffCancel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAutosamplerProgress;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAutosamplerTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAutosamplerTime;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSecondLine;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSecondLineName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSecondLineProgress;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCanselSecond;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSecondLineTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSecondLineTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSecondLine;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelOperateButton;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelWarmUp;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTurnPumpOn;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelExecuteAfterOvenOn;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelTurnOvenOn;
        /// <summary>
        /// Moved at runtime into the oven panel's position in the pump-only case, and moved back to
        /// the position saved in the constructor otherwise.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelTurnPumpOn;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSamplerButtons;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoPurgeUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            this._ultraPanelInitConc = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelInitConcProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonInitConcCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelInitConcTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelInitConcTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelWarmUpPumpD = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelWarmUPumpDFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWarmUPumpDFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPumpDFlowName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelWarmUpPumpA = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelWarmUPumpAFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWarmUPumpAFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPumpAFlowName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelWarmUpPumpB = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelWarmUPumpBFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWarmUPumpBFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPumpBFlowName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelWarmUpPumpC = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelWarmUPumpCFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWarmUPumpCFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPumpCFlowName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelAutosampler = new Infragistics.Win.Misc.UltraPanel();
            this._ultraButtonAutosamlerPurgeOffCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelAutosamplerProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelAutosamplerTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelAutosamplerTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRinsePort3 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelRinsePort3Name = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort3Progress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort3TimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort3Time = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRinsePort2 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelRinsePort2Name = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort2Progress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort2TimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort2Time = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRinsePort1 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelRinsePort1Name = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort1Progress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort1TimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort1Time = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePort1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMeasuringLine = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelMeasuringLineName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMeasuringLineProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMeasuringLineTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMeasuringLineTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMeasuringLine = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelFourthLine = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelFourthLineName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFourthLineProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonCanselFourth = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelFourthLineTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFourthLineTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFourthLine = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelSecondLine = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelSecondLineName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSecondLineProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonCanselSecond = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelSecondLineTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSecondLineTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSecondLine = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelThirdLine = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelThirdLineName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelThirdLineProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonCanselThird = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelThirdLineTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelThirdLineTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelThirdLine = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelFirstLine = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelFirstLineName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFirstLineProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonCanselFirst = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelFirstLineTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFirstLineTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFirstLine = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel_Remain = new Infragistics.Win.Misc.UltraPanel();
            this._ultraProgressBarRemain = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this._ultraLabelRemainTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRemainTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRemain = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelOperateButton = new Infragistics.Win.Misc.UltraPanel();
            this._ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this._ultraPanelTurnPumpOn = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTurnPumpOnLabel = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTurnPumpOn = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelTurnOvenOn = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelExecuteAfterOvenOnLabel = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelExecuteAfterOvenOn = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelWarmUp = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelWarmUpProgress = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonWarmUpCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelWaitTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWaitTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelWaitTimeVal = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelSamplerButtons = new Infragistics.Win.Misc.UltraPanel();
            this._ultraButtonAutosamlerPurgeOnSkip = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonAutosamlerPurgeOnCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraGroupBoxExecuteAfter = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxWarmUp = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxInitConc = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxAutosampler = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxPump = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraButtonCancelAll = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonRun = new Infragistics.Win.Misc.UltraButton();
            this._autoPurgeUIDatabindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraPanelInitConc.ClientArea.SuspendLayout();
            this._ultraPanelInitConc.SuspendLayout();
            this._ultraPanelWarmUpPumpD.ClientArea.SuspendLayout();
            this._ultraPanelWarmUpPumpD.SuspendLayout();
            this._ultraPanelWarmUpPumpA.ClientArea.SuspendLayout();
            this._ultraPanelWarmUpPumpA.SuspendLayout();
            this._ultraPanelWarmUpPumpB.ClientArea.SuspendLayout();
            this._ultraPanelWarmUpPumpB.SuspendLayout();
            this._ultraPanelWarmUpPumpC.ClientArea.SuspendLayout();
            this._ultraPanelWarmUpPumpC.SuspendLayout();
            this._ultraPanelAutosampler.ClientArea.SuspendLayout();
            this._ultraPanelAutosampler.SuspendLayout();
            this._ultraPanelRinsePort3.ClientArea.SuspendLayout();
            this._ultraPanelRinsePort3.SuspendLayout();
            this._ultraPanelRinsePort2.ClientArea.SuspendLayout();
            this._ultraPanelRinsePort2.SuspendLayout();
            this._ultraPanelRinsePort1.ClientArea.SuspendLayout();
            this._ultraPanelRinsePort1.SuspendLayout();
            this._ultraPanelMeasuringLine.ClientArea.SuspendLayout();
            this._ultraPanelMeasuringLine.SuspendLayout();
            this._ultraPanelFourthLine.ClientArea.SuspendLayout();
            this._ultraPanelFourthLine.SuspendLayout();
            this._ultraPanelSecondLine.ClientArea.SuspendLayout();
            this._ultraPanelSecondLine.SuspendLayout();
            this._ultraPanelThirdLine.ClientArea.SuspendLayout();
            this._ultraPanelThirdLine.SuspendLayout();
            this._ultraPanelFirstLine.ClientArea.SuspendLayout();
            this._ultraPanelFirstLine.SuspendLayout();
            this.ultraPanel_Remain.ClientArea.SuspendLayout();
            this.ultraPanel_Remain.SuspendLayout();
            this._ultraPanelOperateButton.ClientArea.SuspendLayout();
            this._ultraPanelOperateButton.SuspendLayout();
            this._ultraPanelTurnPumpOn.ClientArea.SuspendLayout();
            this._ultraPanelTurnPumpOn.SuspendLayout();
            this._ultraPanelTurnOvenOn.ClientArea.SuspendLayout();
            this._ultraPanelTurnOvenOn.SuspendLayout();
            this._ultraPanelWarmUp.ClientArea.SuspendLayout();
            this._ultraPanelWarmUp.SuspendLayout();
            this._ultraPanelSamplerButtons.ClientArea.SuspendLayout();
            this._ultraPanelSamplerButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxExecuteAfter)).BeginInit();
            this._ultraGroupBoxExecuteAfter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxWarmUp)).BeginInit();
            this._ultraGroupBoxWarmUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxInitConc)).BeginInit();
            this._ultraGroupBoxInitConc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAutosampler)).BeginInit();
            this._ultraGroupBoxAutosampler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxPump)).BeginInit();
            this._ultraGroupBoxPump.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._autoPurgeUIDatabindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelInitConc
            // 
            this._ultraPanelInitConc.ClientArea.Controls.Add(this._ultraLabelInitConcProgress);
            this._ultraPanelInitConc.ClientArea.Controls.Add(this._ultraButtonInitConcCancel);
            this._ultraPanelInitConc.ClientArea.Controls.Add(this._ultraLabelInitConcTimeUnit);
            this._ultraPanelInitConc.ClientArea.Controls.Add(this._ultraLabelInitConcTime);
            this._ultraPanelInitConc.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "InitConcGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelInitConc, "_ultraPanelInitConc");
            this._ultraPanelInitConc.Name = "_ultraPanelInitConc";
            this._ultraPanelInitConc.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelInitConcProgress
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelInitConcProgress.Appearance = appearance1;
            this._ultraLabelInitConcProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "InitConcProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelInitConcProgress, "_ultraLabelInitConcProgress");
            this._ultraLabelInitConcProgress.Name = "_ultraLabelInitConcProgress";
            // 
            // _ultraButtonInitConcCancel
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance2.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonInitConcCancel.Appearance = appearance2;
            this._ultraButtonInitConcCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonInitConcCancel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "InitConcCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance3.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonInitConcCancel.HotTrackAppearance = appearance3;
            resources.ApplyResources(this._ultraButtonInitConcCancel, "_ultraButtonInitConcCancel");
            this._ultraButtonInitConcCancel.Name = "_ultraButtonInitConcCancel";
            appearance4.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance4.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonInitConcCancel.PressedAppearance = appearance4;
            this._ultraButtonInitConcCancel.ShowFocusRect = false;
            this._ultraButtonInitConcCancel.ShowOutline = false;
            this._ultraButtonInitConcCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonInitConcCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonInitConcCancel.Click += new System.EventHandler(this._ultraButtonInitConcCancel_Click);
            // 
            // _ultraLabelInitConcTimeUnit
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelInitConcTimeUnit.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelInitConcTimeUnit, "_ultraLabelInitConcTimeUnit");
            this._ultraLabelInitConcTimeUnit.Name = "_ultraLabelInitConcTimeUnit";
            // 
            // _ultraLabelInitConcTime
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelInitConcTime.Appearance = appearance6;
            this._ultraLabelInitConcTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "InitConcTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelInitConcTime, "_ultraLabelInitConcTime");
            this._ultraLabelInitConcTime.Name = "_ultraLabelInitConcTime";
            // 
            // _ultraPanelWarmUpPumpD
            // 
            this._ultraPanelWarmUpPumpD.ClientArea.Controls.Add(this._ultraLabelWarmUPumpDFlowUnit);
            this._ultraPanelWarmUpPumpD.ClientArea.Controls.Add(this._ultraLabelWarmUPumpDFlow);
            this._ultraPanelWarmUpPumpD.ClientArea.Controls.Add(this._ultraLabelPumpDFlowName);
            this._ultraPanelWarmUpPumpD.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "WarmUpPump4Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelWarmUpPumpD, "_ultraPanelWarmUpPumpD");
            this._ultraPanelWarmUpPumpD.Name = "_ultraPanelWarmUpPumpD";
            this._ultraPanelWarmUpPumpD.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelWarmUPumpDFlowUnit
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelWarmUPumpDFlowUnit.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelWarmUPumpDFlowUnit, "_ultraLabelWarmUPumpDFlowUnit");
            this._ultraLabelWarmUPumpDFlowUnit.Name = "_ultraLabelWarmUPumpDFlowUnit";
            // 
            // _ultraLabelWarmUPumpDFlow
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelWarmUPumpDFlow.Appearance = appearance8;
            this._ultraLabelWarmUPumpDFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump4Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWarmUPumpDFlow, "_ultraLabelWarmUPumpDFlow");
            this._ultraLabelWarmUPumpDFlow.Name = "_ultraLabelWarmUPumpDFlow";
            // 
            // _ultraLabelPumpDFlowName
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelPumpDFlowName.Appearance = appearance9;
            this._ultraLabelPumpDFlowName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump4Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPumpDFlowName, "_ultraLabelPumpDFlowName");
            this._ultraLabelPumpDFlowName.Name = "_ultraLabelPumpDFlowName";
            // 
            // _ultraPanelWarmUpPumpA
            // 
            this._ultraPanelWarmUpPumpA.ClientArea.Controls.Add(this._ultraLabelWarmUPumpAFlowUnit);
            this._ultraPanelWarmUpPumpA.ClientArea.Controls.Add(this._ultraLabelWarmUPumpAFlow);
            this._ultraPanelWarmUpPumpA.ClientArea.Controls.Add(this._ultraLabelPumpAFlowName);
            this._ultraPanelWarmUpPumpA.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "WarmUpPump1Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelWarmUpPumpA, "_ultraPanelWarmUpPumpA");
            this._ultraPanelWarmUpPumpA.Name = "_ultraPanelWarmUpPumpA";
            this._ultraPanelWarmUpPumpA.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelWarmUPumpAFlowUnit
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraLabelWarmUPumpAFlowUnit.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelWarmUPumpAFlowUnit, "_ultraLabelWarmUPumpAFlowUnit");
            this._ultraLabelWarmUPumpAFlowUnit.Name = "_ultraLabelWarmUPumpAFlowUnit";
            // 
            // _ultraLabelWarmUPumpAFlow
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraLabelWarmUPumpAFlow.Appearance = appearance11;
            this._ultraLabelWarmUPumpAFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump1Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWarmUPumpAFlow, "_ultraLabelWarmUPumpAFlow");
            this._ultraLabelWarmUPumpAFlow.Name = "_ultraLabelWarmUPumpAFlow";
            // 
            // _ultraLabelPumpAFlowName
            // 
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraLabelPumpAFlowName.Appearance = appearance12;
            this._ultraLabelPumpAFlowName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump1Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPumpAFlowName, "_ultraLabelPumpAFlowName");
            this._ultraLabelPumpAFlowName.Name = "_ultraLabelPumpAFlowName";
            // 
            // _ultraPanelWarmUpPumpB
            // 
            this._ultraPanelWarmUpPumpB.ClientArea.Controls.Add(this._ultraLabelWarmUPumpBFlowUnit);
            this._ultraPanelWarmUpPumpB.ClientArea.Controls.Add(this._ultraLabelWarmUPumpBFlow);
            this._ultraPanelWarmUpPumpB.ClientArea.Controls.Add(this._ultraLabelPumpBFlowName);
            this._ultraPanelWarmUpPumpB.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "WarmUpPump2Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelWarmUpPumpB, "_ultraPanelWarmUpPumpB");
            this._ultraPanelWarmUpPumpB.Name = "_ultraPanelWarmUpPumpB";
            this._ultraPanelWarmUpPumpB.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelWarmUPumpBFlowUnit
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this._ultraLabelWarmUPumpBFlowUnit.Appearance = appearance13;
            resources.ApplyResources(this._ultraLabelWarmUPumpBFlowUnit, "_ultraLabelWarmUPumpBFlowUnit");
            this._ultraLabelWarmUPumpBFlowUnit.Name = "_ultraLabelWarmUPumpBFlowUnit";
            // 
            // _ultraLabelWarmUPumpBFlow
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this._ultraLabelWarmUPumpBFlow.Appearance = appearance14;
            this._ultraLabelWarmUPumpBFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump2Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWarmUPumpBFlow, "_ultraLabelWarmUPumpBFlow");
            this._ultraLabelWarmUPumpBFlow.Name = "_ultraLabelWarmUPumpBFlow";
            // 
            // _ultraLabelPumpBFlowName
            // 
            resources.ApplyResources(appearance15, "appearance15");
            this._ultraLabelPumpBFlowName.Appearance = appearance15;
            this._ultraLabelPumpBFlowName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump2Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPumpBFlowName, "_ultraLabelPumpBFlowName");
            this._ultraLabelPumpBFlowName.Name = "_ultraLabelPumpBFlowName";
            // 
            // _ultraPanelWarmUpPumpC
            // 
            this._ultraPanelWarmUpPumpC.ClientArea.Controls.Add(this._ultraLabelWarmUPumpCFlowUnit);
            this._ultraPanelWarmUpPumpC.ClientArea.Controls.Add(this._ultraLabelWarmUPumpCFlow);
            this._ultraPanelWarmUpPumpC.ClientArea.Controls.Add(this._ultraLabelPumpCFlowName);
            this._ultraPanelWarmUpPumpC.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "WarmUpPump3Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelWarmUpPumpC, "_ultraPanelWarmUpPumpC");
            this._ultraPanelWarmUpPumpC.Name = "_ultraPanelWarmUpPumpC";
            this._ultraPanelWarmUpPumpC.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelWarmUPumpCFlowUnit
            // 
            resources.ApplyResources(appearance16, "appearance16");
            this._ultraLabelWarmUPumpCFlowUnit.Appearance = appearance16;
            resources.ApplyResources(this._ultraLabelWarmUPumpCFlowUnit, "_ultraLabelWarmUPumpCFlowUnit");
            this._ultraLabelWarmUPumpCFlowUnit.Name = "_ultraLabelWarmUPumpCFlowUnit";
            // 
            // _ultraLabelWarmUPumpCFlow
            // 
            resources.ApplyResources(appearance17, "appearance17");
            this._ultraLabelWarmUPumpCFlow.Appearance = appearance17;
            this._ultraLabelWarmUPumpCFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump3Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWarmUPumpCFlow, "_ultraLabelWarmUPumpCFlow");
            this._ultraLabelWarmUPumpCFlow.Name = "_ultraLabelWarmUPumpCFlow";
            // 
            // _ultraLabelPumpCFlowName
            // 
            resources.ApplyResources(appearance18, "appearance18");
            this._ultraLabelPumpCFlowName.Appearance = appearance18;
            this._ultraLabelPumpCFlowName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpPump3Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPumpCFlowName, "_ultraLabelPumpCFlowName");
            this._ultraLabelPumpCFlowName.Name = "_ultraLabelPumpCFlowName";
            // 
            // _ultraPanelAutosampler
            // 
            this._ultraPanelAutosampler.ClientArea.Controls.Add(this._ultraButtonAutosamlerPurgeOffCancel);
            this._ultraPanelAutosampler.ClientArea.Controls.Add(this._ultraLabelAutosamplerProgress);
            this._ultraPanelAutosampler.ClientArea.Controls.Add(this._ultraLabelAutosamplerTimeUnit);
            this._ultraPanelAutosampler.ClientArea.Controls.Add(this._ultraLabelAutosamplerTime);
            this._ultraPanelAutosampler.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelAutosampler.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerOffVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelAutosampler, "_ultraPanelAutosampler");
            this._ultraPanelAutosampler.Name = "_ultraPanelAutosampler";
            this._ultraPanelAutosampler.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraButtonAutosamlerPurgeOffCancel
            // 
            appearance19.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance19.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonAutosamlerPurgeOffCancel.Appearance = appearance19;
            this._ultraButtonAutosamlerPurgeOffCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonAutosamlerPurgeOffCancel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerOffCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance20.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance20.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonAutosamlerPurgeOffCancel.HotTrackAppearance = appearance20;
            resources.ApplyResources(this._ultraButtonAutosamlerPurgeOffCancel, "_ultraButtonAutosamlerPurgeOffCancel");
            this._ultraButtonAutosamlerPurgeOffCancel.Name = "_ultraButtonAutosamlerPurgeOffCancel";
            appearance21.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance21.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonAutosamlerPurgeOffCancel.PressedAppearance = appearance21;
            this._ultraButtonAutosamlerPurgeOffCancel.ShowFocusRect = false;
            this._ultraButtonAutosamlerPurgeOffCancel.ShowOutline = false;
            this._ultraButtonAutosamlerPurgeOffCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonAutosamlerPurgeOffCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonAutosamlerPurgeOffCancel.Click += new System.EventHandler(this._ultraButtonAutosamlerPurgeOffCancel_Click);
            // 
            // _ultraLabelAutosamplerProgress
            // 
            resources.ApplyResources(appearance22, "appearance22");
            this._ultraLabelAutosamplerProgress.Appearance = appearance22;
            this._ultraLabelAutosamplerProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOffProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelAutosamplerProgress, "_ultraLabelAutosamplerProgress");
            this._ultraLabelAutosamplerProgress.Name = "_ultraLabelAutosamplerProgress";
            // 
            // _ultraLabelAutosamplerTimeUnit
            // 
            resources.ApplyResources(appearance23, "appearance23");
            this._ultraLabelAutosamplerTimeUnit.Appearance = appearance23;
            resources.ApplyResources(this._ultraLabelAutosamplerTimeUnit, "_ultraLabelAutosamplerTimeUnit");
            this._ultraLabelAutosamplerTimeUnit.Name = "_ultraLabelAutosamplerTimeUnit";
            // 
            // _ultraLabelAutosamplerTime
            // 
            resources.ApplyResources(appearance24, "appearance24");
            this._ultraLabelAutosamplerTime.Appearance = appearance24;
            this._ultraLabelAutosamplerTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOffPurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelAutosamplerTime, "_ultraLabelAutosamplerTime");
            this._ultraLabelAutosamplerTime.Name = "_ultraLabelAutosamplerTime";
            // 
            // _ultraPanelRinsePort3
            // 
            this._ultraPanelRinsePort3.ClientArea.Controls.Add(this._ultraLabelRinsePort3Name);
            this._ultraPanelRinsePort3.ClientArea.Controls.Add(this._ultraLabelRinsePort3Progress);
            this._ultraPanelRinsePort3.ClientArea.Controls.Add(this._ultraLabelRinsePort3TimeUnit);
            this._ultraPanelRinsePort3.ClientArea.Controls.Add(this._ultraLabelRinsePort3Time);
            this._ultraPanelRinsePort3.ClientArea.Controls.Add(this._ultraLabelRinsePort3);
            this._ultraPanelRinsePort3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelRinsePort3.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse3Visible", true));
            resources.ApplyResources(this._ultraPanelRinsePort3, "_ultraPanelRinsePort3");
            this._ultraPanelRinsePort3.Name = "_ultraPanelRinsePort3";
            this._ultraPanelRinsePort3.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelRinsePort3Name
            // 
            resources.ApplyResources(appearance25, "appearance25");
            this._ultraLabelRinsePort3Name.Appearance = appearance25;
            this._ultraLabelRinsePort3Name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse3Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort3Name, "_ultraLabelRinsePort3Name");
            this._ultraLabelRinsePort3Name.Name = "_ultraLabelRinsePort3Name";
            // 
            // _ultraLabelRinsePort3Progress
            // 
            resources.ApplyResources(appearance26, "appearance26");
            this._ultraLabelRinsePort3Progress.Appearance = appearance26;
            this._ultraLabelRinsePort3Progress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse3Progress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort3Progress, "_ultraLabelRinsePort3Progress");
            this._ultraLabelRinsePort3Progress.Name = "_ultraLabelRinsePort3Progress";
            // 
            // _ultraLabelRinsePort3TimeUnit
            // 
            resources.ApplyResources(appearance27, "appearance27");
            this._ultraLabelRinsePort3TimeUnit.Appearance = appearance27;
            resources.ApplyResources(this._ultraLabelRinsePort3TimeUnit, "_ultraLabelRinsePort3TimeUnit");
            this._ultraLabelRinsePort3TimeUnit.Name = "_ultraLabelRinsePort3TimeUnit";
            // 
            // _ultraLabelRinsePort3Time
            // 
            resources.ApplyResources(appearance28, "appearance28");
            this._ultraLabelRinsePort3Time.Appearance = appearance28;
            this._ultraLabelRinsePort3Time.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse3PurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort3Time, "_ultraLabelRinsePort3Time");
            this._ultraLabelRinsePort3Time.Name = "_ultraLabelRinsePort3Time";
            // 
            // _ultraLabelRinsePort3
            // 
            resources.ApplyResources(appearance29, "appearance29");
            this._ultraLabelRinsePort3.Appearance = appearance29;
            resources.ApplyResources(this._ultraLabelRinsePort3, "_ultraLabelRinsePort3");
            this._ultraLabelRinsePort3.Name = "_ultraLabelRinsePort3";
            // 
            // _ultraPanelRinsePort2
            // 
            this._ultraPanelRinsePort2.ClientArea.Controls.Add(this._ultraLabelRinsePort2Name);
            this._ultraPanelRinsePort2.ClientArea.Controls.Add(this._ultraLabelRinsePort2Progress);
            this._ultraPanelRinsePort2.ClientArea.Controls.Add(this._ultraLabelRinsePort2TimeUnit);
            this._ultraPanelRinsePort2.ClientArea.Controls.Add(this._ultraLabelRinsePort2Time);
            this._ultraPanelRinsePort2.ClientArea.Controls.Add(this._ultraLabelRinsePort2);
            this._ultraPanelRinsePort2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelRinsePort2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse2Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelRinsePort2, "_ultraPanelRinsePort2");
            this._ultraPanelRinsePort2.Name = "_ultraPanelRinsePort2";
            this._ultraPanelRinsePort2.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelRinsePort2Name
            // 
            resources.ApplyResources(appearance30, "appearance30");
            this._ultraLabelRinsePort2Name.Appearance = appearance30;
            this._ultraLabelRinsePort2Name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse2Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort2Name, "_ultraLabelRinsePort2Name");
            this._ultraLabelRinsePort2Name.Name = "_ultraLabelRinsePort2Name";
            // 
            // _ultraLabelRinsePort2Progress
            // 
            resources.ApplyResources(appearance31, "appearance31");
            this._ultraLabelRinsePort2Progress.Appearance = appearance31;
            this._ultraLabelRinsePort2Progress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse2Progress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort2Progress, "_ultraLabelRinsePort2Progress");
            this._ultraLabelRinsePort2Progress.Name = "_ultraLabelRinsePort2Progress";
            // 
            // _ultraLabelRinsePort2TimeUnit
            // 
            resources.ApplyResources(appearance32, "appearance32");
            this._ultraLabelRinsePort2TimeUnit.Appearance = appearance32;
            resources.ApplyResources(this._ultraLabelRinsePort2TimeUnit, "_ultraLabelRinsePort2TimeUnit");
            this._ultraLabelRinsePort2TimeUnit.Name = "_ultraLabelRinsePort2TimeUnit";
            // 
            // _ultraLabelRinsePort2Time
            // 
            resources.ApplyResources(appearance33, "appearance33");
            this._ultraLabelRinsePort2Time.Appearance = appearance33;
            this._ultraLabelRinsePort2Time.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse2PurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort2Time, "_ultraLabelRinsePort2Time");
            this._ultraLabelRinsePort2Time.Name = "_ultraLabelRinsePort2Time";
            // 
            // _ultraLabelRinsePort2
            // 
            resources.ApplyResources(appearance34, "appearance34");
            this._ultraLabelRinsePort2.Appearance = appearance34;
            resources.ApplyResources(this._ultraLabelRinsePort2, "_ultraLabelRinsePort2");
            this._ultraLabelRinsePort2.Name = "_ultraLabelRinsePort2";
            // 
            // _ultraPanelRinsePort1
            // 
            this._ultraPanelRinsePort1.ClientArea.Controls.Add(this._ultraLabelRinsePort1Name);
            this._ultraPanelRinsePort1.ClientArea.Controls.Add(this._ultraLabelRinsePort1Progress);
            this._ultraPanelRinsePort1.ClientArea.Controls.Add(this._ultraLabelRinsePort1TimeUnit);
            this._ultraPanelRinsePort1.ClientArea.Controls.Add(this._ultraLabelRinsePort1Time);
            this._ultraPanelRinsePort1.ClientArea.Controls.Add(this._ultraLabelRinsePort1);
            this._ultraPanelRinsePort1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelRinsePort1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse1Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelRinsePort1, "_ultraPanelRinsePort1");
            this._ultraPanelRinsePort1.Name = "_ultraPanelRinsePort1";
            this._ultraPanelRinsePort1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelRinsePort1Name
            // 
            resources.ApplyResources(appearance35, "appearance35");
            this._ultraLabelRinsePort1Name.Appearance = appearance35;
            this._ultraLabelRinsePort1Name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse1Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort1Name, "_ultraLabelRinsePort1Name");
            this._ultraLabelRinsePort1Name.Name = "_ultraLabelRinsePort1Name";
            // 
            // _ultraLabelRinsePort1Progress
            // 
            resources.ApplyResources(appearance36, "appearance36");
            this._ultraLabelRinsePort1Progress.Appearance = appearance36;
            this._ultraLabelRinsePort1Progress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse1Progress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort1Progress, "_ultraLabelRinsePort1Progress");
            this._ultraLabelRinsePort1Progress.Name = "_ultraLabelRinsePort1Progress";
            // 
            // _ultraLabelRinsePort1TimeUnit
            // 
            resources.ApplyResources(appearance37, "appearance37");
            this._ultraLabelRinsePort1TimeUnit.Appearance = appearance37;
            resources.ApplyResources(this._ultraLabelRinsePort1TimeUnit, "_ultraLabelRinsePort1TimeUnit");
            this._ultraLabelRinsePort1TimeUnit.Name = "_ultraLabelRinsePort1TimeUnit";
            // 
            // _ultraLabelRinsePort1Time
            // 
            resources.ApplyResources(appearance38, "appearance38");
            this._ultraLabelRinsePort1Time.Appearance = appearance38;
            this._ultraLabelRinsePort1Time.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse1PurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRinsePort1Time, "_ultraLabelRinsePort1Time");
            this._ultraLabelRinsePort1Time.Name = "_ultraLabelRinsePort1Time";
            // 
            // _ultraLabelRinsePort1
            // 
            resources.ApplyResources(appearance39, "appearance39");
            this._ultraLabelRinsePort1.Appearance = appearance39;
            this._ultraLabelRinsePort1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnRinse1LabelName", true));
            resources.ApplyResources(this._ultraLabelRinsePort1, "_ultraLabelRinsePort1");
            this._ultraLabelRinsePort1.Name = "_ultraLabelRinsePort1";
            // 
            // _ultraPanelMeasuringLine
            // 
            this._ultraPanelMeasuringLine.ClientArea.Controls.Add(this._ultraLabelMeasuringLineName);
            this._ultraPanelMeasuringLine.ClientArea.Controls.Add(this._ultraLabelMeasuringLineProgress);
            this._ultraPanelMeasuringLine.ClientArea.Controls.Add(this._ultraLabelMeasuringLineTimeUnit);
            this._ultraPanelMeasuringLine.ClientArea.Controls.Add(this._ultraLabelMeasuringLineTime);
            this._ultraPanelMeasuringLine.ClientArea.Controls.Add(this._ultraLabelMeasuringLine);
            this._ultraPanelMeasuringLine.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelMeasuringLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerOnMeasuringVisible", true));
            resources.ApplyResources(this._ultraPanelMeasuringLine, "_ultraPanelMeasuringLine");
            this._ultraPanelMeasuringLine.Name = "_ultraPanelMeasuringLine";
            this._ultraPanelMeasuringLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelMeasuringLineName
            // 
            resources.ApplyResources(appearance40, "appearance40");
            this._ultraLabelMeasuringLineName.Appearance = appearance40;
            this._ultraLabelMeasuringLineName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnMeasuringLineName", true));
            resources.ApplyResources(this._ultraLabelMeasuringLineName, "_ultraLabelMeasuringLineName");
            this._ultraLabelMeasuringLineName.Name = "_ultraLabelMeasuringLineName";
            // 
            // _ultraLabelMeasuringLineProgress
            // 
            resources.ApplyResources(appearance41, "appearance41");
            this._ultraLabelMeasuringLineProgress.Appearance = appearance41;
            this._ultraLabelMeasuringLineProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnMeasuringProgress", true));
            resources.ApplyResources(this._ultraLabelMeasuringLineProgress, "_ultraLabelMeasuringLineProgress");
            this._ultraLabelMeasuringLineProgress.Name = "_ultraLabelMeasuringLineProgress";
            // 
            // _ultraLabelMeasuringLineTimeUnit
            // 
            resources.ApplyResources(appearance42, "appearance42");
            this._ultraLabelMeasuringLineTimeUnit.Appearance = appearance42;
            resources.ApplyResources(this._ultraLabelMeasuringLineTimeUnit, "_ultraLabelMeasuringLineTimeUnit");
            this._ultraLabelMeasuringLineTimeUnit.Name = "_ultraLabelMeasuringLineTimeUnit";
            // 
            // _ultraLabelMeasuringLineTime
            // 
            resources.ApplyResources(appearance43, "appearance43");
            this._ultraLabelMeasuringLineTime.Appearance = appearance43;
            this._ultraLabelMeasuringLineTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "AutoSamplerOnMeasuringPurgeTime", true));
            resources.ApplyResources(this._ultraLabelMeasuringLineTime, "_ultraLabelMeasuringLineTime");
            this._ultraLabelMeasuringLineTime.Name = "_ultraLabelMeasuringLineTime";
            // 
            // _ultraLabelMeasuringLine
            // 
            resources.ApplyResources(appearance44, "appearance44");
            this._ultraLabelMeasuringLine.Appearance = appearance44;
            resources.ApplyResources(this._ultraLabelMeasuringLine, "_ultraLabelMeasuringLine");
            this._ultraLabelMeasuringLine.Name = "_ultraLabelMeasuringLine";
            // 
            // _ultraPanelFourthLine
            // 
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraLabelFourthLineName);
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraLabelFourthLineProgress);
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraButtonCanselFourth);
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraLabelFourthLineTimeUnit);
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraLabelFourthLineTime);
            this._ultraPanelFourthLine.ClientArea.Controls.Add(this._ultraLabelFourthLine);
            this._ultraPanelFourthLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpFourthLineVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelFourthLine, "_ultraPanelFourthLine");
            this._ultraPanelFourthLine.Name = "_ultraPanelFourthLine";
            this._ultraPanelFourthLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelFourthLineName
            // 
            resources.ApplyResources(appearance45, "appearance45");
            this._ultraLabelFourthLineName.Appearance = appearance45;
            this._ultraLabelFourthLineName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFourthPurgeName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFourthLineName, "_ultraLabelFourthLineName");
            this._ultraLabelFourthLineName.Name = "_ultraLabelFourthLineName";
            // 
            // _ultraLabelFourthLineProgress
            // 
            resources.ApplyResources(appearance46, "appearance46");
            this._ultraLabelFourthLineProgress.Appearance = appearance46;
            this._ultraLabelFourthLineProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFourthPurgeProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFourthLineProgress, "_ultraLabelFourthLineProgress");
            this._ultraLabelFourthLineProgress.Name = "_ultraLabelFourthLineProgress";
            // 
            // _ultraButtonCanselFourth
            // 
            appearance47.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance47.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselFourth.Appearance = appearance47;
            this._ultraButtonCanselFourth.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonCanselFourth.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "PumpFourthCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance48.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance48.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselFourth.HotTrackAppearance = appearance48;
            resources.ApplyResources(this._ultraButtonCanselFourth, "_ultraButtonCanselFourth");
            this._ultraButtonCanselFourth.Name = "_ultraButtonCanselFourth";
            appearance49.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance49.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselFourth.PressedAppearance = appearance49;
            this._ultraButtonCanselFourth.ShowFocusRect = false;
            this._ultraButtonCanselFourth.ShowOutline = false;
            this._ultraButtonCanselFourth.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCanselFourth.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCanselFourth.Click += new System.EventHandler(this._ultraButtonCanselFourth_Click);
            // 
            // _ultraLabelFourthLineTimeUnit
            // 
            resources.ApplyResources(appearance50, "appearance50");
            this._ultraLabelFourthLineTimeUnit.Appearance = appearance50;
            resources.ApplyResources(this._ultraLabelFourthLineTimeUnit, "_ultraLabelFourthLineTimeUnit");
            this._ultraLabelFourthLineTimeUnit.Name = "_ultraLabelFourthLineTimeUnit";
            // 
            // _ultraLabelFourthLineTime
            // 
            resources.ApplyResources(appearance51, "appearance51");
            this._ultraLabelFourthLineTime.Appearance = appearance51;
            this._ultraLabelFourthLineTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFourthPurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFourthLineTime, "_ultraLabelFourthLineTime");
            this._ultraLabelFourthLineTime.Name = "_ultraLabelFourthLineTime";
            // 
            // _ultraLabelFourthLine
            // 
            resources.ApplyResources(appearance52, "appearance52");
            this._ultraLabelFourthLine.Appearance = appearance52;
            resources.ApplyResources(this._ultraLabelFourthLine, "_ultraLabelFourthLine");
            this._ultraLabelFourthLine.Name = "_ultraLabelFourthLine";
            // 
            // _ultraPanelSecondLine
            // 
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraLabelSecondLineName);
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraLabelSecondLineProgress);
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraButtonCanselSecond);
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraLabelSecondLineTimeUnit);
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraLabelSecondLineTime);
            this._ultraPanelSecondLine.ClientArea.Controls.Add(this._ultraLabelSecondLine);
            this._ultraPanelSecondLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpSecondLineVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelSecondLine, "_ultraPanelSecondLine");
            this._ultraPanelSecondLine.Name = "_ultraPanelSecondLine";
            this._ultraPanelSecondLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelSecondLineName
            // 
            resources.ApplyResources(appearance53, "appearance53");
            this._ultraLabelSecondLineName.Appearance = appearance53;
            this._ultraLabelSecondLineName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpSecondPurgeName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelSecondLineName, "_ultraLabelSecondLineName");
            this._ultraLabelSecondLineName.Name = "_ultraLabelSecondLineName";
            // 
            // _ultraLabelSecondLineProgress
            // 
            resources.ApplyResources(appearance54, "appearance54");
            this._ultraLabelSecondLineProgress.Appearance = appearance54;
            this._ultraLabelSecondLineProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpSecondPurgeProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelSecondLineProgress, "_ultraLabelSecondLineProgress");
            this._ultraLabelSecondLineProgress.Name = "_ultraLabelSecondLineProgress";
            // 
            // _ultraButtonCanselSecond
            // 
            appearance55.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance55.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselSecond.Appearance = appearance55;
            this._ultraButtonCanselSecond.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonCanselSecond.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "PumpSecondCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance56.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance56.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselSecond.HotTrackAppearance = appearance56;
            resources.ApplyResources(this._ultraButtonCanselSecond, "_ultraButtonCanselSecond");
            this._ultraButtonCanselSecond.Name = "_ultraButtonCanselSecond";
            appearance57.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance57.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselSecond.PressedAppearance = appearance57;
            this._ultraButtonCanselSecond.ShowFocusRect = false;
            this._ultraButtonCanselSecond.ShowOutline = false;
            this._ultraButtonCanselSecond.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCanselSecond.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCanselSecond.Click += new System.EventHandler(this._ultraButtonCanselSecond_Click);
            // 
            // _ultraLabelSecondLineTimeUnit
            // 
            resources.ApplyResources(appearance58, "appearance58");
            this._ultraLabelSecondLineTimeUnit.Appearance = appearance58;
            resources.ApplyResources(this._ultraLabelSecondLineTimeUnit, "_ultraLabelSecondLineTimeUnit");
            this._ultraLabelSecondLineTimeUnit.Name = "_ultraLabelSecondLineTimeUnit";
            // 
            // _ultraLabelSecondLineTime
            // 
            resources.ApplyResources(appearance59, "appearance59");
            this._ultraLabelSecondLineTime.Appearance = appearance59;
            this._ultraLabelSecondLineTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpSecondPurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelSecondLineTime, "_ultraLabelSecondLineTime");
            this._ultraLabelSecondLineTime.Name = "_ultraLabelSecondLineTime";
            // 
            // _ultraLabelSecondLine
            // 
            resources.ApplyResources(appearance60, "appearance60");
            this._ultraLabelSecondLine.Appearance = appearance60;
            resources.ApplyResources(this._ultraLabelSecondLine, "_ultraLabelSecondLine");
            this._ultraLabelSecondLine.Name = "_ultraLabelSecondLine";
            // 
            // _ultraPanelThirdLine
            // 
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraLabelThirdLineName);
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraLabelThirdLineProgress);
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraButtonCanselThird);
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraLabelThirdLineTimeUnit);
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraLabelThirdLineTime);
            this._ultraPanelThirdLine.ClientArea.Controls.Add(this._ultraLabelThirdLine);
            this._ultraPanelThirdLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpThirdLineVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelThirdLine, "_ultraPanelThirdLine");
            this._ultraPanelThirdLine.Name = "_ultraPanelThirdLine";
            this._ultraPanelThirdLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelThirdLineName
            // 
            resources.ApplyResources(appearance61, "appearance61");
            this._ultraLabelThirdLineName.Appearance = appearance61;
            this._ultraLabelThirdLineName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpThirdPurgeName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelThirdLineName, "_ultraLabelThirdLineName");
            this._ultraLabelThirdLineName.Name = "_ultraLabelThirdLineName";
            // 
            // _ultraLabelThirdLineProgress
            // 
            resources.ApplyResources(appearance62, "appearance62");
            this._ultraLabelThirdLineProgress.Appearance = appearance62;
            this._ultraLabelThirdLineProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpThirdPurgeProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelThirdLineProgress, "_ultraLabelThirdLineProgress");
            this._ultraLabelThirdLineProgress.Name = "_ultraLabelThirdLineProgress";
            // 
            // _ultraButtonCanselThird
            // 
            appearance63.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance63.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselThird.Appearance = appearance63;
            this._ultraButtonCanselThird.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonCanselThird.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "PumpThirdCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance64.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance64.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselThird.HotTrackAppearance = appearance64;
            resources.ApplyResources(this._ultraButtonCanselThird, "_ultraButtonCanselThird");
            this._ultraButtonCanselThird.Name = "_ultraButtonCanselThird";
            appearance65.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance65.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselThird.PressedAppearance = appearance65;
            this._ultraButtonCanselThird.ShowFocusRect = false;
            this._ultraButtonCanselThird.ShowOutline = false;
            this._ultraButtonCanselThird.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCanselThird.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCanselThird.Click += new System.EventHandler(this._ultraButtonCanselThird_Click);
            // 
            // _ultraLabelThirdLineTimeUnit
            // 
            resources.ApplyResources(appearance66, "appearance66");
            this._ultraLabelThirdLineTimeUnit.Appearance = appearance66;
            resources.ApplyResources(this._ultraLabelThirdLineTimeUnit, "_ultraLabelThirdLineTimeUnit");
            this._ultraLabelThirdLineTimeUnit.Name = "_ultraLabelThirdLineTimeUnit";
            // 
            // _ultraLabelThirdLineTime
            // 
            resources.ApplyResources(appearance67, "appearance67");
            this._ultraLabelThirdLineTime.Appearance = appearance67;
            this._ultraLabelThirdLineTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpThirdPurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelThirdLineTime, "_ultraLabelThirdLineTime");
            this._ultraLabelThirdLineTime.Name = "_ultraLabelThirdLineTime";
            // 
            // _ultraLabelThirdLine
            // 
            resources.ApplyResources(appearance68, "appearance68");
            this._ultraLabelThirdLine.Appearance = appearance68;
            resources.ApplyResources(this._ultraLabelThirdLine, "_ultraLabelThirdLine");
            this._ultraLabelThirdLine.Name = "_ultraLabelThirdLine";
            // 
            // _ultraPanelFirstLine
            // 
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraLabelFirstLineName);
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraLabelFirstLineProgress);
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraButtonCanselFirst);
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraLabelFirstLineTimeUnit);
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraLabelFirstLineTime);
            this._ultraPanelFirstLine.ClientArea.Controls.Add(this._ultraLabelFirstLine);
            this._ultraPanelFirstLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpFirstLineVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelFirstLine, "_ultraPanelFirstLine");
            this._ultraPanelFirstLine.Name = "_ultraPanelFirstLine";
            this._ultraPanelFirstLine.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelFirstLineName
            // 
            resources.ApplyResources(appearance69, "appearance69");
            this._ultraLabelFirstLineName.Appearance = appearance69;
            this._ultraLabelFirstLineName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFirstPurgeName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFirstLineName, "_ultraLabelFirstLineName");
            this._ultraLabelFirstLineName.Name = "_ultraLabelFirstLineName";
            // 
            // _ultraLabelFirstLineProgress
            // 
            resources.ApplyResources(appearance70, "appearance70");
            this._ultraLabelFirstLineProgress.Appearance = appearance70;
            this._ultraLabelFirstLineProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFirstPurgeProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFirstLineProgress, "_ultraLabelFirstLineProgress");
            this._ultraLabelFirstLineProgress.Name = "_ultraLabelFirstLineProgress";
            // 
            // _ultraButtonCanselFirst
            // 
            appearance71.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance71.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselFirst.Appearance = appearance71;
            this._ultraButtonCanselFirst.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonCanselFirst.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "PumpFirstCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance72.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance72.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselFirst.HotTrackAppearance = appearance72;
            resources.ApplyResources(this._ultraButtonCanselFirst, "_ultraButtonCanselFirst");
            this._ultraButtonCanselFirst.Name = "_ultraButtonCanselFirst";
            appearance73.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance73.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCanselFirst.PressedAppearance = appearance73;
            this._ultraButtonCanselFirst.ShowFocusRect = false;
            this._ultraButtonCanselFirst.ShowOutline = false;
            this._ultraButtonCanselFirst.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCanselFirst.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCanselFirst.Click += new System.EventHandler(this._ultraButtonCanselFirst_Click);
            // 
            // _ultraLabelFirstLineTimeUnit
            // 
            resources.ApplyResources(appearance74, "appearance74");
            this._ultraLabelFirstLineTimeUnit.Appearance = appearance74;
            resources.ApplyResources(this._ultraLabelFirstLineTimeUnit, "_ultraLabelFirstLineTimeUnit");
            this._ultraLabelFirstLineTimeUnit.Name = "_ultraLabelFirstLineTimeUnit";
            // 
            // _ultraLabelFirstLineTime
            // 
            resources.ApplyResources(appearance75, "appearance75");
            this._ultraLabelFirstLineTime.Appearance = appearance75;
            this._ultraLabelFirstLineTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpFirstPurgeTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelFirstLineTime, "_ultraLabelFirstLineTime");
            this._ultraLabelFirstLineTime.Name = "_ultraLabelFirstLineTime";
            // 
            // _ultraLabelFirstLine
            // 
            resources.ApplyResources(appearance76, "appearance76");
            this._ultraLabelFirstLine.Appearance = appearance76;
            resources.ApplyResources(this._ultraLabelFirstLine, "_ultraLabelFirstLine");
            this._ultraLabelFirstLine.Name = "_ultraLabelFirstLine";
            // 
            // ultraPanel_Remain
            // 
            this.ultraPanel_Remain.ClientArea.Controls.Add(this._ultraProgressBarRemain);
            this.ultraPanel_Remain.ClientArea.Controls.Add(this._ultraLabelRemainTimeUnit);
            this.ultraPanel_Remain.ClientArea.Controls.Add(this._ultraLabelRemainTime);
            this.ultraPanel_Remain.ClientArea.Controls.Add(this._ultraLabelRemain);
            resources.ApplyResources(this.ultraPanel_Remain, "ultraPanel_Remain");
            this.ultraPanel_Remain.Name = "ultraPanel_Remain";
            // 
            // _ultraProgressBarRemain
            // 
            appearance77.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraProgressBarRemain.Appearance = appearance77;
            this._ultraProgressBarRemain.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraProgressBarRemain.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._autoPurgeUIDatabindingSource, "RemainProgressBarValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance78.BackColor = System.Drawing.Color.FromArgb(124, 230, 89);
            this._ultraProgressBarRemain.FillAppearance = appearance78;
            resources.ApplyResources(this._ultraProgressBarRemain, "_ultraProgressBarRemain");
            this._ultraProgressBarRemain.Name = "_ultraProgressBarRemain";
            this._ultraProgressBarRemain.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraProgressBarRemain.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraLabelRemainTimeUnit
            // 
            resources.ApplyResources(appearance79, "appearance79");
            this._ultraLabelRemainTimeUnit.Appearance = appearance79;
            resources.ApplyResources(this._ultraLabelRemainTimeUnit, "_ultraLabelRemainTimeUnit");
            this._ultraLabelRemainTimeUnit.Name = "_ultraLabelRemainTimeUnit";
            // 
            // _ultraLabelRemainTime
            // 
            resources.ApplyResources(appearance80, "appearance80");
            this._ultraLabelRemainTime.Appearance = appearance80;
            this._ultraLabelRemainTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "RemainTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelRemainTime, "_ultraLabelRemainTime");
            this._ultraLabelRemainTime.Name = "_ultraLabelRemainTime";
            // 
            // _ultraLabelRemain
            // 
            resources.ApplyResources(appearance81, "appearance81");
            this._ultraLabelRemain.Appearance = appearance81;
            resources.ApplyResources(this._ultraLabelRemain, "_ultraLabelRemain");
            this._ultraLabelRemain.Name = "_ultraLabelRemain";
            // 
            // _ultraPanelOperateButton
            // 
            this._ultraPanelOperateButton.ClientArea.Controls.Add(this._ultraButtonClose);
            this._ultraPanelOperateButton.ClientArea.Controls.Add(this._ultraButtonHelp);
            resources.ApplyResources(this._ultraPanelOperateButton, "_ultraPanelOperateButton");
            this._ultraPanelOperateButton.Name = "_ultraPanelOperateButton";
            // 
            // _ultraButtonClose
            // 
            appearance82.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance82.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonClose.Appearance = appearance82;
            this._ultraButtonClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance83.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance83.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonClose.HotTrackAppearance = appearance83;
            resources.ApplyResources(this._ultraButtonClose, "_ultraButtonClose");
            this._ultraButtonClose.Name = "_ultraButtonClose";
            appearance84.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance84.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonClose.PressedAppearance = appearance84;
            this._ultraButtonClose.ShowFocusRect = false;
            this._ultraButtonClose.ShowOutline = false;
            this._ultraButtonClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonClose.Click += new System.EventHandler(this._ultraButtonClose_Click);
            // 
            // _ultraButtonHelp
            // 
            appearance85.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance85.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonHelp.Appearance = appearance85;
            this._ultraButtonHelp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance86.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance86.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonHelp.HotTrackAppearance = appearance86;
            resources.ApplyResources(this._ultraButtonHelp, "_ultraButtonHelp");
            this._ultraButtonHelp.Name = "_ultraButtonHelp";
            appearance87.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance87.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonHelp.PressedAppearance = appearance87;
            this._ultraButtonHelp.ShowFocusRect = false;
            this._ultraButtonHelp.ShowOutline = false;
            this._ultraButtonHelp.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonHelp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonHelp.Click += new System.EventHandler(this._ultraButtonHelp_Click);
            // 
            // _ultraPanelTurnPumpOn
            // 
            this._ultraPanelTurnPumpOn.ClientArea.Controls.Add(this._ultraLabelTurnPumpOnLabel);
            this._ultraPanelTurnPumpOn.ClientArea.Controls.Add(this._ultraLabelTurnPumpOn);
            this._ultraPanelTurnPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpOnAfterPurgeVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelTurnPumpOn, "_ultraPanelTurnPumpOn");
            this._ultraPanelTurnPumpOn.Name = "_ultraPanelTurnPumpOn";
            this._ultraPanelTurnPumpOn.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelTurnPumpOnLabel
            // 
            resources.ApplyResources(appearance88, "appearance88");
            this._ultraLabelTurnPumpOnLabel.Appearance = appearance88;
            resources.ApplyResources(this._ultraLabelTurnPumpOnLabel, "_ultraLabelTurnPumpOnLabel");
            this._ultraLabelTurnPumpOnLabel.Name = "_ultraLabelTurnPumpOnLabel";
            // 
            // _ultraLabelTurnPumpOn
            // 
            resources.ApplyResources(appearance89, "appearance89");
            this._ultraLabelTurnPumpOn.Appearance = appearance89;
            this._ultraLabelTurnPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "PumpOnAfterPurge", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelTurnPumpOn, "_ultraLabelTurnPumpOn");
            this._ultraLabelTurnPumpOn.Name = "_ultraLabelTurnPumpOn";
            // 
            // _ultraPanelTurnOvenOn
            // 
            this._ultraPanelTurnOvenOn.ClientArea.Controls.Add(this._ultraLabelExecuteAfterOvenOnLabel);
            this._ultraPanelTurnOvenOn.ClientArea.Controls.Add(this._ultraLabelExecuteAfterOvenOn);
            this._ultraPanelTurnOvenOn.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "OvenOnAfterPurgeVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelTurnOvenOn, "_ultraPanelTurnOvenOn");
            this._ultraPanelTurnOvenOn.Name = "_ultraPanelTurnOvenOn";
            this._ultraPanelTurnOvenOn.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelExecuteAfterOvenOnLabel
            // 
            resources.ApplyResources(appearance90, "appearance90");
            this._ultraLabelExecuteAfterOvenOnLabel.Appearance = appearance90;
            resources.ApplyResources(this._ultraLabelExecuteAfterOvenOnLabel, "_ultraLabelExecuteAfterOvenOnLabel");
            this._ultraLabelExecuteAfterOvenOnLabel.Name = "_ultraLabelExecuteAfterOvenOnLabel";
            // 
            // _ultraLabelExecuteAfterOvenOn
            // 
            resources.ApplyResources(appearance91, "appearance91");
            this._ultraLabelExecuteAfterOvenOn.Appearance = appearance91;
            this._ultraLabelExecuteAfterOvenOn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "OvenOnAfterPurge", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelExecuteAfterOvenOn, "_ultraLabelExecuteAfterOvenOn");
            this._ultraLabelExecuteAfterOvenOn.Name = "_ultraLabelExecuteAfterOvenOn";
            // 
            // _ultraPanelWarmUp
            // 
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._ultraLabelWarmUpProgress);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._ultraButtonWarmUpCancel);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._ultraLabelWaitTimeUnit);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._ultraLabelWaitTime);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._ultraLabelWaitTimeVal);
            resources.ApplyResources(this._ultraPanelWarmUp, "_ultraPanelWarmUp");
            this._ultraPanelWarmUp.Name = "_ultraPanelWarmUp";
            this._ultraPanelWarmUp.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelWarmUpProgress
            // 
            resources.ApplyResources(appearance92, "appearance92");
            this._ultraLabelWarmUpProgress.Appearance = appearance92;
            this._ultraLabelWarmUpProgress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpProgress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWarmUpProgress, "_ultraLabelWarmUpProgress");
            this._ultraLabelWarmUpProgress.Name = "_ultraLabelWarmUpProgress";
            // 
            // _ultraButtonWarmUpCancel
            // 
            appearance93.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance93.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonWarmUpCancel.Appearance = appearance93;
            this._ultraButtonWarmUpCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonWarmUpCancel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "WarmUpCancelButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance94.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance94.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonWarmUpCancel.HotTrackAppearance = appearance94;
            resources.ApplyResources(this._ultraButtonWarmUpCancel, "_ultraButtonWarmUpCancel");
            this._ultraButtonWarmUpCancel.Name = "_ultraButtonWarmUpCancel";
            appearance95.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance95.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonWarmUpCancel.PressedAppearance = appearance95;
            this._ultraButtonWarmUpCancel.ShowFocusRect = false;
            this._ultraButtonWarmUpCancel.ShowOutline = false;
            this._ultraButtonWarmUpCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonWarmUpCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonWarmUpCancel.Click += new System.EventHandler(this._ultraButtonWarmUpCancel_Click);
            // 
            // _ultraLabelWaitTimeUnit
            // 
            resources.ApplyResources(appearance96, "appearance96");
            this._ultraLabelWaitTimeUnit.Appearance = appearance96;
            resources.ApplyResources(this._ultraLabelWaitTimeUnit, "_ultraLabelWaitTimeUnit");
            this._ultraLabelWaitTimeUnit.Name = "_ultraLabelWaitTimeUnit";
            // 
            // _ultraLabelWaitTime
            // 
            resources.ApplyResources(appearance97, "appearance97");
            this._ultraLabelWaitTime.Appearance = appearance97;
            resources.ApplyResources(this._ultraLabelWaitTime, "_ultraLabelWaitTime");
            this._ultraLabelWaitTime.Name = "_ultraLabelWaitTime";
            // 
            // _ultraLabelWaitTimeVal
            // 
            resources.ApplyResources(appearance98, "appearance98");
            this._ultraLabelWaitTimeVal.Appearance = appearance98;
            this._ultraLabelWaitTimeVal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._autoPurgeUIDatabindingSource, "WarmUpWaitTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelWaitTimeVal, "_ultraLabelWaitTimeVal");
            this._ultraLabelWaitTimeVal.Name = "_ultraLabelWaitTimeVal";
            // 
            // _ultraPanelSamplerButtons
            // 
            this._ultraPanelSamplerButtons.ClientArea.Controls.Add(this._ultraButtonAutosamlerPurgeOnSkip);
            this._ultraPanelSamplerButtons.ClientArea.Controls.Add(this._ultraButtonAutosamlerPurgeOnCancel);
            this._ultraPanelSamplerButtons.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerGroupBoxEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraPanelSamplerButtons.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AutoSamplerButtonsGroupVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraPanelSamplerButtons, "_ultraPanelSamplerButtons");
            this._ultraPanelSamplerButtons.Name = "_ultraPanelSamplerButtons";
            this._ultraPanelSamplerButtons.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraButtonAutosamlerPurgeOnSkip
            // 
            appearance99.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance99.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonAutosamlerPurgeOnSkip.Appearance = appearance99;
            this._ultraButtonAutosamlerPurgeOnSkip.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonAutosamlerPurgeOnSkip.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerOnSkipButtonEnable", true));
            appearance100.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance100.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonAutosamlerPurgeOnSkip.HotTrackAppearance = appearance100;
            resources.ApplyResources(this._ultraButtonAutosamlerPurgeOnSkip, "_ultraButtonAutosamlerPurgeOnSkip");
            this._ultraButtonAutosamlerPurgeOnSkip.Name = "_ultraButtonAutosamlerPurgeOnSkip";
            appearance101.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance101.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonAutosamlerPurgeOnSkip.PressedAppearance = appearance101;
            this._ultraButtonAutosamlerPurgeOnSkip.ShowFocusRect = false;
            this._ultraButtonAutosamlerPurgeOnSkip.ShowOutline = false;
            this._ultraButtonAutosamlerPurgeOnSkip.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonAutosamlerPurgeOnSkip.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonAutosamlerPurgeOnSkip.Click += new System.EventHandler(this._ultraButtonAutosamlerPurgeOnSkip_Click);
            // 
            // _ultraButtonAutosamlerPurgeOnCancel
            // 
            appearance102.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance102.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonAutosamlerPurgeOnCancel.Appearance = appearance102;
            this._ultraButtonAutosamlerPurgeOnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonAutosamlerPurgeOnCancel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "AutoSamplerOnCancelButtonEnable", true));
            appearance103.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance103.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonAutosamlerPurgeOnCancel.HotTrackAppearance = appearance103;
            resources.ApplyResources(this._ultraButtonAutosamlerPurgeOnCancel, "_ultraButtonAutosamlerPurgeOnCancel");
            this._ultraButtonAutosamlerPurgeOnCancel.Name = "_ultraButtonAutosamlerPurgeOnCancel";
            appearance104.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance104.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonAutosamlerPurgeOnCancel.PressedAppearance = appearance104;
            this._ultraButtonAutosamlerPurgeOnCancel.ShowFocusRect = false;
            this._ultraButtonAutosamlerPurgeOnCancel.ShowOutline = false;
            this._ultraButtonAutosamlerPurgeOnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonAutosamlerPurgeOnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonAutosamlerPurgeOnCancel.Click += new System.EventHandler(this._ultraButtonAutosamlerPurgeOnCancel_Click);
            // 
            // _ultraGroupBoxExecuteAfter
            // 
            appearance105.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._ultraGroupBoxExecuteAfter.Appearance = appearance105;
            this._ultraGroupBoxExecuteAfter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangleSolid;
            appearance106.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._ultraGroupBoxExecuteAfter.ContentAreaAppearance = appearance106;
            this._ultraGroupBoxExecuteAfter.Controls.Add(this._ultraPanelTurnPumpOn);
            this._ultraGroupBoxExecuteAfter.Controls.Add(this._ultraPanelTurnOvenOn);
            this._ultraGroupBoxExecuteAfter.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "AfterPurgeGroupVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance107.BackColor = System.Drawing.Color.FromArgb(175, 178, 182);
            appearance107.BorderColor = System.Drawing.Color.FromArgb(175, 178, 182);
            this._ultraGroupBoxExecuteAfter.HeaderAppearance = appearance107;
            this._ultraGroupBoxExecuteAfter.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxExecuteAfter.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxExecuteAfter, "_ultraGroupBoxExecuteAfter");
            this._ultraGroupBoxExecuteAfter.Name = "_ultraGroupBoxExecuteAfter";
            // 
            // _ultraGroupBoxWarmUp
            // 
            appearance108.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._ultraGroupBoxWarmUp.Appearance = appearance108;
            this._ultraGroupBoxWarmUp.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangleSolid;
            appearance109.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._ultraGroupBoxWarmUp.ContentAreaAppearance = appearance109;
            this._ultraGroupBoxWarmUp.Controls.Add(this._ultraPanelWarmUp);
            this._ultraGroupBoxWarmUp.Controls.Add(this._ultraPanelWarmUpPumpD);
            this._ultraGroupBoxWarmUp.Controls.Add(this._ultraPanelWarmUpPumpA);
            this._ultraGroupBoxWarmUp.Controls.Add(this._ultraPanelWarmUpPumpB);
            this._ultraGroupBoxWarmUp.Controls.Add(this._ultraPanelWarmUpPumpC);
            this._ultraGroupBoxWarmUp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "WarmUpGroupBoxVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance110.BackColor = System.Drawing.Color.FromArgb(175, 178, 182);
            appearance110.BorderColor = System.Drawing.Color.FromArgb(175, 178, 182);
            this._ultraGroupBoxWarmUp.HeaderAppearance = appearance110;
            this._ultraGroupBoxWarmUp.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxWarmUp.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxWarmUp, "_ultraGroupBoxWarmUp");
            this._ultraGroupBoxWarmUp.Name = "_ultraGroupBoxWarmUp";
            // 
            // _ultraGroupBoxInitConc
            // 
            appearance111.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._ultraGroupBoxInitConc.Appearance = appearance111;
            this._ultraGroupBoxInitConc.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangleSolid;
            appearance112.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._ultraGroupBoxInitConc.ContentAreaAppearance = appearance112;
            this._ultraGroupBoxInitConc.Controls.Add(this._ultraPanelInitConc);
            this._ultraGroupBoxInitConc.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "InitConcGroupBoxVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance113.BackColor = System.Drawing.Color.FromArgb(175, 178, 182);
            appearance113.BorderColor = System.Drawing.Color.FromArgb(175, 178, 182);
            this._ultraGroupBoxInitConc.HeaderAppearance = appearance113;
            this._ultraGroupBoxInitConc.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxInitConc.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxInitConc, "_ultraGroupBoxInitConc");
            this._ultraGroupBoxInitConc.Name = "_ultraGroupBoxInitConc";
            // 
            // _ultraGroupBoxAutosampler
            // 
            appearance114.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._ultraGroupBoxAutosampler.Appearance = appearance114;
            this._ultraGroupBoxAutosampler.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangleSolid;
            appearance115.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._ultraGroupBoxAutosampler.ContentAreaAppearance = appearance115;
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelSamplerButtons);
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelRinsePort3);
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelRinsePort2);
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelRinsePort1);
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelMeasuringLine);
            this._ultraGroupBoxAutosampler.Controls.Add(this._ultraPanelAutosampler);
            appearance116.BackColor = System.Drawing.Color.FromArgb(175, 178, 182);
            appearance116.BorderColor = System.Drawing.Color.FromArgb(175, 178, 182);
            this._ultraGroupBoxAutosampler.HeaderAppearance = appearance116;
            this._ultraGroupBoxAutosampler.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxAutosampler.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxAutosampler, "_ultraGroupBoxAutosampler");
            this._ultraGroupBoxAutosampler.Name = "_ultraGroupBoxAutosampler";
            // 
            // _ultraGroupBoxPump
            // 
            appearance117.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._ultraGroupBoxPump.Appearance = appearance117;
            this._ultraGroupBoxPump.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangleSolid;
            appearance118.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._ultraGroupBoxPump.ContentAreaAppearance = appearance118;
            this._ultraGroupBoxPump.Controls.Add(this._ultraPanelSecondLine);
            this._ultraGroupBoxPump.Controls.Add(this._ultraPanelThirdLine);
            this._ultraGroupBoxPump.Controls.Add(this._ultraPanelFirstLine);
            this._ultraGroupBoxPump.Controls.Add(this._ultraPanelFourthLine);
            this._ultraGroupBoxPump.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._autoPurgeUIDatabindingSource, "PumpGroupBoxVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance119.BackColor = System.Drawing.Color.FromArgb(175, 178, 182);
            appearance119.BorderColor = System.Drawing.Color.FromArgb(175, 178, 182);
            this._ultraGroupBoxPump.HeaderAppearance = appearance119;
            this._ultraGroupBoxPump.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxPump.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxPump, "_ultraGroupBoxPump");
            this._ultraGroupBoxPump.Name = "_ultraGroupBoxPump";
            // 
            // _ultraButtonCancelAll
            // 
            appearance120.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance120.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCancelAll.Appearance = appearance120;
            this._ultraButtonCancelAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonCancelAll.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "CancelAllButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance121.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance121.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCancelAll.HotTrackAppearance = appearance121;
            resources.ApplyResources(this._ultraButtonCancelAll, "_ultraButtonCancelAll");
            this._ultraButtonCancelAll.Name = "_ultraButtonCancelAll";
            appearance122.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance122.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonCancelAll.PressedAppearance = appearance122;
            this._ultraButtonCancelAll.ShowFocusRect = false;
            this._ultraButtonCancelAll.ShowOutline = false;
            this._ultraButtonCancelAll.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonCancelAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonCancelAll.Click += new System.EventHandler(this._ultraButtonCancelAll_Click);
            // 
            // _ultraButtonRun
            // 
            appearance123.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance123.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonRun.Appearance = appearance123;
            this._ultraButtonRun.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this._ultraButtonRun.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._autoPurgeUIDatabindingSource, "RunButtonEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance124.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance124.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonRun.HotTrackAppearance = appearance124;
            resources.ApplyResources(this._ultraButtonRun, "_ultraButtonRun");
            this._ultraButtonRun.Name = "_ultraButtonRun";
            appearance125.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance125.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            this._ultraButtonRun.PressedAppearance = appearance125;
            this._ultraButtonRun.ShowFocusRect = false;
            this._ultraButtonRun.ShowOutline = false;
            this._ultraButtonRun.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonRun.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonRun.Click += new System.EventHandler(this._ultraButtonRun_Click);
            // 
            // _autoPurgeUIDatabindingSource
            // 
            this._autoPurgeUIDatabindingSource.DataSource = typeof(AutoPurgeUIData);
            // 
            // AutoPurgeUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._ultraPanelOperateButton);
            this.Controls.Add(this._ultraButtonCancelAll);
            this.Controls.Add(this._ultraButtonRun);
            this.Controls.Add(this._ultraGroupBoxExecuteAfter);
            this.Controls.Add(this._ultraGroupBoxWarmUp);
            this.Controls.Add(this._ultraGroupBoxInitConc);
            this.Controls.Add(this._ultraGroupBoxAutosampler);
            this.Controls.Add(this._ultraGroupBoxPump);
            this.Controls.Add(this.ultraPanel_Remain);
            resources.ApplyResources(this, "$this");
            this.Name = "AutoPurgeUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AutoPurgeUI_HelpRequested);
            this._ultraPanelInitConc.ClientArea.ResumeLayout(false);
            this._ultraPanelInitConc.ResumeLayout(false);
            this._ultraPanelWarmUpPumpD.ClientArea.ResumeLayout(false);
            this._ultraPanelWarmUpPumpD.ResumeLayout(false);
            this._ultraPanelWarmUpPumpA.ClientArea.ResumeLayout(false);
            this._ultraPanelWarmUpPumpA.ResumeLayout(false);
            this._ultraPanelWarmUpPumpB.ClientArea.ResumeLayout(false);
            this._ultraPanelWarmUpPumpB.ResumeLayout(false);
            this._ultraPanelWarmUpPumpC.ClientArea.ResumeLayout(false);
            this._ultraPanelWarmUpPumpC.ResumeLayout(false);
            this._ultraPanelAutosampler.ClientArea.ResumeLayout(false);
            this._ultraPanelAutosampler.ResumeLayout(false);
            this._ultraPanelRinsePort3.ClientArea.ResumeLayout(false);
            this._ultraPanelRinsePort3.ResumeLayout(false);
            this._ultraPanelRinsePort2.ClientArea.ResumeLayout(false);
            this._ultraPanelRinsePort2.ResumeLayout(false);
            this._ultraPanelRinsePort1.ClientArea.ResumeLayout(false);
            this._ultraPanelRinsePort1.ResumeLayout(false);
            this._ultraPanelMeasuringLine.ClientArea.ResumeLayout(false);
            this._ultraPanelMeasuringLine.ResumeLayout(false);
            this._ultraPanelFourthLine.ClientArea.ResumeLayout(false);
            this._ultraPanelFourthLine.ResumeLayout(false);
            this._ultraPanelSecondLine.ClientArea.ResumeLayout(false);
            this._ultraPanelSecondLine.ResumeLayout(false);
            this._ultraPanelThirdLine.ClientArea.ResumeLayout(false);
            this._ultraPanelThirdLine.ResumeLayout(false);
            this._ultraPanelFirstLine.ClientArea.ResumeLayout(false);
            this._ultraPanelFirstLine.ResumeLayout(false);
            this.ultraPanel_Remain.ClientArea.ResumeLayout(false);
            this.ultraPanel_Remain.ResumeLayout(false);
            this._ultraPanelOperateButton.ClientArea.ResumeLayout(false);
            this._ultraPanelOperateButton.ResumeLayout(false);
            this._ultraPanelTurnPumpOn.ClientArea.ResumeLayout(false);
            this._ultraPanelTurnPumpOn.ResumeLayout(false);
            this._ultraPanelTurnOvenOn.ClientArea.ResumeLayout(false);
            this._ultraPanelTurnOvenOn.ResumeLayout(false);
            this._ultraPanelWarmUp.ClientArea.ResumeLayout(false);
            this._ultraPanelWarmUp.ResumeLayout(false);
            this._ultraPanelSamplerButtons.ClientArea.ResumeLayout(false);
            this._ultraPanelSamplerButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxExecuteAfter)).EndInit();
            this._ultraGroupBoxExecuteAfter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxWarmUp)).EndInit();
            this._ultraGroupBoxWarmUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxInitConc)).EndInit();
            this._ultraGroupBoxInitConc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAutosampler)).EndInit();
            this._ultraGroupBoxAutosampler.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxPump)).EndInit();
            this._ultraGroupBoxPump.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._autoPurgeUIDatabindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
