/*
 * A WinForms row control that lets the user pick one string view-model value from a list. The
 * combo box's SelectedValue is bound to the view model's Value. A read-only text box shows
 * DisplayValue in the same spot. View models that supply possible strings are given this control
 * and fill the list through UpdateRange. ReadOnly decides which of the two overlapping controls is
 * visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
	public class DefaultIDEnumUI : UserControl, IIDDataUIDesigner, IIDDataUI, IPossibleStringUIRangeUpdate
	{
		private IContainer components;
		private ComboBox _comboBox;
		private Label _lbKey;
		private Label _lbUnit;
		private TextBox _textBox;

		private string _id;
		private IViewModelString _viewModel;
		private bool _isReadOnly;

		/// <summary> 
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._comboBox = new System.Windows.Forms.ComboBox();
			this._lbKey = new System.Windows.Forms.Label();
			this._lbUnit = new System.Windows.Forms.Label();
			this._textBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// _comboBox
			// 
			this._comboBox.FormattingEnabled = true;
			this._comboBox.Location = new System.Drawing.Point(204, 1);
			this._comboBox.Name = "_comboBox";
			this._comboBox.Size = new System.Drawing.Size(192, 20);
			this._comboBox.TabIndex = 0;
			// 
			// _lbKey
			// 
			this._lbKey.Location = new System.Drawing.Point(2, 5);
			this._lbKey.Name = "_lbKey";
			this._lbKey.Size = new System.Drawing.Size(195, 12);
			this._lbKey.TabIndex = 1;
			this._lbKey.Text = "lbKey";
			// 
			// _lbUnit
			// 
			this._lbUnit.Location = new System.Drawing.Point(402, 4);
			this._lbUnit.Name = "_lbUnit";
			this._lbUnit.Size = new System.Drawing.Size(45, 12);
			this._lbUnit.TabIndex = 3;
			this._lbUnit.Text = "lbUnit";
			// 
			// _textBox
			// 
			this._textBox.Location = new System.Drawing.Point(204, 1);
			this._textBox.Name = "_textBox";
			this._textBox.ReadOnly = true;
			this._textBox.Size = new System.Drawing.Size(192, 19);
			this._textBox.TabIndex = 4;
			this._textBox.TabStop = false;
			// 
			// DefaultIDEnumUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.Controls.Add(this._textBox);
			this.Controls.Add(this._lbUnit);
			this.Controls.Add(this._lbKey);
			this.Controls.Add(this._comboBox);
			this.Name = "DefaultIDEnumUI";
			this.Size = new System.Drawing.Size(450, 22);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public DefaultIDEnumUI()
		{
			InitializeComponent();
			// Readonly Mode off at default
			ReadOnly = false;
		}

		public DefaultIDEnumUI(IViewModelString viewModel) : this()
		{
			Initialize(viewModel);
		}

		private void Initialize(IViewModelString viewModel)
		{
			_viewModel = viewModel;

			_lbKey.Text = viewModel.DisplayName;

			_comboBox.DataBindings.Clear();
			_comboBox.DataBindings.Add("SelectedValue", _viewModel, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
			_comboBox.SelectedValueChanged += _comboBox_SelectedValueChanged;

			var ps = viewModel  as IViewModelPossibleString;
			if (ps != null)
				ps.SetRangeUpdatableUI(this);

			_textBox.DataBindings.Clear();
			_textBox.DataBindings.Add("Text", _viewModel, "DisplayValue", true, DataSourceUpdateMode.OnPropertyChanged);

			DataBindings.Clear();
			DataBindings.Add("ReadOnly", _viewModel, "Readonly");
			DataBindings.Add("Enabled", _viewModel, "Enabled");
			DataBindings.Add("Visible", _viewModel, "Visible");

			var vmu = viewModel as IViewModelUnit;
			_lbUnit.Text = (vmu != null) ? vmu.Unit : string.Empty;

			_id = _viewModel.ID;

		}

		void _comboBox_SelectedValueChanged(object sender, EventArgs e)
		{
		}

		public string ID
		{
			get { return _id; }
			set { _id = value; }
		}
		public string DisplayString
		{
			get { return _lbKey.Text; }
			set { _lbKey.Text = value; }
		}
		public bool ReadOnly
		{
			get { return _isReadOnly; }
			set 
			{
				_isReadOnly = value;
				// Both controls share one location, so exactly one is shown: the text box when
				// read-only, the combo box when editable.
				_textBox.Visible = value; 
				_comboBox.Visible = !value;
			}
		}

		public void UpdateViewModel(IViewModel viewModel)
		{
			var viewModelString = viewModel as IViewModelString;
			if (viewModelString == null)
			{
				// Non-string view models hide the row and keep the earlier bindings.
				Visible = false;
				return;
			}

			Initialize(viewModelString);
		}


		public void UpdateRange(List<KeyValuePair<string, string>> rangeTable)
		{
			// Setting null first makes the combo box reload even when the same list instance is
			// passed again.
			_comboBox.DataSource = null;
			_comboBox.DataSource = rangeTable;

			// Each pair's Key is the value written to the view model and its Value is the shown
			// text, so a pair ("A","Alpha") shows Alpha and writes A.
			_comboBox.ValueMember = "Key";
			_comboBox.DisplayMember = "Value";

			// DropDownList stops free typing, so the user can only choose a listed key.
			_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		}

	}
}
