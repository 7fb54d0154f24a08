/*
 * Shows a modal dialog that edits a list of integer and double parameters. Before showing it, the
 * caller passes a help procedure to the constructor, sets Title, HelpID and ReadOnly, and calls
 * SetSystemCheckParameters. On load, the dialog builds one NumericParameterUI row per parameter.
 * Each row's limits, default, unit and decimal places come from whichever capability interfaces
 * the parameter's Desc implements. OK checks every row for errors, writes the row values back into
 * the same parameter objects in order, and closes with DialogResult.OK. GetUpdateData then returns
 * that same list.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LCBaseUI
{
    public partial class SystemCheckSettingsUI : Form
    {
        #region SystemCheckParameter

        /// <summary>
        /// Base class for the dialog's entries. Name becomes the row label, and each subclass pairs
        /// a typed Value with a Desc that is probed for optional capabilities.
        /// </summary>
        public abstract class SystemCheckParameter
        {
            public string Name { get; set; }
        }
        public class SystemCheckParameterInt : SystemCheckParameter
        {
            public int Value { get; set; }
            public IUCKeyIdentificationInt Desc { get; set; }
        }
        public class SystemCheckParameterDouble : SystemCheckParameter
        {
            public double Value { get; set; }
            public IUCKeyIdentificationDouble Desc { get; set; }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// The list is stored by reference. OK mutates its entries in place, and GetUpdateData
        /// returns the same instance.
        /// </summary>
        private List<SystemCheckParameter> _systemCheckParameter = null;
        private string _title;
        /// <summary>
        /// タイトルを取得/設定する
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _helpID;
        /// <summary>
        /// ヘルプIDを取得/設定する
        /// </summary>
        public string HelpID
        {
            get { return _helpID; }
            set { _helpID = value; }
        }

        private bool _readOnly = false;
        /// <summary>
        /// 読み込みのみかを取得/設定する
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        /// <summary>
        /// Used by both the Help button and the HelpRequested event, which can be raised with F1,
        /// together with _helpID.
        /// </summary>
        private IHelpProcedure _helpProcedure;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckSettingsUI(IHelpProcedure helpProcedure)
        {
            InitializeComponent();

            _helpProcedure = helpProcedure;
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// ダイアログ表示前に必ず呼ばれるAPI
        /// </summary>
        /// <param name="systemCheckParameter"></param>
        public void SetSystemCheckParameters(List<SystemCheckParameter> systemCheckParameter)
        {
            // Must be called before the form loads, because Load builds the rows from this list.
            // If the list is null, Load returns early and no rows are created.
            _systemCheckParameter = systemCheckParameter;
        }

        /// <summary>
        /// データの取得 Showした後、DialogResult.OK で呼び出すと、入力されたデータが取得できる
        /// </summary>
        /// <returns></returns>
        public List<SystemCheckParameter> GetUpdateData()
        {
            return _systemCheckParameter;
        }

        #endregion

        #region イベント

        private void _ultraButtonInitialize_Click(object sender, EventArgs e)
        {
            // Only NumericParameterUI children are reset. Any other controls in the table are
            // skipped.
            for (int i = 0; i < _tableLayoutPanel.Controls.Count; i++)
            {
                var item = _tableLayoutPanel.Controls[i] as NumericParameterUI;
                if (item != null)
                {
                    item.Initialize();
                }
            }

            Update();
        }

        private void _ultraButtonOK_Click(object sender, EventArgs e)
        {
            // エラー判定
            List<string> updateValues = new List<string>();
            // A single row with an error aborts the whole click. The dialog stays open and no
            // parameter values are written.
            for(int i = 0; i < _tableLayoutPanel.Controls.Count; i++)
            {
                var item = _tableLayoutPanel.Controls[i] as NumericParameterUI;
                if (item != null)
                {
                    if (item.HasError())
                    {
                        return;
                    }

                    // Values are collected as strings in the table's row order. They are parsed
                    // back to the parameter's type below.
                    updateValues.Add(item.Value.ToString());
                }
            }

            // ii advances once per integer or double entry, so the entries are matched to the rows
            // by position. For example, with [Int, Double], updateValues[0] is parsed as an int
            // and updateValues[1] as a double.
            int ii = 0;
            foreach(var item in _systemCheckParameter)
            {
                if (item is SystemCheckParameterInt)
                {
                    (item as SystemCheckParameterInt).Value = int.Parse(updateValues[ii]);
                    ii++;
                }

                if (item is SystemCheckParameterDouble)
                {
                    (item as SystemCheckParameterDouble).Value = double.Parse(updateValues[ii]);
                    ii++;
                }
            }

            // Setting DialogResult before Close lets the caller of ShowDialog see OK and then call
            // GetUpdateData.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void _ultraButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void _ultraButtonHelp_Click(object sender, EventArgs e)
        {
            _helpProcedure.ShowHelp(this, _helpID);
        }

        private void SystemCheckSettingsUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            _helpProcedure.ShowHelp(this, _helpID);
        }

        private void SystemCheckSettingsUI_Load(object sender, EventArgs e)
        {
            _tableLayoutPanel.SuspendLayout();

            if (_systemCheckParameter == null)
            {
                return;
            }

            _tableLayoutPanel.RowCount = 0;
            int max = 0;
            // The window text is the caller's Title followed by the localized dialog title from
            // resources.
            this.Text = string.Format("{0} {1}", _title, Calvetix.LCDriver.LCBaseUI.Properties.Resources.TitleSystemCheckDialog);
            int i = 0;
            foreach (var parameter in _systemCheckParameter)
            {
                var ctrl = new NumericParameterUI();
                ctrl.Label = parameter.Name;
                AppStyleProcedure.SetStyle(ctrl as Control);
                // For integer entries, limits are set only when Desc implements the limit
                // interface. The reset value comes from CreateDefaultValue cast to an integer key
                // value. The unit is cleared to an empty string when no unit interface is present.
                if (parameter is SystemCheckParameterInt)
                {
                    SystemCheckParameterInt p = parameter as SystemCheckParameterInt;
                    ctrl.Value = p.Value;

                    IUCKeyIdentificationLimitInt i1 = p.Desc as IUCKeyIdentificationLimitInt;
                    if (i1 != null)
                    {
                        ctrl.MinValue = i1.MinValue;
                        ctrl.MaxValue = i1.MaxValue;
                    }

                    IUCKeyIdentificationDefault i2 = p.Desc as IUCKeyIdentificationDefault;
                    if (i2 != null)
                    {
                        ctrl.InitializeValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)i2.CreateDefaultValue()).Value;
                    }

                    IUCKeyIdentificationUnit i3 = p.Desc as IUCKeyIdentificationUnit;
                    if (i3 != null)
                    {
                        ctrl.Unit = i3.Unit;
                    }
                    else
                    {
                        ctrl.Unit = "";
                    }
                    ctrl.ParameterType = Infragistics.Win.UltraWinEditors.NumericType.Integer;

                    ctrl.ReadOnly = _readOnly;
                }

                if (parameter is SystemCheckParameterDouble)
                {
                    SystemCheckParameterDouble p = parameter as SystemCheckParameterDouble;
                    ctrl.Value = p.Value;

                    IUCKeyIdentificationLimitDouble i1 = p.Desc as IUCKeyIdentificationLimitDouble;
                    if (i1 != null)
                    {
                        ctrl.MinValue = i1.MinValue;
                        ctrl.MaxValue = i1.MaxValue;
                    }

                    // Decimal places are set only when Desc provides double formatting. Otherwise
                    // the row keeps its own default.
                    IUCKeyIdentificationFormattingDouble i1v = p.Desc as IUCKeyIdentificationFormattingDouble;
                    if(i1v != null)
                    {
                        ctrl.DecimalPoint = i1v.DecimalPlaces;
                    }

                    IUCKeyIdentificationDefault i2 = p.Desc as IUCKeyIdentificationDefault;
                    if (i2 != null)
                    {
                        ctrl.InitializeValue = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)i2.CreateDefaultValue()).Value;
                    }

                    // Unlike the integer branch, this has no else, so the row's Unit is left as it
                    // was when no unit interface is present.
                    IUCKeyIdentificationUnit i3 = p.Desc as IUCKeyIdentificationUnit;
                    if (i3 != null)
                    {
                        ctrl.Unit = i3.Unit;
                    }
                    ctrl.ParameterType = Infragistics.Win.UltraWinEditors.NumericType.Double;

                    ctrl.ReadOnly = _readOnly;
                }

                // Tracks the widest row, so that every row can later be given the same width.
                var item = ctrl.GetMaxSize();
                if (max < item)
                {
                    max = item;
                }

                _tableLayoutPanel.Controls.Add(ctrl, 0, i);
                i++;

                // ctrl.Add() では Padding が無視されて無くすことが出来ないので Location で逃げる。
                ctrl.Location = new System.Drawing.Point(0, 0);
                ctrl.Dock = DockStyle.Fill;

                // Runs once per row, so styles are reapplied to the whole form after each control
                // is added.
                AppStyleProcedure.SetStyle(this);
            }

            // Gives every control in the table the widest row's width, so the rows line up.
            foreach (var item in _tableLayoutPanel.Controls)
            {
                System.Windows.Forms.Control cnt = item as System.Windows.Forms.Control;
                if (cnt != null)
                {
                    cnt.Width = max;
                }
            }

            _tableLayoutPanel.ResumeLayout();

            // In read-only mode, Initialize and OK are disabled, leaving only Cancel and Help
            // usable.
            if (_readOnly)
            {
                _ultraButtonInitialize.Enabled = false;
                _ultraButtonOK.Enabled = false;
            }
            else
            {
                _ultraButtonInitialize.Enabled = true;
                _ultraButtonOK.Enabled = true;
            }
        }

        #endregion

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
