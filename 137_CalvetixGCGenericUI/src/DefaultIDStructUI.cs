/*
 * Shows a group of settings as one bordered control: a caption label taken from the struct view
 * model, with each child UI that is a UserControl stacked below it. The constructor that takes a
 * view model lays the children out once, growing the control's height as it goes, and copies the
 * view model's ID and visibility.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.GCGenericUI
{
    public partial class DefaultIDStructUI : UserControl, IIDDataUI
    {
        private string _id;

        private IViewModelStruct _viewModel;

        List<IIDDataUI> _subMembers = new List<IIDDataUI>();
        public DefaultIDStructUI()
        {
            InitializeComponent();
            ReadOnly = false;
        }

        public DefaultIDStructUI(IViewModelStruct viewModel, List<IIDDataUI> subMembers)
            : this()
        {
            _viewModel = viewModel;
            _lbKey.Text = viewModel.DisplayName;
            this.Visible = _viewModel.Visible;
            if (subMembers != null) {
                // A null list keeps the empty list created with the field.
                _subMembers = subMembers;
            }
            UserControl userControl;
            foreach (var ui in _subMembers) {
                userControl = ui as UserControl; 
                if (userControl != null) {
                    // Each child goes one pixel below the current bottom, then the height grows to
                    // the child's bottom plus 3; e.g. height 20 and a child 22 high gives Top 21
                    // and a new height of 46.
                    userControl.Top = this.Height + 1;
                    this.Controls.Add(userControl);
                    this.Height = userControl.Top + userControl.Height + 3;
                }
            }
            _id = _viewModel.ID;
        }


        #region IIDDataUI メンバ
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
            // Always reports false; the setter ignores its value.
            get { return false; }
            set { }
        }

        #endregion
    }
}
