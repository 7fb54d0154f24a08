/*
 * Hosts the HS20 method settings and fills them from a view-model tree. UpdateUI looks up each
 * data control by its ID, hides controls with no matching model and binds the rest. It also sets
 * the header, line number, overlap and standalone-pressure labels. Validation errors from
 * UIValueChanged go through _setError into _errorList, kept in tab order, and the first one is
 * shown in the footer. While any error is listed, expanded group boxes cannot be collapsed.
 * NotifyMethodXMLSet reuses the model stored by UpdateUI and does nothing before UpdateUI has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.HS20
{
    public partial class HS20MethodUIContents : UserControl, IRootDataUIMethod
    {
        /// <summary>
        /// The constructor overwrites this default; while it is true, both standalone-use pressure
        /// labels stay hidden whatever the pressure controls do.
        /// </summary>
        private bool _gcAssociation = true;

        public HS20MethodUIContents(bool gcAssociation)
        {
            // The list is created before InitializeComponent, which wires _setError to the value
            // controls, so any later UIValueChanged finds a list to update.
            _errorList = new List<ErrorInfomation>();
            _gcAssociation = gcAssociation;

            InitializeComponent();

            SetupUIResource();

            UseCustomStyle();

            // UpdateUI shows and hides these pressure controls, and these handlers make the
            // matching standalone labels follow that.
            _ventGasPressure.VisibleChanged += new EventHandler(_ventGasPressure_VisibleChanged);
            _dryPurgeGasPressure.VisibleChanged += new EventHandler(_dryPurgeGasPressure_VisibleChanged);
        }

        void _dryPurgeGasPressure_VisibleChanged(object sender, EventArgs e)
        {
            // Example: purge pressure visible and gcAssociation false shows the label; with
            // gcAssociation true it stays hidden.
            _labelStandaloneUse_PurgegasPressure.Visible = _dryPurgeGasPressure.Visible && !_gcAssociation;
        }

        void _ventGasPressure_VisibleChanged(object sender, EventArgs e)
        {
            _labelStandaloneUse_VentGasePressure.Visible = _ventGasPressure.Visible && !_gcAssociation;
        }

        private void SetupUIResource()
        {
            _labelHeader.Text = HS20UIResource.HS20;
            _actionSettings.Text = HS20UIResource.ActionSettings;
            _actionSettings.Expanded = false;
            _labelOverlapMessage.Text = HS20UIResource.OverlapMessage;
        }

        private void UseCustomStyle()
        {
            // Only data controls that are CustomExpandableGroupBox get the custom style; the other
            // data controls are left unchanged.
            UIControlGetter controlGetter = new UIControlGetter();
            List<IIDDataUIDesigner> allDataUIs = controlGetter.GetAllIIDDataUIControls(this);
            foreach (IIDDataUIDesigner dataUI in allDataUIs)
            {
                var customGroup = dataUI as CustomExpandableGroupBox;
                if (customGroup != null)
                {
                    customGroup.UseCustomStyle();
                }
            }

            _actionSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBoxExtended;
            // The keys refer to images named in the designer's image list: collapsed shows
            // Expand_Down, expanded shows Expand_Left.
            _actionSettings.HeaderCollapsedAppearance.Image = _imageList.Images["Expand_Down"];
            _actionSettings.HeaderExpandedAppearance.Image = _imageList.Images["Expand_Left"];
        }

        #region IRootDataUIMethod メンバー

        public void UpdateUI(IViewModelStruct viewModel)
        {
            // Stored so NotifyMethodXMLSet can search the same model later.
            _viewModel = viewModel;

            // An empty model switches the header to the not-in-use text and, further down, hides
            // the overlap label.
            bool useOverlap = _viewModel.Count() > 0;
            _labelHeader.Text = useOverlap ? HS20UIResource.HS20 : HS20UIResource.HS20NotUsing;

            UIControlGetter uiGetter = new UIControlGetter();
            List<IIDDataUIDesigner> dataUIs = uiGetter.GetAllIIDDataUIControls(this);

            ViewModelFindService findService = new ViewModelFindService();
            IViewModel batchData = findService.Find(HS20MethodData.BATCHDATA_ID, _viewModel);

            // The action-settings group appears only when the model contains batch data.
            _actionSettings.Visible = batchData != null;

            _labelOverlapMessage.Visible = false;
            HS20OptionalSettings setting = new HS20OptionalSettings();
            // The red overlap notice needs three things: the option is set, the model is
            // non-empty, and it has no batch data.
            if (setting.ShowNoticeOnEnableOverlap)
            {
                if (useOverlap)
                {
                    _labelOverlapMessage.Visible = batchData == null;
                }
            }
            _labelOverlap.Visible = useOverlap;
            IViewModelBool enableOverlap = findService.Find(HS20ConfigData.ENABLE_OVERLAP_INJECTION, _viewModel) as IViewModelBool;
            if (enableOverlap != null)
            {
                // With no batch data the label shows the true display value, otherwise the false
                // one, e.g. "(Name: TrueValue)".
                if (batchData == null)
                {
                    _labelOverlap.Text = "(" + enableOverlap.DisplayName + ": " + enableOverlap.TrueDisplayValue + ")";
                }
                else
                {
                    _labelOverlap.Text = "(" + enableOverlap.DisplayName + ": " + enableOverlap.FalseDisplayValue + ")";
                }
            }

            // A control with no model of its ID is hidden, and its earlier model is not replaced;
            // hiding a pressure control also updates its standalone label through VisibleChanged.
            foreach (IIDDataUIDesigner dataUI in dataUIs)
            {
                IViewModel currentViewModel = findService.Find(dataUI.ID, _viewModel);

                Control control = dataUI as Control;
                if (control != null)
                {
                    control.Visible = currentViewModel != null;
                }

                if (currentViewModel != null)
                {
                    dataUI.UpdateViewModel(currentViewModel);
                }
            }
            _labelStandaloneUse_PurgegasPressure.Text = HS20UIResource.StandaloneUse_Pressure_Message;
            _labelStandaloneUse_VentGasePressure.Text = HS20UIResource.StandaloneUse_Pressure_Message;

            IViewModel ventGasPressureViewModel = findService.Find("VentGasPressure", _viewModel);
            if (ventGasPressureViewModel != null)
            {
                // Existing bindings are cleared first, since UpdateUI can run again and a second
                // binding of Enabled would be rejected.
                _labelStandaloneUse_VentGasePressure.DataBindings.Clear();
                _labelStandaloneUse_VentGasePressure.DataBindings.Add("Enabled", ventGasPressureViewModel, "Enabled", true, DataSourceUpdateMode.OnPropertyChanged);
            }

            IViewModel dryPurgeGasPressure = findService.Find("DryPurgeGasPressure", _viewModel);
            if (dryPurgeGasPressure != null)
            {
                _labelStandaloneUse_PurgegasPressure.DataBindings.Clear();
                _labelStandaloneUse_PurgegasPressure.DataBindings.Add("Enabled", dryPurgeGasPressure, "Enabled", true, DataSourceUpdateMode.OnPropertyChanged);
            }

            // The sub-header appears only when the model has a line number, shown as the Line text
            // followed by the number.
            IViewModelInt lineNo = findService.Find(HS20ConfigData.ID_LINE_NO, _viewModel) as IViewModelInt;
            if (lineNo != null)
            {
                _labelSubHeader.Text = HS20UIResource.Line + lineNo.Value.ToString();
            }

            _labelSubHeader.Visible = lineNo != null;

        }

        /// <summary>
        /// One pending validation message, keyed by control ID and ordered by the control's tab
        /// order.
        /// </summary>
        private class ErrorInfomation
        {
            public string ID { get; set; }
            public int TabOrder { get; set; }
            public string ErrorText { get; set;}
        }

        List<ErrorInfomation> _errorList;

        /// <summary>
        /// A non-empty ErrorText replaces the entry with the same ID in place, or is inserted
        /// before the first entry with a larger TabOrder. Example: entries with tab orders 2 and 5
        /// and a new 4 give 2, 4, 5, and an equal tab order goes after the existing one. An empty
        /// ErrorText removes the entry with that ID and does nothing if there is none.
        /// </summary>
        private void _setError(object sender, OnUIValueChangedEventArgs e)
        {
            int index = 0;
            ErrorInfomation errorInfomation = new ErrorInfomation();
            errorInfomation.ErrorText = e.ErrorText;
            errorInfomation.TabOrder = e.TabOrder;
            errorInfomation.ID = e.ID;

            if (!string.IsNullOrEmpty(e.ErrorText))
            {
                index = _errorList.FindIndex(one => one.ID == e.ID);
                if (index < 0)
                {
                    index = _errorList.FindIndex(one => one.TabOrder > e.TabOrder);
                    if (index < 0)
                    {
                        _errorList.Add(errorInfomation);
                    }
                    else
                    {
                        _errorList.Insert(index, errorInfomation);
                    }
                }
                else
                {
                    _errorList[index] = errorInfomation;
                }
            }
            else
            {
                index = _errorList.FindIndex(one => one.ID == e.ID);
                if (0 <= index && index < _errorList.Count)
                {
                    _errorList.RemoveAt(index);
                }
            }

            // Only the lowest-tab-order error is shown, with line breaks flattened to spaces; an
            // empty list clears both the provider icon and the footer text.
            string message = "";
            if (_errorList.Count == 0)
            {
                message = string.Empty;
            }
            else
            {
                message = _errorList[0].ErrorText.Replace(Environment.NewLine, " ");
            }
            _errorProvider.SetError(_labelError, message);
            _labelError.Text = message;

        }

        private void _expandedStateChanging(object sender, CancelEventArgs e)
        {
            Infragistics.Win.Misc.UltraExpandableGroupBox ug = sender as Infragistics.Win.Misc.UltraExpandableGroupBox;

            // Cancelled only when an expanded box would collapse while errors remain, so an
            // invalid field cannot be hidden; expanding is never blocked.
            if (_errorList.Count != 0 && ug != null && ug.Expanded)
            {
                e.Cancel = true;
            }
        }

        private IViewModelStruct _viewModel;

        /// <summary>
        /// Walks the expandable groups inside action settings. Groups already open under an open
        /// outer box are skipped. In any other group, the first data control whose writable model
        /// is in error opens the outer box and that group, then the scan of that group stops.
        /// </summary>
        public void NotifyMethodXMLSet()
        {
            if (_viewModel == null)
            {
                return;
            }
            UIControlGetter controlGetter = new UIControlGetter();
            ViewModelFindService findService = new ViewModelFindService();

            List<Infragistics.Win.Misc.UltraExpandableGroupBox> groups = controlGetter.FindAllControls<Infragistics.Win.Misc.UltraExpandableGroupBox>(_actionSettings.Controls);
            foreach (Infragistics.Win.Misc.UltraExpandableGroupBox myGroup in groups)
            {
                if (_actionSettings.Expanded && myGroup.Expanded) 
                {
                    continue;
                }
                List<IIDDataUIDesigner> dataUIs = controlGetter.GetAllIIDDataUIControls(myGroup);

                foreach (IIDDataUIDesigner dataUI in dataUIs)
                {
                    IViewModelWritable viewModel = findService.Find(dataUI.ID, _viewModel) as IViewModelWritable;
                    if (viewModel != null && viewModel.InErrorState)
                    {
                        if (!_actionSettings.Expanded)
                        {
                            _actionSettings.Expanded = true;
                        }
                        if (myGroup.Expanded)
                        {
                            break;
                        }
                        myGroup.Expanded = true;
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
