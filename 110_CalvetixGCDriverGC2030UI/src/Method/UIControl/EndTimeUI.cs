/*
 * Shows a read-only end time as three labels laid out left to right: a key, a value and a unit.
 * UpdateViewModel hides the control unless it is given a double view model. With one, it binds
 * Enabled and EndTimeValue to that view model, so each change of the view model's Value is
 * reformatted into the value label. EndTimeValue converts between the number and its two-decimal
 * text, and shows a dash placeholder for zero or less.
 */
using System;
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    public partial class EndTimeUI : UserControl,IIDDataUIDesigner
    {
        /// <summary>
        /// Copied from the view model's ID on each Initialize; the ID setter can overwrite it
        /// afterwards.
        /// </summary>
        private string _id = null;
        private IViewModelDouble _viewModel;
        private readonly string ZERO_DISPLAY_VALUE = "---";

        public EndTimeUI()
        {
            InitializeComponent();
            this.ReadOnly = true;
        }

        private void Initialize(IViewModelDouble viewModel)
        {
            _viewModel = viewModel;
            this._lbKey.Text = viewModel.DisplayName + ":";

            // Clearing first lets UpdateViewModel be called again, because WinForms throws if a
            // second binding targets the same property, such as Enabled.
            this.DataBindings.Clear();

            this.DataBindings.Add("Enabled", _viewModel, "Enabled");
            // Binds by property name, so renaming EndTimeValue makes this Add throw at run time.
            this.DataBindings.Add("EndTimeValue", _viewModel, "Value");

            IViewModelUnit vm = viewModel;
            this._lblUnit.Text = vm == null ? string.Empty : vm.Unit;

            this._id = _viewModel.ID;
        }

        #region IIDDataUIDesigner メンバー

        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string DisplayString
        {
            get
            {
                return this._lbKey.Text;
            }
            set
            {
                this._lbKey.Text = value;
            }
        }

        public bool ReadOnly
        {
            get{return false;}
            set{}
        }

        public void UpdateViewModel(IViewModel viewModel)
        {
            IViewModelDouble vm = viewModel as IViewModelDouble;

            if (vm == null)
            {
                this.Visible = false;
                return;
            }
            this.Visible = true;

            Initialize(vm);
        }
        #endregion

        public int LabelWidth
        {
            get
            {
                return this._lbKey.Width;
            }
            set
            {
                this._lbKey.Width = value;
            }
        }

        public int ValueWidth
        {
            get { return this._lblValue.Width; }
            set { this._lblValue.Width = value; }
        }

        public double EndTimeValue
        {
            get 
            {
                if(this._lblValue.Text == ZERO_DISPLAY_VALUE)
                {
                    return 0;
                }

                try
                {
                    return Convert.ToDouble(this._lblValue.Text);
                }
                catch(Exception)
                {
                    return 0;
                }
            }
            set
            {
                if(value >= DecimalPlacesService.DOUBLE_EPSILON)
                {
                    this._lblValue.Text = value.ToString("F2");
                }
                else
                {
                    this._lblValue.Text = ZERO_DISPLAY_VALUE;
                }

            }
        }

    }
}
