/*
 * A WinForms row control that shows one numeric view-model value as a key label, an editable text
 * box and a unit label. Initialize binds the text box to the view model's Value, and binds the
 * control's ReadOnly, Enabled and Visible to the matching view-model properties. Each completed
 * write-back then updates the view model's error state and the error icon. UpdateViewModel rebinds
 * the row to another view model, or hides the row if that model is not numeric.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
	public class DefaultIDDoubleUI :  UserControl, IIDDataUIDesigner, IIDDataUI
	{
		private IContainer components;
		private Label _lbUnit;
		private Label _lbKey;
		private ErrorProvider _errorProvider;
		private TextBox _txValue;

		private string _id;
		private IViewModelDouble _viewModel;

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
			components = new Container();
			_lbUnit = new Label();
			_lbKey = new Label();
			_errorProvider = new ErrorProvider(components);
			_txValue = new TextBox();
			((ISupportInitialize)(_errorProvider)).BeginInit();
			SuspendLayout();
			_lbUnit.Location = new Point(404, 5);
			_lbUnit.Name = "_lbUnit";
			_lbUnit.Size = new Size(45, 12);
			_lbUnit.TabIndex = 8;
			_lbUnit.Text = "lbUnit";
			_lbKey.Location = new Point(2, 5);
			_lbKey.Name = "_lbKey";
			_lbKey.Size = new Size(195, 12);
			_lbKey.TabIndex = 7;
			_lbKey.Text = "lbKey";
			_errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
			_errorProvider.ContainerControl = this;
			_txValue.Location = new Point(203, 1);
			_txValue.Name = "_txValue";
			_txValue.Size = new Size(195, 19);
			_txValue.TabIndex = 9;
			AutoScaleMode = AutoScaleMode.None;
			AutoValidate = AutoValidate.EnableAllowFocusChange;
			Controls.Add(_txValue);
			Controls.Add(_lbUnit);
			Controls.Add(_lbKey);
			Name = "DefaultIDDoubleUI";
			Size = new Size(450, 22);
			((ISupportInitialize)(_errorProvider)).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion

		public DefaultIDDoubleUI()
		{
			InitializeComponent();
			// Readonly Mode off at default
			ReadOnly = false;
		}

		public DefaultIDDoubleUI(IViewModelDouble viewModel) : this()
		{
			Initialize(viewModel);
		}

		private void Initialize(IViewModelDouble viewModel)
		{
			_viewModel = viewModel;

			_lbKey.Text = viewModel.DisplayName;

			// View models that also receive values write back only on validation, such as when
			// focus leaves the text box; all others write on every Text change.
			var bindingMode = viewModel is IViewModelValueReceiver ? DataSourceUpdateMode.OnValidation : DataSourceUpdateMode.OnPropertyChanged;

			var valueBinding = new Binding("Text", _viewModel, "Value", true, bindingMode);
			valueBinding.BindingComplete += valueBinding_BindingComplete;

			// Clearing first lets Initialize run again from UpdateViewModel without adding a
			// second Text binding, which the bindings collection rejects.
			_txValue.DataBindings.Clear();
			_txValue.DataBindings.Add(valueBinding);

			DataBindings.Clear();
			DataBindings.Add("ReadOnly", _viewModel, "Readonly");
			DataBindings.Add("Enabled", _viewModel, "Enabled");
			DataBindings.Add("Visible", _viewModel, "Visible");

			_lbUnit.Text = (viewModel is IViewModelUnit) ? ((IViewModelUnit)viewModel).Unit : string.Empty;
			_id = viewModel.ID;
		}


		// Validation(Range check) based on original value and input value
		void valueBinding_BindingComplete(object sender, BindingCompleteEventArgs e)
		{
			// This block is need for OnValidation mode. Actual State is updated only when Bing.WriteValue() is called
			if (!_viewModel.InErrorState && _viewModel.Enabled)
				_viewModel.InErrorState = (!(e.BindingCompleteState == BindingCompleteState.Success));

			// Supress error display as bit annoying to cause error when numric value out of range is input.
			string errMsg = (e.BindingCompleteState == BindingCompleteState.Exception) ? _viewModel.GetRangeDisplayInfo() : e.ErrorText;
			// An exception result, such as text that does not parse as a number, shows the view
			// model's range text instead of the raw error. Other results show the binding's error
			// text, which clears the icon when empty.
			_errorProvider.SetError(e.Binding.Control, errMsg);
		}

		#region IIDDataUI and  IIDDataUIDesigner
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
			// The ReadOnly data binding drives this setter, so only the text box becomes read-only
			// and the labels stay as they are.
			get { return _txValue.ReadOnly; }
			set { _txValue.ReadOnly = value; }
		}
		public void UpdateViewModel(IViewModel viewModel)
		{


			IViewModelDouble viewModelDouble = viewModel as IViewModelDouble;

			if (viewModelDouble == null)
			{
				// A view model of another kind hides the row and leaves the earlier bindings in
				// place.
				Visible = false;
				return;
			}

			Initialize(viewModelDouble);
		}


		#endregion
	}
}
