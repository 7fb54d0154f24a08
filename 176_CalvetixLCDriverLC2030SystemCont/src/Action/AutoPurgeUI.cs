/*
 * Hosts the auto-purge panel. Callers push config, method, status, ready state and skip state into
 * one AutoPurgeUIData instance, which the designer's binding source is pointed at. A config or
 * method change triggers a re-layout: each visible group box is sized from its count of visible
 * lines, the boxes are stacked top to bottom, the Run/Cancel panel is placed below them, and the
 * control is resized to fit. Button clicks are forwarded to an IAutoPurgeServiceProvider. Until
 * SetAutoPurgeServiceProvider supplies one, every click except Close and Help does nothing. The
 * provider's two response events are subscribed when it is set and detached again on Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

using Calvetix.LCDriver.LC2030;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.UniversalControl;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    public partial class AutoPurgeUI : UserControl, IUCIFBase
    {

        /// <summary>Closeボタン押下</summary>
        public event EventHandler Close = null;

        /// <summary>システムタイプ</summary>
        private string _systemType = null;  // IFから指定

        /// <summary>
        /// Created here, and the constructor points the binding source at it. The Set methods below
        /// update this same instance in place rather than assigning a new one, so the binding stays
        /// attached to the object they change.
        /// </summary>
        private AutoPurgeUIData _autoPurgeUIData = new AutoPurgeUIData();

        /// <summary>
        /// Stays null until SetAutoPurgeServiceProvider receives a non-null value. Every click
        /// handler that talks to the provider checks for null first. OnDispose clears it after
        /// detaching the event handlers.
        /// </summary>
        private IAutoPurgeServiceProvider _provider = null;

        /// <summary>パージ後ポンプONパネルの初期表示位置</summary>
        private Point _turnPumpOnDefaultLocation;
        /// <summary>パージ後実行グループの初期サイズ</summary>
        private Size _executeAfterDefaultSize;
        
        /// <summary>
        /// The order matters: the designer controls must exist before their default geometry is
        /// captured and before the binding source is given its data object.
        /// </summary>
        public AutoPurgeUI()
        {
            InitializeComponent();

            // Captured before any layout call moves these controls. The fallback branch of
            // UpdateDisplayAfterPurgeGroup restores these values after the pump-only branch has
            // moved the panel onto the oven panel's spot and shrunk the box.
            this._turnPumpOnDefaultLocation = this._ultraPanelTurnPumpOn.Location;
            this._executeAfterDefaultSize = this._ultraGroupBoxExecuteAfter.Size;

            // The binding source is created inside InitializeComponent, so this assignment can
            // only come after that call.
            this._autoPurgeUIDatabindingSource.DataSource = this._autoPurgeUIData;
        }

        /// <summary>
        /// 破棄時にProviderのイベント登録を解除する
        /// </summary>
        private void OnDispose()
        {
            // Dispose calls this on every run, including when no provider was ever set. Because
            // the field is cleared at the end, a second call returns here without touching any
            // events.
            if (this._provider == null)
            {
                return;
            }

            // Removing a freshly constructed delegate works because delegate equality compares the
            // target object and the method, not the delegate instance. That pairs it with the
            // handler added in SetAutoPurgeServiceProvider.
            this._provider.DoAutoPurgeResponse -=
                 new Calvetix.LCDriver.CommonData.ReturnedRequestResponseEventHandler(_provider_DoAutoPurgeResponse);
            this._provider.CancelAutoPurgResponse -=
                 new Calvetix.LCDriver.CommonData.ReturnedRequestResponseEventHandler(_provider_CancelAutoPurgResponse);
            // Dropping the reference keeps later Dispose calls from unsubscribing again. It also
            // makes the click handlers treat the control as having no provider.
            this._provider = null;
        }

        #region "Public Method"
        /// <summary>
        /// Freeセンサ、スキャナの有無情報を設定する
        /// </summary>
        /// <param name="configData">コンフィグデータ</param>
        public void SetConfigData(ConfigData configData)
        {
            // The data object is updated first so that UpdateUI reads the new visibility flags
            // when it recomputes positions and sizes.
            this._autoPurgeUIData.SetConfigData(configData);

            // A full re-layout, because config changes which groups and lines are shown and
            // therefore every box height and the total control height.
            this.UpdateUI(true);
        }

        /// <summary>
        /// パージ状態を設定する
        /// </summary>
        /// <param name="status">パージステータス</param>
        public void SetStatusData(AutoPurgeStatus status)
        {
            // Unlike SetConfigData and SetMethodData, no UpdateUI call follows. Group positions,
            // box sizes and the control size stay as last computed.
            this._autoPurgeUIData.SetStatusData(status);
        }

        /// <summary>
        /// メソッドデータを設定する
        /// </summary>
        /// <param name="method">パージメソッド</param>
        public void SetMethodData(AutoPurgeMethod method)
        {
            // As with config, the data object is updated before the layout pass reads its
            // visibility flags.
            this._autoPurgeUIData.SetMethodData(method);

            this.UpdateUI(true);
        }

        /// <summary>
        /// Ready状態を取得、設定する
        /// </summary>
        /// <param name="isReady">Ready、Notフラグ(true = Ready )</param>
        public void SetReadyState(bool isReady)
        {
            // Only the data object changes here. The Run button does not read this flag; it asks
            // the provider's IsReadyForAutoPurge instead.
            this._autoPurgeUIData.SetReadyState(isReady);
        }

        /// <summary>
        /// 更新通知Providerを設定する
        /// </summary>
        /// <param name="provider">AutoPurgeServiceProvider</param>
        public void SetAutoPurgeServiceProvider(IAutoPurgeServiceProvider provider)
        {
            // A null argument is ignored and any previously set provider is kept. Each non-null
            // call subscribes the handlers on the given provider. OnDispose detaches them only
            // from the provider held in the field at that time.
            if (provider != null)
            {
                this._provider = provider;
                // These subscriptions are the counterpart of the removals in OnDispose, which uses
                // the same handler methods.
                this._provider.DoAutoPurgeResponse +=
                     new Calvetix.LCDriver.CommonData.ReturnedRequestResponseEventHandler(_provider_DoAutoPurgeResponse);
                this._provider.CancelAutoPurgResponse +=
                     new Calvetix.LCDriver.CommonData.ReturnedRequestResponseEventHandler(_provider_CancelAutoPurgResponse);
            }
        }
        #endregion

        #region "Private Method"
        /// <summary>
        /// システムタイプを設定する
        /// </summary>
        /// <param name="systemType">システムタイプ</param>
        public void SetSystemType(string systemType)
        {
            // Read only by ShowHelp. If this is never called, the help request receives null as
            // the system type.
            this._systemType = systemType;
        }

        /// <summary>
        /// スキップボタン押下時のパージ状態を設定する
        /// </summary>
        /// <param name="status">パージステータス</param>
        public void SkipButtonTriggered(AutoPurgeStatus status)
        {
            // Forwarded to the data object only, with no re-layout afterwards.
            this._autoPurgeUIData.SkipButtonTriggered(status);
        }

        /// <summary>
        /// コントロールの表示制御を行う
        /// </summary>
        /// <param name="IsRecalcGroupLayout">グループボックスの表示位置の再計算要否</param>
        private void UpdateUI(bool IsRecalcGroupLayout)
        {
            // Running coordinates for the vertical stack. locaY accumulates downward as each
            // visible group box is placed.
            int locaX = 0;
            int locaY = 0;
            Size groupSize;

            // 表示要否の更新のみ行ない、表示位置、サイズの再計算は行わない場合
            if (IsRecalcGroupLayout == false)
            {
                // With false, only the autosampler panels are restacked inside their box. No box
                // is resized or moved, the buttons panel stays put, and the control size is
                // unchanged.
                this.UpdateDisplayAutoSamplerGroup(false);                
                return;
            }           

            // The first visible group starts here. Hidden groups are skipped entirely: this method
            // neither moves them nor changes their Visible property.
            locaY = AutoPurgeUI.GROUPBOX_DEFAULT_LOC_Y;
            // Each visible group follows the same pattern. Its helper resizes it first, so the
            // Height read when advancing Y is the new height. Then it is moved to the running Y,
            // and Y advances by that height plus GROUPBOX_LOC_OFFSET. For example, with pump and
            // autosampler both visible, the autosampler box lands at GROUPBOX_DEFAULT_LOC_Y + pump
            // height + GROUPBOX_LOC_OFFSET.
            if (this._autoPurgeUIData.PumpGroupBoxVisible == true)
            {
                this.UpdateDisplayPumpGroup();
                // The designer's X is kept for every box, so only the vertical position changes.
                locaX = this._ultraGroupBoxPump.Location.X;
                this._ultraGroupBoxPump.Location = new Point(locaX, locaY);
                locaY += this._ultraGroupBoxPump.Size.Height + AutoPurgeUI.GROUPBOX_LOC_OFFSET;
            }

            if (this._autoPurgeUIData.AutoSamplerGroupBoxVisible == true)
            {
                // Passing true here makes the helper also place the skip/cancel button panel and
                // resize the autosampler box. The false path at the top of this method skips both.
                this.UpdateDisplayAutoSamplerGroup(true);
                locaX = this._ultraGroupBoxAutosampler.Location.X;
                this._ultraGroupBoxAutosampler.Location = new Point(locaX, locaY);
                locaY += this._ultraGroupBoxAutosampler.Size.Height + AutoPurgeUI.GROUPBOX_LOC_OFFSET;
            }

            if (this._autoPurgeUIData.InitConcGroupBoxVisible == true)
            {
                this.UpdateDisplayInitConcGroup();
                locaX = this._ultraGroupBoxInitConc.Location.X;
                this._ultraGroupBoxInitConc.Location = new Point(locaX, locaY);
                locaY += this._ultraGroupBoxInitConc.Size.Height + AutoPurgeUI.GROUPBOX_LOC_OFFSET;
            }

            if (this._autoPurgeUIData.WarmUpGroupBoxVisible == true)
            {
                this.UpdateDisplayWarmUpGroup();
                locaX = this._ultraGroupBoxWarmUp.Location.X;
                this._ultraGroupBoxWarmUp.Location = new Point(locaX, locaY);
                locaY += this._ultraGroupBoxWarmUp.Size.Height + AutoPurgeUI.GROUPBOX_LOC_OFFSET;
            }

            if (this._autoPurgeUIData.RIDetectorGroupVisible == true)
            {
                this.UpdateDisplayRIDetectorPurgeGroup();
                locaX = this._ultraGroupBoxRIPurge.Location.X;
                this._ultraGroupBoxRIPurge.Location = new Point(locaX, locaY);
                locaY += this._ultraGroupBoxRIPurge.Size.Height + AutoPurgeUI.GROUPBOX_LOC_OFFSET;
            }

            if (this._autoPurgeUIData.AfterPurgeGroupVisible == true)
            {
                // The after-purge box is last in the stack, so its size, possibly reset to the
                // designer default, decides where the operate panel lands.
                this.UpdateDisplayAfterPurgeGroup();
                locaX = this._ultraGroupBoxExecuteAfter.Location.X;
                this._ultraGroupBoxExecuteAfter.Location = new Point(locaX, locaY);
                locaY += this._ultraGroupBoxExecuteAfter.Size.Height + AutoPurgeUI.GROUPBOX_LOC_OFFSET;
            }

            // RunCancelボタンの表示位置を変更
            locaX = this._ultraPanelOperateButton.Location.X;
            // The Run/Cancel panel goes at the running Y, directly after the last visible group
            // plus its offset, or at GROUPBOX_DEFAULT_LOC_Y if no group is visible.
            this._ultraPanelOperateButton.Location = new Point(locaX, locaY);

            int sizew = this.Width;
            // The new height is the bottom edge of the operate panel plus one GROUPBOX_LOC_OFFSET
            // margin. The width is left at the current control width.
            int sizeh = this._ultraPanelOperateButton.Location.Y + this._ultraPanelOperateButton.Size.Height + AutoPurgeUI.GROUPBOX_LOC_OFFSET;
            groupSize = new Size(sizew, sizeh);
            this.Size = groupSize;
            // Setting MinimumSize to the computed size stops a parent layout from shrinking the
            // control below the space the stacked groups need.
            this.MinimumSize = groupSize;
        }

        /// <summary>
        /// Pump Control Group内のパネル表示状態および位置、サイズの更新を行う
        /// </summary>
        private void UpdateDisplayPumpGroup()
        {
            // This method sets only the box height from the count of visible pump lines. The line
            // panels themselves are not moved here.
            int lineNum = 0;
            int locaX = 0;
            int locaY = 0;
            Size groupSize;

            lineNum = 0;

            // 表示行数を数える
            if (this._autoPurgeUIData.PumpFirstLineVisible == true)
            {
                lineNum++;
            }
            if (this._autoPurgeUIData.PumpSecondLineVisible == true)
            {
                lineNum++;
            }
            if (this._autoPurgeUIData.PumpThirdLineVisible == true)
            {
                lineNum++;
            }
            if (this._autoPurgeUIData.PumpFourthLineVisible == true)
            {
                lineNum++;
            }


            // グループボックスのサイズを変更
            locaX = this._ultraGroupBoxPump.Size.Width;
            // The height is one LINE_SIZE_HEIGHT per line, plus a gap of LINE_SIZE_HEIGHT_OFFSET
            // between adjacent lines, plus GROUPBOX_SIZE_OFFSET for the frame. For example, three
            // lines give 3 × LINE_SIZE_HEIGHT + GROUPBOX_SIZE_OFFSET + 2 ×
            // LINE_SIZE_HEIGHT_OFFSET. With no lines visible, the gap term becomes −1 ×
            // LINE_SIZE_HEIGHT_OFFSET.
            locaY = (lineNum * AutoPurgeUI.LINE_SIZE_HEIGHT) + AutoPurgeUI.GROUPBOX_SIZE_OFFSET
                + ((lineNum - 1) * AutoPurgeUI.LINE_SIZE_HEIGHT_OFFSET);
            groupSize = new Size(locaX, locaY);
            this._ultraGroupBoxPump.Size = groupSize;
        }

        /// <summary>
        /// AutoSampler Control Group内のパネル表示状態および位置、サイズの更新を行う
        /// </summary>
        /// <param name="isRecalcLayout">コントロール表示位置再計算要否(true=再計算する)</param>
        private void UpdateDisplayAutoSamplerGroup(bool isRecalcLayout)
        {
            // The line panels inside the autosampler box are stacked from PANEL_DEFAULT_LOC_Y.
            // Each visible panel also counts as one line toward the box height computed at the
            // end.
            int lineNum = 0;
            int locaX = 0;
            int locaY = 0;
            Size groupSize;

            locaY = AutoPurgeUI.PANEL_DEFAULT_LOC_Y;

            // The purge-off row counts as a line but is not repositioned. Its panel keeps its
            // designer location, and the stacked rows below start from PANEL_DEFAULT_LOC_Y
            // regardless.
            if (this._autoPurgeUIData.AutoSamplerOffVisible == true)
            {
                lineNum++;
            }

            // 検量注入パージ表示制御
            if (this._autoPurgeUIData.AutoSamplerOnMeasuringVisible == true)
            {
                lineNum++;
                // オートサンプラー検量注入ライン位置
                locaX = this._ultraPanelMeasuringLine.Location.X;
                // The measuring line is placed first, so it takes the top slot when visible. The
                // rinse panels then follow in port order 1, 2, 3, each below the previous visible
                // one.
                this._ultraPanelMeasuringLine.Location = new Point(locaX, locaY);
                locaY += this._ultraPanelMeasuringLine.Size.Height + AutoPurgeUI.PANEL_LOC_OFFSET;
            }

            //リンスAパージ表示制御
            if (this._autoPurgeUIData.AutoSamplerOnRinse1Visible == true)
            {
                lineNum++;
                locaX = this._ultraPanelRinsePort1.Location.X;
                this._ultraPanelRinsePort1.Location = new Point(locaX, locaY);
                locaY += this._ultraPanelRinsePort1.Size.Height + AutoPurgeUI.PANEL_LOC_OFFSET;
            }

            //リンスBパージ表示制御
            if (this._autoPurgeUIData.AutoSamplerOnRinse2Visible == true)
            {
                lineNum++;
                locaX = this._ultraPanelRinsePort2.Location.X;
                this._ultraPanelRinsePort2.Location = new Point(locaX, locaY);
                locaY += this._ultraPanelRinsePort2.Size.Height + AutoPurgeUI.PANEL_LOC_OFFSET;
            }

            //リンスCパージ表示制御
            if (this._autoPurgeUIData.AutoSamplerOnRinse3Visible == true)
            {
                lineNum++;
                locaX = this._ultraPanelRinsePort3.Location.X;
                this._ultraPanelRinsePort3.Location = new Point(locaX, locaY);
                locaY += this._ultraPanelRinsePort3.Size.Height + AutoPurgeUI.PANEL_LOC_OFFSET;
            }

            // With false, the rows above are restacked, but the button panel and the box height
            // are left unchanged.
            if (isRecalcLayout == true)
            {
                // SkipCancelボタンの表示制御
                if (this._autoPurgeUIData.AutoSamplerButtonsGroupVisible == true)
                {
                    // The button panel counts as a line for the height formula. It takes the Y
                    // just after the last visible rinse or measuring row. locaY is not advanced
                    // after it because nothing else is stacked below.
                    lineNum++;
                    locaX = this._ultraPanelSamplerButtons.Location.X;
                    this._ultraPanelSamplerButtons.Location = new Point(locaX, locaY);
                }

                // グループボックスのサイズを変更
                locaX = this._ultraGroupBoxAutosampler.Size.Width;
                // The same height formula as the pump group. For example, measuring line, rinse
                // port 1 and the button panel visible give lineNum 3, so the height is 3 ×
                // LINE_SIZE_HEIGHT + GROUPBOX_SIZE_OFFSET + 2 × LINE_SIZE_HEIGHT_OFFSET.
                locaY = (lineNum * AutoPurgeUI.LINE_SIZE_HEIGHT) + AutoPurgeUI.GROUPBOX_SIZE_OFFSET
                    + ((lineNum - 1) * AutoPurgeUI.LINE_SIZE_HEIGHT_OFFSET);
                groupSize = new Size(locaX, locaY);
                this._ultraGroupBoxAutosampler.Size = groupSize;
            }
        }

        /// <summary>
        /// Initial Concentrate Control Group内のパネル表示状態および位置、サイズの更新を行う
        /// </summary>
        private void UpdateDisplayInitConcGroup()
        {
            // This group always has exactly one line, so the box height reduces to
            // LINE_SIZE_HEIGHT + GROUPBOX_SIZE_OFFSET because the gap term is zero.
            int lineNum = 0;
            int locaX = 0;
            int locaY = 0;
            Size groupSize;

            lineNum = 0;

            // 表示行数を数える
            lineNum += 1;

            // グループボックスのサイズを変更
            locaX = this._ultraGroupBoxInitConc.Size.Width;
            locaY = (lineNum * AutoPurgeUI.LINE_SIZE_HEIGHT) + AutoPurgeUI.GROUPBOX_SIZE_OFFSET
                + ((lineNum - 1) * AutoPurgeUI.LINE_SIZE_HEIGHT_OFFSET);
            groupSize = new Size(locaX, locaY);
            this._ultraGroupBoxInitConc.Size = groupSize;
        }

        /// <summary>
        /// Warm Up Control Group内のパネル表示状態および位置、サイズの更新を行う
        /// </summary>
        private void UpdateDisplayWarmUpGroup()
        {
            // One line is always counted for the wait-time row, and then one more for each visible
            // pump, so lineNum ranges from 1 to 5. Only the box height changes; the pump panels
            // are not moved here.
            int lineNum = 0;
            int locaX = 0;
            int locaY = 0;
            Size groupSize;

            lineNum = 0;

            // 表示行数を数える
            lineNum += 1;
            // For example, if only pumps 1 and 2 are visible, lineNum ends at 3, which adds two
            // LINE_SIZE_HEIGHT_OFFSET gaps in the height formula below.
            if (this._autoPurgeUIData.WarmUpPump1Visible == true)
            {
                lineNum++;
            }
            if (this._autoPurgeUIData.WarmUpPump2Visible == true)
            {
                lineNum++;
            }
            if (this._autoPurgeUIData.WarmUpPump3Visible == true)
            {
                lineNum++;
            }
            if (this._autoPurgeUIData.WarmUpPump4Visible == true)
            {
                lineNum++;
            }
 
            // グループボックスのサイズを変更
            locaX = this._ultraGroupBoxWarmUp.Size.Width;
            locaY = (lineNum * AutoPurgeUI.LINE_SIZE_HEIGHT) + AutoPurgeUI.GROUPBOX_SIZE_OFFSET
                + ((lineNum - 1) * AutoPurgeUI.LINE_SIZE_HEIGHT_OFFSET);
            groupSize = new Size(locaX, locaY);
            this._ultraGroupBoxWarmUp.Size = groupSize;
        }

        /// <summary>
        /// RIパージコントロールグループ表示ステータスを更新
        /// </summary>
        private void UpdateDisplayRIDetectorPurgeGroup()
        {
            // numVisiblepanel counts the visible detector rows and locaY tracks where the next row
            // would start.
            int numVisiblepanel = 0;
            int locaX = 0;
            int locaY = AutoPurgeUI.PANEL_DEFAULT_LOC_Y;

            if (this._autoPurgeUIData.RIDetectorA_PurgeVisible == true)
            {
                // A
                numVisiblepanel++;
                // Panel A is not moved. It is only measured, so when A is visible, B goes one
                // A-height plus PANEL_LOC_OFFSET below PANEL_DEFAULT_LOC_Y.
                locaY = locaY + this._ultraPanelRIDetectorA.Height + AutoPurgeUI.PANEL_LOC_OFFSET;
            }

            if (this._autoPurgeUIData.RIDetectorB_PurgeVisible == true)
            {
                // B
                numVisiblepanel++;
                // When A is hidden, locaY is still PANEL_DEFAULT_LOC_Y, so B moves up into the
                // first slot.
                locaX = this._ultraPanelRIDetectorB.Location.X;
                Point pointDemo = new Point(locaX, locaY);
                this._ultraPanelRIDetectorB.Location = pointDemo;
            }

            locaX = this._ultraGroupBoxRIPurge.Size.Width;
            // These are the same constants as the other groups, referenced without the class
            // prefix. Both rows visible give 2 × LINE_SIZE_HEIGHT + GROUPBOX_SIZE_OFFSET +
            // LINE_SIZE_HEIGHT_OFFSET.
            locaY = (numVisiblepanel * LINE_SIZE_HEIGHT) + GROUPBOX_SIZE_OFFSET
                + ((numVisiblepanel - 1) * LINE_SIZE_HEIGHT_OFFSET);
            Size sizeDemo = new Size(locaX, locaY);
            this._ultraGroupBoxRIPurge.Size = sizeDemo;
        }

        /// <summary>
        /// パージ後実行グループの表示更新
        /// </summary>
        private void UpdateDisplayAfterPurgeGroup()
        {
            // ポンプのみの場合画面を詰める
            if (this._autoPurgeUIData.PumpOnAfterPurgeVisible == true && this._autoPurgeUIData.OvenOnAfterPurgeVisible == false)
            {
                // ポンプ表示位置を変更
                this._ultraPanelTurnPumpOn.Location = this._ultraPanelTurnOvenOn.Location;

                // In the pump-only case, the pump-on panel has just taken the oven-on panel's
                // location, so the box needs room for one row only and keeps its width.
                int locaX = this._ultraGroupBoxExecuteAfter.Size.Width;
                // This is the formula with a line count of one: no gap term.
                int locaY = (AutoPurgeUI.LINE_SIZE_HEIGHT) + AutoPurgeUI.GROUPBOX_SIZE_OFFSET;
                Size groupSize = new Size(locaX, locaY);
                this._ultraGroupBoxExecuteAfter.Size = groupSize;
            }
            // オーブンのみの場合下詰めのみ
            else if (this._autoPurgeUIData.PumpOnAfterPurgeVisible == false && this._autoPurgeUIData.OvenOnAfterPurgeVisible == true)
            {
                // In the oven-only case, the pump-on panel stays where it is and only the box is
                // shortened to one row, cutting off the space below the oven row.
                int locaX = this._ultraGroupBoxExecuteAfter.Size.Width;
                int locaY = (AutoPurgeUI.LINE_SIZE_HEIGHT) + AutoPurgeUI.GROUPBOX_SIZE_OFFSET;
                Size groupSize = new Size(locaX, locaY);
                this._ultraGroupBoxExecuteAfter.Size = groupSize;
            }
            else
            {
                // When both rows or neither are visible, the constructor-captured location and
                // size are restored. This undoes any earlier compaction, since the pump-only
                // branch overwrote the panel's location.
                this._ultraPanelTurnPumpOn.Location = this._turnPumpOnDefaultLocation;
                this._ultraGroupBoxExecuteAfter.Size = this._executeAfterDefaultSize;
            }
        }
        #endregion

        #region "Event Handler"
        /// <summary>
        /// オートパージ開始要求の戻り値を受信するイベント
        /// </summary>
        /// <param name="xmlResponse">IFからの戻り値</param>
        private void _provider_DoAutoPurgeResponse(string xmlResponse)
        {
        }

        /// <summary>
        /// オートパージ中断要求の戻り値を受信するイベント
        /// </summary>
        /// <param name="xmlResponse">IFからの戻り値</param>
        private void _provider_CancelAutoPurgResponse(string xmlResponse)
        {
        }

        /// <summary>
        /// Runボタン押下
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonRun_Click(object sender, System.EventArgs e)
        {
            // DoAutoPurge is called only when a provider is set and it reports ready. Otherwise
            // the click is ignored silently. The ready flag passed to SetReadyState is not
            // consulted here.
            if (this._provider != null && this._provider.IsReadyForAutoPurge() == true)
            {
                this._provider.DoAutoPurge();
            }
        }

        /// <summary>
        /// Cancel Allボタン押下
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonCancelAll_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                // Every cancel-type button funnels into the same CancelAutoPurge call. The buttons
                // differ only in the integer they pass; this one passes -2.
                this._provider.CancelAutoPurge(-2);
            }
        }

        /// <summary>
        /// 最初のラインのキャンセルボタンをクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonCanselFirst_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                // The four pump-line buttons pass 0, 1, 2 and 3 in first-to-fourth order.
                this._provider.CancelAutoPurge(0);
            }
        }

        /// <summary>
        /// 2番目のラインのキャンセルボタンをクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonCanselSecond_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                // The second pump line's button passes 1.
                this._provider.CancelAutoPurge(1);
            }
        }

        /// <summary>
        /// 3番目のラインのキャンセルボタンをクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonCanselThird_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                // The third pump line's button passes 2.
                this._provider.CancelAutoPurge(2);
            }
        }

        /// <summary>
        /// 4番目のラインのキャンセルボタンをクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonCanselFourth_Click(object sender, System.EventArgs e)
        {
            if (this._provider != null)
            {
                // The fourth pump line's button passes 3.
                this._provider.CancelAutoPurge(3);
            }
        }

        /// <summary>
        /// オートサンプラー(パージOFF)のキャンセルボタンをクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonAutosamlerPurgeOffCancel_Click(object sender, EventArgs e)
        {
            if (this._provider != null)
            {
                // The autosampler purge-off cancel passes 4.
                this._provider.CancelAutoPurge(4);
            }
        }

        /// <summary>
        /// オートサンプラー(パージON)のキャンセルボタンをクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonAutosamlerPurgeOnCancel_Click(object sender, EventArgs e)
        {
            if (this._provider != null)
            {
                // This passes the same 4 as the purge-off cancel button, so the provider receives
                // an identical request from either autosampler cancel button.
                this._provider.CancelAutoPurge(4);
            }
        }

        /// <summary>
        /// スキップボタンのクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonAutosamlerPurgeOnSkip_Click(object sender, EventArgs e)
        {
            if (this._provider != null)
            {
                // Skip goes through CancelAutoPurge too, distinguished from the cancel buttons
                // only by the value -3.
                this._provider.CancelAutoPurge(-3);
            }
        }

        /// <summary>
        /// Initial Concentrate Control Groupのキャンセルボタンが押されたときのイベント
        /// </summary>
        /// <param name="sender">ボタンオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonInitConcCancel_Click(object sender, EventArgs e)
        {
            if (this._provider != null)
            {
                // The initial-concentrate cancel passes 5.
                this._provider.CancelAutoPurge(5);
            }
        }

        /// <summary>
        /// Warm Up Control Groupのキャンセルボタンが押されたときのイベント
        /// </summary>
        /// <param name="sender">ボタンオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonWarmUpCancel_Click(object sender, EventArgs e)
        {
            if (this._provider != null)
            {
                // The warm-up cancel passes 6.
                this._provider.CancelAutoPurge(6);
            }
        }

        /// <summary>
        /// Closeボタン押下
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonClose_Click(object sender, EventArgs e)
        {
            // 本コントロールを表示しているParentFormにCloseされたことを通知する
            if (Close != null)
            {
                // The clicked button, not this control, is passed on as the sender. With no
                // subscriber, the click has no effect.
                Close(sender, e);
            }
        }
        /// <summary>
        /// ヘルプボタンの処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraButtonHelp_Click(object sender, EventArgs e)
        {
            // The Help button and the HelpRequested event share ShowHelp, so both open the same
            // help topic.
            this.ShowHelp();
        }

        /// <summary>
        /// ヘルプ画面表示処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="hlpevent">イベント引数</param>
        private void AutoPurgeUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp();
        }

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        private void ShowHelp()
        {
            // The help id comes from the fixed UC_Autopurge entry, whatever the current purge
            // state or visible groups.
            string id = HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Autopurge);

            // _systemType is whatever SetSystemType last stored, or null if it was never called.
            HelpProcedure.ShowHelp(this, id, this._systemType);
        }

        /// <summary>
        /// RI DetectorAのキャンセルボタンが押されたときのイベント
        /// </summary>
        /// <param name="sender">ボタンオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ultraButtonRIDetectorAPurgeOnCancel_Click(object sender, EventArgs e)
        {
            if (this._provider != null)
            {
                // The RI detector A cancel passes 7.
                this._provider.CancelAutoPurge(7);
            }
        }

        /// <summary>
        /// RI DetectorBのキャンセルボタンが押されたときのイベント
        /// </summary>
        /// <param name="sender">ボタンオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ultraButtonRIDetectorBPurgeOnCancel_Click(object sender, EventArgs e)
        {
            if (this._provider != null)
            {
                // The RI detector B cancel passes 8.
                this._provider.CancelAutoPurge(8);
            }
        }
        #endregion

        /// <summary>
        /// リソースのクリーンアップ処理
        /// </summary>
        /// <param name="disposing">破棄の必要があるときはtrue、それ以外はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // This runs before the components and base disposal, and on both the disposing and
            // finalizer paths, so the provider subscriptions are removed either way.
            this.OnDispose();
            
            // The designer container is disposed only on the explicit path; on the finalizer path,
            // managed objects are left alone.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Controls"
        /// <summary>
        /// This is the designer container that Dispose releases on the explicit disposal path.
        /// </summary>
        private IContainer components;
        private UltraButton _ultraButtonClose;
        private UltraGroupBox _ultraGroupBoxExecuteAfter;
        private UltraLabel _ultraLabelTurnPumpOnLabel;
        private UltraLabel _ultraLabelExecuteAfterOvenOnLabel;
        private UltraPanel _ultraPanelInitConc;
        private UltraLabel _ultraLabelInitConcProgress;
        private UltraButton _ultraButtonInitConcCancel;
        private UltraLabel _ultraLabelInitConcTimeUnit;
        private UltraLabel _ultraLabelInitConcTime;
        private UltraGroupBox _ultraGroupBoxWarmUp;
        private UltraPanel _ultraPanelWarmUpPumpA;
        private UltraLabel _ultraLabelWarmUPumpAFlowUnit;
        private UltraLabel _ultraLabelWarmUPumpAFlow;
        private UltraLabel _ultraLabelPumpAFlowName;
        private UltraLabel _ultraLabelWarmUpProgress;
        private UltraButton _ultraButtonWarmUpCancel;
        private UltraLabel _ultraLabelWaitTimeUnit;
        private UltraLabel _ultraLabelWaitTimeVal;
        private UltraLabel _ultraLabelWaitTime;
        private UltraGroupBox _ultraGroupBoxInitConc;
        private UltraGroupBox _ultraGroupBoxAutosampler;
        private UltraPanel _ultraPanelRinsePort3;
        private UltraLabel _ultraLabelRinsePort3Name;
        private UltraLabel _ultraLabelRinsePort3Progress;
        private UltraLabel _ultraLabelRinsePort3TimeUnit;
        private UltraLabel _ultraLabelRinsePort3Time;
        private UltraLabel _ultraLabelRinsePort3;
        private UltraPanel _ultraPanelRinsePort2;
        private UltraLabel _ultraLabelRinsePort2Name;
        private UltraLabel _ultraLabelRinsePort2Progress;
        private UltraLabel _ultraLabelRinsePort2TimeUnit;
        private UltraLabel _ultraLabelRinsePort2Time;
        private UltraLabel _ultraLabelRinsePort2;
        private UltraPanel _ultraPanelRinsePort1;
        private UltraLabel _ultraLabelRinsePort1Name;
        private UltraLabel _ultraLabelRinsePort1Progress;
        private UltraLabel _ultraLabelRinsePort1TimeUnit;
        private UltraLabel _ultraLabelRinsePort1Time;
        private UltraLabel _ultraLabelRinsePort1;
        private UltraButton _ultraButtonAutosamlerPurgeOnSkip;
        private UltraButton _ultraButtonAutosamlerPurgeOnCancel;
        private UltraPanel _ultraPanelMeasuringLine;
        private UltraLabel _ultraLabelMeasuringLineName;
        private UltraLabel _ultraLabelMeasuringLineProgress;
        private UltraLabel _ultraLabelMeasuringLineTimeUnit;
        private UltraLabel _ultraLabelMeasuringLineTime;
        private UltraLabel _ultraLabelMeasuringLine;
        private UltraPanel _ultraPanelFourthLine;
        private UltraLabel _ultraLabelFourthLineName;
        private UltraLabel _ultraLabelFourthLineProgress;
        private UltraButton _ultraButtonCanselFourth;
        private UltraLabel _ultraLabelFourthLineTimeUnit;
        private UltraLabel _ultraLabelFourthLineTime;
        private UltraLabel _ultraLabelFourthLine;
        private UltraGroupBox _ultraGroupBoxPump;
        private UltraPanel _ultraPanelThirdLine;
        private UltraLabel _ultraLabelThirdLineName;
        private UltraLabel _ultraLabelThirdLineProgress;
        private UltraButton _ultraButtonCanselThird;
        private UltraLabel _ultraLabelThirdLineTimeUnit;
        private UltraLabel _ultraLabelThirdLineTime;
        private UltraLabel _ultraLabelThirdLine;
        private UltraPanel _ultraPanelFirstLine;
        private UltraLabel _ultraLabelFirstLineName;
        private UltraLabel _ultraLabelFirstLineProgress;
        private UltraButton _ultraButtonCanselFirst;
        private UltraLabel _ultraLabelFirstLineTimeUnit;
        private UltraLabel _ultraLabelFirstLineTime;
        private UltraLabel _ultraLabelFirstLine;
        private UltraPanel _ultraPanel_Remain;
        private UltraButton _ultraButtonCancelAll;
        private UltraButton _ultraButtonRun;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar _ultraProgressBarRemain;
        private UltraLabel _ultraLabelRemainTimeUnit;
        private UltraLabel _ultraLabelRemainTime;
        private UltraLabel _ultraLabelRemain;
        /// <summary>
        /// The constructor sets its DataSource to _autoPurgeUIData.
        /// </summary>
        private BindingSource _autoPurgeUIDatabindingSource;
        private UltraButton _ultraButtonHelp;
        private UltraPanel _ultraPanelAutosampler;
        private UltraButton _ultraButtonAutosamlerPurgeOffCancel;
        private UltraLabel _ultraLabelAutosamplerProgress;
        private UltraLabel _ultraLabelAutosamplerTimeUnit;
        private UltraLabel _ultraLabelAutosamplerTime;
        private UltraPanel _ultraPanelSecondLine;
        private UltraLabel _ultraLabelSecondLineName;
        private UltraLabel _ultraLabelSecondLineProgress;
        private UltraButton _ultraButtonCanselSecond;
        private UltraLabel _ultraLabelSecondLineTimeUnit;
        private UltraLabel _ultraLabelSecondLineTime;
        private UltraLabel _ultraLabelSecondLine;
        /// <summary>
        /// UpdateUI moves this panel to just below the last visible group and derives the control
        /// height from its bottom edge.
        /// </summary>
        private UltraPanel _ultraPanelOperateButton;
        private UltraPanel _ultraPanelWarmUp;
        private UltraLabel _ultraLabelTurnPumpOn;
        private UltraLabel _ultraLabelExecuteAfterOvenOn;
        private UltraPanel _ultraPanelTurnOvenOn;
        /// <summary>
        /// UpdateDisplayAfterPurgeGroup moves this panel between the oven-on panel's location and
        /// its own default location.
        /// </summary>
        private UltraPanel _ultraPanelTurnPumpOn;
        /// <summary>
        /// Placed and counted as a line only on a full autosampler layout pass.
        /// </summary>
        private UltraPanel _ultraPanelSamplerButtons;
        /// <summary>
        /// Its height comes from the number of visible detector rows, which can be zero, one or
        /// two.
        /// </summary>
        private UltraGroupBox _ultraGroupBoxRIPurge;
        private UltraPanel _ultraPanelRIDetectorB;
        private UltraLabel _ultraLabelRIDetectorB;
        private UltraLabel _ultraLabelRIDetectorBTime;
        private UltraPanel _ultraPanelRIDetectorA;
        private UltraLabel _ultraLabelRIDetectorA;
        private UltraLabel _ultraLabelRIDetectorATime;
        private UltraLabel _ultraLabelRIDetectorATimeUnit;
        private UltraLabel _ultraLabelRIDetectorBTimeUnit;
        private UltraLabel _ultraLabelRIDetectorBPurgeProgress;
        private UltraLabel _ultraLabelRIDetectorAPurgeProgress;
        private UltraButton _ultraButtonRIDetectorBPurgeOnCancel;
        private UltraButton _ultraButtonRIDetectorAPurgeOnCancel;
        private UltraPanel _ultraPanelWarmUpPumpD;
        private UltraLabel _ultraLabelWarmUPumpDFlowUnit;
        private UltraLabel _ultraLabelWarmUPumpDFlow;
        private UltraLabel _ultraLabelPumpDFlowName;
        private UltraPanel _ultraPanelWarmUpPumpB;
        private UltraLabel _ultraLabelWarmUPumpBFlowUnit;
        private UltraLabel _ultraLabelWarmUPumpBFlow;
        private UltraLabel _ultraLabelPumpBFlowName;
        private UltraPanel _ultraPanelWarmUpPumpC;
        private UltraLabel _ultraLabelWarmUPumpCFlowUnit;
        private UltraLabel _ultraLabelWarmUPumpCFlow;
        private UltraLabel _ultraLabelPumpCFlowName;
        #endregion
    }
}
