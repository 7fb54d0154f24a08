/*
 * Builds the auto-purge window as a four-column table whose labels and buttons are data-bound to
 * one AutoPurgeUIData object through a BindingSource, so the window shows whatever that object
 * holds. The owner feeds config, status, method and readiness through the Set methods, which only
 * pass them on to the data object; its PropertyChanged event then refreshes every binding. Button
 * clicks go the other way, to the IAutoPurgeServiceProvider given by SetAutoPurgeServiceProvider,
 * and do nothing while no provider is set. The Close event lets the owner close the window.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.SystemController.Action
{
    /// <summary>
    /// オートパージUI: AutoPurgeUIData の各行 (ポンプ、オートサンプラ、初期濃度、ウォームアップ、
    /// RI検出器、パージ後) を表示し、実行・中止のボタンを IAutoPurgeServiceProvider へ渡す。
    /// Cancel codes: all -2, skip -3, pump lines 0-3, sampler 4, initial concentration 5,
    /// warm-up 6, RI detectors A/B 7/8.
    /// </summary>
    public partial class AutoPurgeUI
    {
        public event EventHandler Close = null;

        private IContainer components = null;
        private readonly BindingSource _autoPurgeUIDatabindingSource = new BindingSource();
        private readonly TableLayoutPanel _table = new TableLayoutPanel();
        private AutoPurgeUIData _autoPurgeUIData = new AutoPurgeUIData();
        private IAutoPurgeServiceProvider _provider = null;
        private string _systemType = null;

        public AutoPurgeUI()
        {
            // The columns are name, time, progress and cancel button. Each Row call fills the row
            // at the current RowCount and then increments it, so rows appear in call order.
            _table.ColumnCount = 4;
            _table.AutoSize = true;
            _table.Dock = DockStyle.Fill;
            this.Controls.Add(_table);
            this.Name = "AutoPurgeUI";
            this.Text = Properties.Resources.Caption_AutoPurgeUI;

            // The first row shows only the remaining time and overall progress, with no name, no
            // visibility binding and no button, so it is always shown.
            Row(null, "RemainTime", "RemainProgressBarValue", null, null, null);
            Row("PumpFirstPurgeName", "PumpFirstPurgeTime", "PumpFirstPurgeProgress", "PumpFirstLineVisible", "PumpFirstCancelButtonEnable", (s, e) => Cancel(AutoPurgeLine.LINE1));
            Row("PumpSecondPurgeName", "PumpSecondPurgeTime", "PumpSecondPurgeProgress", "PumpSecondLineVisible", "PumpSecondCancelButtonEnable", (s, e) => Cancel(AutoPurgeLine.LINE2));
            Row("PumpThirdPurgeName", "PumpThirdPurgeTime", "PumpThirdPurgeProgress", "PumpThirdLineVisible", "PumpThirdCancelButtonEnable", (s, e) => Cancel(AutoPurgeLine.LINE3));
            Row("PumpFourthPurgeName", "PumpFourthPurgeTime", "PumpFourthPurgeProgress", "PumpFourthLineVisible", "PumpFourthCancelButtonEnable", (s, e) => Cancel(AutoPurgeLine.LINE4));
            // The sampler-off row and the sampler-on row both cancel with SAMPLER; which of the
            // two shows depends on their own Visible properties.
            Row(null, "AutoSamplerOffPurgeTime", "AutoSamplerOffProgress", "AutoSamplerOffVisible", "AutoSamplerOffCancelButtonEnable", (s, e) => Cancel(AutoPurgeLine.SAMPLER));
            Row("AutoSamplerOnMeasuringLineName", "AutoSamplerOnMeasuringPurgeTime", "AutoSamplerOnMeasuringProgress", "AutoSamplerOnMeasuringVisible", "AutoSamplerOnCancelButtonEnable", (s, e) => Cancel(AutoPurgeLine.SAMPLER));
            // The first rinse row carries the skip button for all three rinse rows; rinse 2 and
            // rinse 3 have no button.
            Row("AutoSamplerOnRinse1Name", "AutoSamplerOnRinse1PurgeTime", "AutoSamplerOnRinse1Progress", "AutoSamplerOnRinse1Visible", "AutoSamplerOnSkipButtonEnable", (s, e) => Skip());
            Row("AutoSamplerOnRinse2Name", "AutoSamplerOnRinse2PurgeTime", "AutoSamplerOnRinse2Progress", "AutoSamplerOnRinse2Visible", null, null);
            Row("AutoSamplerOnRinse3Name", "AutoSamplerOnRinse3PurgeTime", "AutoSamplerOnRinse3Progress", "AutoSamplerOnRinse3Visible", null, null);
            Row(null, "InitConcTime", "InitConcProgress", "InitConcGroupBoxVisible", "InitConcCancelButtonEnable", (s, e) => Cancel(AutoPurgeLine.INITCONC));
            Row(null, "WarmUpWaitTime", "WarmUpProgress", "WarmUpGroupBoxVisible", "WarmUpCancelButtonEnable", (s, e) => Cancel(AutoPurgeLine.WARMUP));
            Row(null, "RIDetectorA_PurgeTime", "RIDetectorA_PurgeProgress", "RIDetectorA_PurgeVisible", "RIDetectorA_PurgeCancelButtonEnabled", ultraButtonRIDetectorAPurgeOnCancel_Click);
            Row(null, "RIDetectorB_PurgeTime", "RIDetectorB_PurgeProgress", "RIDetectorB_PurgeVisible", "RIDetectorB_PurgeCancelButtonEnabled", ultraButtonRIDetectorBPurgeOnCancel_Click);

            // Readiness is checked again at click time, since the Enabled binding only refreshes
            // after the data object has changed.
            Button run = AddButton("Run", "RunButtonEnable", (s, e) =>
            {
                if (_provider != null && _provider.IsReadyForAutoPurge())
                {
                    _provider.DoAutoPurge();
                }
            });
            Button cancelAll = AddButton(Properties.Resources.AutoPurgeUI_Cancel, "CancelAllButtonEnable", (s, e) => Cancel(AutoPurgeLine.ALL_LINE));
            Button close = AddButton("Close", null, (s, e) =>
            {
                if (Close != null)
                {
                    Close(this, EventArgs.Empty);
                }
            });
            // The button row leaves column 2 empty so Close sits in the last column. It is added
            // after all the purge rows because it uses the RowCount they leave behind.
            _table.Controls.Add(run, 0, _table.RowCount);
            _table.Controls.Add(cancelAll, 1, _table.RowCount);
            _table.Controls.Add(close, 3, _table.RowCount);
            _table.RowCount++;

            _autoPurgeUIDatabindingSource.DataSource = _autoPurgeUIData;
            // Any property change resets all bindings at once. When the change is raised off the
            // UI thread after the handle exists, the reset is posted with BeginInvoke so controls
            // are only touched on their own thread. ResetBindings(false) rereads the values
            // without rebuilding the binding metadata.
            _autoPurgeUIData.PropertyChanged += (s, e) =>
            {
                if (this.IsHandleCreated && this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(() => _autoPurgeUIDatabindingSource.ResetBindings(false)));
                    return;
                }
                _autoPurgeUIDatabindingSource.ResetBindings(false);
            };
        }

        /// <summary>表示データ (テスト・診断用に状態を読む)</summary>
        internal AutoPurgeUIData Data
        {
            get { return _autoPurgeUIData; }
        }

        public void SetConfigData(ConfigData configData)
        {
            _autoPurgeUIData.SetConfigData(configData);
        }

        public void SetStatusData(AutoPurgeStatus status)
        {
            _autoPurgeUIData.SetStatusData(status);
        }

        public void SetMethodData(AutoPurgeMethod method)
        {
            _autoPurgeUIData.SetMethodData(method);
        }

        public void SetReadyState(bool isReady)
        {
            _autoPurgeUIData.SetReadyState(isReady);
        }

        /// <summary>
        /// Null is ignored, so an earlier provider stays in place. Each non-null call adds one
        /// handler pair, which OnDispose removes for the current provider.
        /// </summary>
        public void SetAutoPurgeServiceProvider(IAutoPurgeServiceProvider provider)
        {
            if (provider != null)
            {
                _provider = provider;
                _provider.DoAutoPurgeResponse += _provider_DoAutoPurgeResponse;
                _provider.CancelAutoPurgResponse += _provider_CancelAutoPurgResponse;
            }
        }

        public void SetSystemType(string systemType)
        {
            _systemType = systemType;
        }

        /// <summary>
        /// Lets the owner show a skip at once, before the next status arrives.
        /// </summary>
        public void SkipButtonTriggered(AutoPurgeStatus status)
        {
            _autoPurgeUIData.SkipButtonTriggered(status);
        }

        /// <summary>
        /// Detaching the handlers and clearing the provider makes later button clicks no-ops,
        /// because Run, Cancel and Skip all check for null.
        /// </summary>
        private void OnDispose()
        {
            if (_provider == null)
            {
                return;
            }
            _provider.DoAutoPurgeResponse -= _provider_DoAutoPurgeResponse;
            _provider.CancelAutoPurgResponse -= _provider_CancelAutoPurgResponse;
            _provider = null;
        }

        /// <summary>The outcome shows through the next status; the responses need no handling here.</summary>
        private void _provider_DoAutoPurgeResponse(string xmlResponse)
        {
        }

        private void _provider_CancelAutoPurgResponse(string xmlResponse)
        {
        }

        /// <summary>
        /// Line codes come from AutoPurgeLine; with no provider set, the click is dropped without
        /// any message.
        /// </summary>
        private void Cancel(int line)
        {
            if (_provider != null)
            {
                _provider.CancelAutoPurge(line);
            }
        }

        /// <summary>
        /// Skip is sent through the cancel call with the AS_SKIP code, not as a separate request.
        /// </summary>
        private void Skip()
        {
            if (_provider != null)
            {
                _provider.CancelAutoPurge(AutoPurgeLine.AS_SKIP);
            }
        }

        /// <summary>
        /// One row: name, time, progress and a cancel button; each part follows its AutoPurgeUIData
        /// property (null = not shown).
        /// </summary>
        private void Row(string name, string time, string progress, string visible, string cancelEnabled, EventHandler cancel)
        {
            // A null name or a null handler leaves that cell empty. For example, the sampler-off
            // row has no name, so its time label still lands in column 1 and column 0 stays blank.
            Control[] cells = new Control[] { BoundLabel(name), BoundLabel(time), BoundLabel(progress),
                cancel == null ? null : AddButton(Properties.Resources.AutoPurgeUI_Cancel, cancelEnabled, cancel) };
            for (int i = 0; i < cells.Length; i++)
            {
                if (cells[i] == null)
                {
                    continue;
                }
                // The same visibility property is bound to every cell of the row, button included,
                // so a hidden line hides as a whole.
                if (visible != null)
                {
                    // Bindings are one-way (Never updates the source) with formatting on, so the
                    // controls only display data.
                    cells[i].DataBindings.Add(new Binding("Visible", _autoPurgeUIDatabindingSource, visible, true, DataSourceUpdateMode.Never));
                }
                _table.Controls.Add(cells[i], i, _table.RowCount);
            }
            _table.RowCount++;
        }

        private Label BoundLabel(string property)
        {
            if (property == null)
            {
                return null;
            }
            Label label = new Label();
            label.AutoSize = true;
            label.Name = property;
            label.DataBindings.Add(new Binding("Text", _autoPurgeUIDatabindingSource, property, true, DataSourceUpdateMode.Never));
            return label;
        }

        private Button AddButton(string text, string enabled, EventHandler click)
        {
            Button button = new Button();
            button.AutoSize = true;
            button.Text = text;
            // Buttons given no property, such as Close, stay enabled and keep the default name.
            if (enabled != null)
            {
                button.Name = enabled;
                button.DataBindings.Add(new Binding("Enabled", _autoPurgeUIDatabindingSource, enabled, true, DataSourceUpdateMode.Never));
            }
            button.Click += click;
            return button;
        }
    }
}
