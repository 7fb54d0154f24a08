/*
 * Binds a back-flush settings panel to the method data of one AFT. The constructor points each
 * control at a method parameter by ID. SetViewModel relabels the back-flush outlet pressure from
 * the module's unit type, and UpdateUI shrinks the two group boxes once to fit hidden rows.
 * UIValueChanged reruns cross-field checks whenever one of the watched values changes. Acquisition
 * pressure and flow rows show the injector's carrier-gas values when an injector method exists,
 * and the back-flush pressure check decides whether the dead-time row or a substitute label panel
 * is shown.
 */
namespace Calvetix.GCDriver.GC2030UI.Method
{
    using System;
    using System.Windows.Forms;
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCDriver.GC2030Method;
    using Calvetix.GCDriver.GC2030UI.Method.UIControl;
    using Calvetix.GCDriver.GCUIControl;
    using Calvetix.GCDriver.Unit;
    using Calvetix.GCGenericUI;
    using Calvetix.TalleDex.GC2Def;
    using Calvetix.TalleDex.GCInstTool2;


    /// <summary>
    /// Back flush method UI Contents class.
    /// </summary>
    public partial class AftBackFlushUIContents : AftUIBase
    {
        #region Member variables

        /// <summary>
        /// Flag previously executed.
        /// </summary>
        private bool _initialized = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AftBackFlushUIContents"/> class.
        /// </summary>
        /// <param name="gczMethodData">GCZ Method Data</param>
        /// <param name="lineNo">Line No</param>
        /// <param name="aftNo">AFT No</param>
        public AftBackFlushUIContents(
            GCZMethodData gczMethodData,
            ELineNo lineNo,
            AFTNo aftNo)
            : base(gczMethodData, lineNo, aftNo)
        {
            // InitializeComponent must run first, because every control assigned below is created
            // there and the fields are null until then.
            this.InitializeComponent();

            // Replaces the designer's "Inj Pressure:" caption on the acquisition row with a
            // resource string.
            this._dblInjPress.SetOverrideDisplayName(MethodUIResources.AFT_DispInjPress);

            // The checks in UIValueChanged pick their branch by comparing e.ID with these IDs, so
            // each control must get the ID of the parameter it edits.
            this._bchkBackFlush.ID = this.AftMethodInfo.BackFlush.EnableBF.GetID();
            this._dblBackFlushTime.ID = this.AftMethodInfo.BackFlush.StartTimeBF.GetID();

            this._dblApcPress.ID = this.AftMethodInfo.APCPressure.GetID();
            this._dblRestrictorFlow.ID = this.AftMethodInfo.R1Flow.GetID();

            this._dblBfApcPress.ID = this.AftMethodInfo.BackFlush.APCPressBF.GetID();
            this._dblBfInjPress.ID = this.AftMethodInfo.BackFlush.InjPressBF.GetID();
            // The override caption and its enabling flag are set together for the back-flush
            // injection pressure row.
            this._dblBfInjPress.OverrideDisplayString = MethodUIResources.InjPressureBF;
            this._dblBfInjPress.UseOverrideDisplayString = true;
            this._dblBfColumnFlow.ID = this.AftMethodInfo.BackFlush.ColumnFlowBF.GetID();
            this._dblBfColumnFlow.SetOverrideDisplayName(MethodUIResources.ColumnFlowBF);
            this._dblBfLinearVerocity.ID = this.AftMethodInfo.BackFlush.LVelocityBF.GetID();
            this._dblBfLinearVerocity.SetOverrideDisplayName(MethodUIResources.LinearVelocityBF);
            this._dblBfRestrictorFlow.ID = this.AftMethodInfo.BackFlush.RestrictorFlowBF.GetID();

            // Read-only dead-time value; whether it or the substitute label panel is visible is
            // decided later by the back-flush pressure check.
            this._dblBfDeadTime.ID = this.AftMethodInfo.BackFlush.DeadTimeBF.GetID();

            // Carrier Gasの情報はInjectorから取得したのを表示する
            if (this.InjMethodInfo != null)
            {
                // Only when an injector method exists; otherwise these three rows keep the
                // designer's null ID.
                this._dblInjPress.ID = this.InjMethodInfo.
                    CarrierGas.Pressure.GetID();
                this._dblColumnFlow.ID = this.InjMethodInfo.
                    CarrierGas.ColumnFlow.GetID();
                this._dblLinearVerocity.ID = this.InjMethodInfo.
                    CarrierGas.LinearVelocity.GetID();
            }
        }

        #endregion

        #region Override Method

        /// <summary>
        /// Sets values ​​for view model.
        /// </summary>
        /// <param name="viewModel">View Model</param>
        /// <param name="configData">GCZ Config Data</param>
        /// <param name="uiTitle">UI Title</param>
        public override void SetViewModel(IViewModelStruct viewModel, GCZConfigData configData, string uiTitle)
        {
            //バックフラッシュ時の、カラム出口圧力表示UIを切り替える

            base.SetViewModel(viewModel, configData, uiTitle);

            // The base call comes first; this lookup reads this.ConfigData rather than the
            // configData argument.
            AFTModuleConfig aftModuleConfig = this.ConfigData.Modules.GCAFTs.GetModuleConfig(this.AftNo);
            // The caption for back-flush APC pressure is chosen from the module's unit type,
            // replacing the designer's "APC pressure:".
            string strDisplayName = GetColumOutPressureDisplayName(aftModuleConfig.UnitType.GetEnumValue());

            //UIのセッティング
            this._dblBfApcPress.OverrideDisplayString = strDisplayName;
            this._dblBfApcPress.UseOverrideDisplayString = true;
        }

        /// <summary>
        /// Update UI Control.
        /// </summary>
        public override void UpdateUI()
        {
            // Base update runs before the control visibilities are copied to their panels below.
            base.UpdateUI();

            // Runs once only: the height changes below are added to the current height, so a
            // second run would subtract hidden rows again and shrink the group boxes further.
            if (!this._initialized)
            {
                // 非表示のControl分の高さを差し引く
                // ** AccquisitionPanel **
                // APC Pressure
                this._pnlApcPress.Visible = this._dblApcPress.Visible;
                // Inj pressure
                this._pnlInjPress.Visible = this._dblInjPress.Visible;
                // Column flow
                this._pnlColumnFlow.Visible = this._dblColumnFlow.Visible;
                // Linear velocity
                this._pnlLinearVerocity.Visible = this._dblLinearVerocity.Visible;
                // Restrictor flow
                this._pnlRestrictorFlow.Visible = this._dblRestrictorFlow.Visible;

                // ** Back flushPanel **
                // APC Pressure
                this._pnlBfApcPress.Visible = this._dblBfApcPress.Visible;
                // Inj pressure
                this._pnlBfInjPress.Visible = this._dblBfInjPress.Visible;
                // Column flow
                this._pnlBfColumnFlow.Visible = this._dblBfColumnFlow.Visible;
                // Linear velocity
                this._pnlBfLinearVerocity.Visible = this._dblBfLinearVerocity.Visible;
                // Restrictor flow
                this._pnlBfRestrictorFlow.Visible = this._dblBfRestrictorFlow.Visible;
                // Dead time
                this._pnlBfDeadTime.Visible = this._dblBfDeadTime.Visible;

                // Accumulates minus the height of each hidden row. For example, with APC pressure
                // and restrictor flow hidden and each panel 25 px high, diffsHeight ends at -50
                // and the acquisition box shrinks by 50.
                int diffsHeight = 0;    // 差分高さ
                // ** AccquisitionPanel **
                // APC Pressure
                diffsHeight -= this._pnlApcPress.Visible ? 0 : this._pnlApcPress.Height;
                // Inj pressure
                diffsHeight -= this._pnlInjPress.Visible ? 0 : this._pnlInjPress.Height;
                // Column flow
                diffsHeight -= this._pnlColumnFlow.Visible ? 0 : this._pnlColumnFlow.Height;
                // Linear velocity
                diffsHeight -= this._pnlLinearVerocity.Visible ? 0 : this._pnlLinearVerocity.Height;
                // Restrictor flow
                diffsHeight -= this._pnlRestrictorFlow.Visible ? 0 : this._pnlRestrictorFlow.Height;

                // Applies the acquisition total before the variable is reused for the back-flush
                // group.
                this._grpAcquisition.Height += diffsHeight;

                // Reset so the back-flush group is sized only by its own hidden rows.
                diffsHeight = 0;    // 差分高さ
                // ** Back flushPanel **
                // APC Pressure
                diffsHeight -= this._pnlBfApcPress.Visible ? 0 : this._pnlBfApcPress.Height;
                // Inj pressure
                diffsHeight -= this._pnlBfInjPress.Visible ? 0 : this._pnlBfInjPress.Height;
                // Column flow
                diffsHeight -= this._pnlBfColumnFlow.Visible ? 0 : this._pnlBfColumnFlow.Height;
                // Linear velocity
                diffsHeight -= this._pnlBfLinearVerocity.Visible ? 0 : this._pnlBfLinearVerocity.Height;
                // Restrictor flow
                diffsHeight -= this._pnlBfRestrictorFlow.Visible ? 0 : this._pnlBfRestrictorFlow.Height;
                // Dead time
                diffsHeight -= this._pnlBfDeadTime.Visible ? 0 : this._pnlBfDeadTime.Height;

                // The substitute dead-time panel lives inside _pnlBfDeadTime, so it can only
                // appear if that panel was visible when this ran.
                this._grpBackFlush.Height += diffsHeight;

                // 一度実行されたらフラグを立てて、再度実行されないようにする
                this._initialized = true;
            }
        }

        #endregion

        #region Protected Override

        /// <summary>
        /// When a value change occurs for the UI control
        /// </summary>
        /// <param name="sender">event option</param>
        /// <param name="e">event argument</param>
        protected override void UIValueChanged(
            object sender,
            OnUIValueChangedEventArgs e)
        {
            // Base handling runs before the cross-field checks below.
            base.UIValueChanged(sender, e);

            // カラム流量チェック
            if (e.ID.Equals(this._dblColumnFlow.ID) ||
                e.ID.Equals(this._dblRestrictorFlow.ID))
            {
                // カラム流量設定値チェック
                string warningText = this.CheckColumnFlowLarger(
                    this._dblColumnFlow.ID,
                    this._dblRestrictorFlow.ID, string.Empty, string.Empty);

                // Restrictor flow takes the column-flow warning if there is one; only when it is
                // empty does it get its own fluctuation check.
                this._dblColumnFlow.WarningText = warningText;
                // リストリクター流量チェック
                this._dblRestrictorFlow.WarningText =
                    string.IsNullOrEmpty(warningText) ?
                    this.CheckExcessiveFluctuation(this._dblRestrictorFlow.ID) : warningText;

                // メッセージリスト更新
                this.AddWarningMessage(
                    this._dblColumnFlow,
                    this._dblColumnFlow.ID,
                    warningText);
                // Both fields are passed to the message list on every change, including when the
                // warning text is empty.
                this.AddWarningMessage(
                    this._dblRestrictorFlow,
                    this._dblRestrictorFlow.ID,
                    this._dblRestrictorFlow.WarningText);
            }

            // APC圧力チェック
            if (e.ID.Equals(this._dblApcPress.ID) ||
                e.ID.Equals(this._dblInjPress.ID))
            {
                // APC圧力設定値チェック
                string warningText = this.CheckAPCPressHigher(
                    this._dblApcPress.ID,
                    this._dblInjPress.ID);

                // One check covers the pair, so the same text marks both APC and injection
                // pressure.
                this._dblApcPress.WarningText = warningText;
                this._dblInjPress.WarningText = warningText;

                // メッセージリスト更新
                this.AddWarningMessage(
                    this._dblApcPress,
                    this._dblApcPress.ID,
                    warningText);
                // Injection pressure is registered alongside APC pressure with the same text.
                this.AddWarningMessage(
                    this._dblInjPress,
                    this._dblInjPress.ID,
                    warningText);
            }

            // BackFlush圧力チェック
            if (e.ID.Equals(this._dblBfInjPress.ID) ||
                e.ID.Equals(this._dblBfApcPress.ID))
            {
                // BackFlush注入圧力の設定値チェック
                string warningText;
                // The boolean result, separate from the warning text, drives the dead-time display
                // below.
                bool result = this.CheckInjPressHigher(
                    this._dblBfInjPress.ID,
                    this._dblBfApcPress.ID,
                    out warningText);

                // WarningマークをUI上につける
                this._dblBfInjPress.WarningText = warningText;
                // Both back-flush pressure fields share the same warning from one check.
                this._dblBfApcPress.WarningText = warningText;

                // メッセージリスト更新
                this.AddWarningMessage(
                    this._dblBfInjPress,
                    this._dblBfInjPress.ID,
                    warningText);
                // Both back-flush pressure fields are registered with the message list.
                this.AddWarningMessage(
                    this._dblBfApcPress,
                    this._dblBfApcPress.ID,
                    warningText);

                // On a failed check the dead-time control is replaced by a label panel so the
                // group box shows a fixed text instead of the computed value.
                if (result == false)
                {
                    // UIグループボックス上では0に見せるため、DeadTimeの表示場所にLabel(Deadtime:0min)を表示する
                    this._pnlDeadTimeInvalid.Left = this._dblBfDeadTime.Left;
                    // Moves the substitute panel onto the dead-time control's position so it takes
                    // its place in the row.
                    this._pnlDeadTimeInvalid.Top = this._dblBfDeadTime.Top;
                    // Reuses the control's caption so the substitute label reads the same as the
                    // hidden row.
                    this._lblDeadTime.Text = this._dblBfDeadTime.DisplayString;
                    // Shows the substitute panel before the original control is hidden.
                    this._pnlDeadTimeInvalid.Visible = true;

                    // The original control stays hidden until a later check passes.
                    this._dblBfDeadTime.Visible = false;
                }
                else
                {
                    // On a passing check the real dead-time control comes back.
                    this._dblBfDeadTime.Visible = true;
                    // The substitute panel is hidden again once the real control is shown.
                    this._pnlDeadTimeInvalid.Visible = false;
                }
            }

            // リストリクター流量チェック
            if (e.ID.Equals(this._dblBfRestrictorFlow.ID))
            {
                // リストリクター流量設定値チェック
                string warningText = this.CheckExcessiveFluctuation(this._dblBfRestrictorFlow.ID);

                // WarningマークをUI上につける
                this._dblBfRestrictorFlow.WarningText = warningText;

                // メッセージリスト更新
                this.AddWarningMessage(
                    this._dblBfRestrictorFlow,
                    this._dblBfRestrictorFlow.ID,
                    warningText);
            }
        }

        #endregion
    }
}
