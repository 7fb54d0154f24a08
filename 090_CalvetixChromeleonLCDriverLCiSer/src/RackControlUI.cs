/*
 * Edits a RackSetting through an automatic-detection checkbox, left and right rack type combos and
 * an MTP order combo. The constructor binds the combos to their lists. InitializeContorl copies
 * the setting into the controls and UpdateRackSettings writes the controls back. Both do nothing
 * while no setting is assigned. Turning automatic detection on disables all three combos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
	/// <summary>
	/// ラックコントロールを提供します
	/// </summary>
	public partial class RackControlUI : UserControl, IRackControlUI
    {
        RackSetting _rackSetting;
        
		/// <summary>
		/// インスタンスの初期化を行います
		/// </summary>
		public RackControlUI()
        {
            InitializeComponent();
            InititializeCombo(_ultraComboEditorRackL);
            InititializeCombo(_ultraComboEditorRackR);
            InitializeMTPOrder();
        }
        
        /// <summary>
        /// Chains to the default constructor so the combos are bound before the setting is stored;
        /// the controls stay unfilled until InitializeContorl runs.
        /// </summary>
        public RackControlUI(RackSetting rackSetting)
            : this()
        {
            _rackSetting = rackSetting;
        }
        
        
        /// <summary>
        /// Assigning a new setting does not refresh the controls; call InitializeContorl
        /// afterwards.
        /// </summary>
        public RackSetting RackSetting { get { return _rackSetting; } set { _rackSetting = value; } }

        /// <summary>
        /// RackControlが存在するかどうか
        /// </summary>
        /// <returns>常にtrue</returns>
        public bool Exist()
        {
            return true;
        }

        /// <summary>
        /// RackControlを初期状態に戻す
        /// </summary>
        public void InitializeContorl()
        {
            if (_rackSetting == null)
            {
                return;
            }

            _checkBoxAutomaticDetection.Checked = _rackSetting.EnableAutoDetection;
            // Stored rack type strings must match an ID in the "iSeries" rack list for the combo
            // to show them.
            _ultraComboEditorRackL.Value = _rackSetting.RackTypeMap[RackPositionID.iSeries_RackL];
            _ultraComboEditorRackR.Value = _rackSetting.RackTypeMap[RackPositionID.iSeries_RackR];
            // Uses the enum name as the combo value, the same form UpdateRackSettings parses back
            // with Enum.Parse.
            _ultraComboMTPOrder.Value = _rackSetting.MTPOrder.ToString();

            // Called explicitly because setting Checked to its current value raises no
            // CheckedChanged, which would leave the enabled state stale.
            ChangedControlEnable();
        }

        /// <summary>
        /// RackControlの値を元にRackSettingsを再構成する
        /// </summary>
        public void UpdateRackSettings()
        {
            if (_rackSetting == null)
            { return; }

            // Each combo needs a selected item here, since SelectedItem.DataValue is read without
            // a check.
            _rackSetting.EnableAutoDetection = _checkBoxAutomaticDetection.Checked;
            _rackSetting.RackTypeMap[RackPositionID.iSeries_RackL] = (string)_ultraComboEditorRackL.SelectedItem.DataValue;
            _rackSetting.RackTypeMap[RackPositionID.iSeries_RackR] = (string)_ultraComboEditorRackR.SelectedItem.DataValue;
            _rackSetting.MTPOrder = (MTPOrderType)Enum.Parse(typeof(MTPOrderType), (string)_ultraComboMTPOrder.SelectedItem.DataValue);
        }

        private void InititializeCombo(UltraComboEditor combo)
        {
           
            List<RackDataMap> rackTypeList = RackDataMap.GetRackTypeList("iSeries");
            // ToList gives each combo its own list instance, so the left and right combos are
            // never bound to one shared list.
            combo.DataSource = rackTypeList.ToList();
            combo.DisplayMember = "DisplayText";
            combo.ValueMember = "ID";
        }

        private void InitializeMTPOrder()
        {
            List<RackDataMap> mtpOrderList = RackDataMap.GetMTPOrderList();
            _ultraComboMTPOrder.DataSource = mtpOrderList.ToList();
            _ultraComboMTPOrder.DisplayMember = "DisplayText";
            _ultraComboMTPOrder.ValueMember = "ID";
        }

        private void checkBoxAutomaticDetection_CheckedChanged(object sender, EventArgs e)
        {
            ChangedControlEnable();
        }

        private void ChangedControlEnable()
        {
            // The disabled combos keep their values, and UpdateRackSettings still writes them
            // back.
            if (_checkBoxAutomaticDetection.Checked)
            {
                _ultraComboEditorRackL.Enabled = false;
                _ultraComboEditorRackR.Enabled = false;
                _ultraComboMTPOrder.Enabled = false;
                return;
            }

            _ultraComboEditorRackL.Enabled = true;
            _ultraComboEditorRackR.Enabled = true;
            _ultraComboMTPOrder.Enabled = true;
        }
	}
}
