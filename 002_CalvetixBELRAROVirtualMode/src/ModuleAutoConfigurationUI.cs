using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.BELRARO.VirtualMode
{
    /// <summary>
    ///     The control indicating setting of automatic recognition module.
    /// </summary>
    public partial class ModuleAutoConfigurationUI : UserControl
    {
        #region Events

        /// <summary>
        ///     The event handler for deleting the module.
        /// </summary>
        public delegate void DeleteModuleEventHandler(
            object sender,
            DeleteModuleEventArgs e);

        /// <summary>
        ///     The event occurs when the delete button is clicked.
        /// </summary>
        public event DeleteModuleEventHandler DeleteModuleEvent;

        /// <summary>
        ///     The event handler for changed the module.
        /// </summary>
        public event EventHandler<ChangedModuleEventArgs> ModuleCahanged;

        #endregion Events

        #region Properties

        /// <summary>
        ///     Gets or sets the value for the module ID.
        /// </summary>
        public int ModuleID { get; set; }

        /// <summary>
        ///     Gets or sets the value for the module name.
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        ///     Gets or sets the value about the module image data for the UI.
        /// </summary>
        public Image ModuleImage
        {
            get
            {
                // The getter returns the picture box image, which is the image list's first entry
                // rather than the last value assigned.
                return _pictureBox.Image;
            }

            set
            {
                // Null only empties the image list; the picture box keeps the image it already
                // shows.
                if (value == null)
                {
                    imageList1.Images.Clear();
                    return;
                }

                // Each non-null value is appended to the list, but only index 0 is shown. Navy is
                // set as the list's transparent color.
                imageList1.Images.Add(value);
                imageList1.TransparentColor = Color.Navy;
                _pictureBox.Image = imageList1.Images[0];
            }
        }

        /// <summary>
        ///     Gets or sets the value for the port number.
        /// </summary>
        public int PortNo { get; set; }

        /// <summary>
        ///     Gets or sets the value for the list of module type.
        /// </summary>
        public List<AddedModuleInformation.ModuleType> TypeList
        {
            // Rebuilt from the combo on every read, so each item's DataValue must be a boxed int
            // ID, as the setter adds them.
            get
            {
                List<AddedModuleInformation.ModuleType> tyeps =
                    new List<AddedModuleInformation.ModuleType>();
                for (int i = 0; i < _ultraComboType.Items.Count; i++)
                {
                    tyeps.Add(
                        new AddedModuleInformation.ModuleType(
                            (int)_ultraComboType.Items[i].DataValue,
                            _ultraComboType.Items[i].DisplayText));
                }

                return tyeps;
            }

            set
            {
                // An empty list makes the combo read-only with nothing selected. Otherwise the
                // first entry is selected.
                _ultraComboType.Items.Clear();
                if (value == null ||
                    value.Count == 0)
                {
                    _ultraComboType.ReadOnly = true;
                }
                else
                {
                    _ultraComboType.ReadOnly = false;
                }

                foreach (AddedModuleInformation.ModuleType item in
                    value ?? Enumerable.Empty<AddedModuleInformation.ModuleType>())
                {
                    _ultraComboType.Items.Add(item.ID, item.Text);
                }

                if (0 < _ultraComboType.Items.Count)
                {
                    // Selecting an entry raises ValueChanged, so the change handler already runs
                    // while the list is being set.
                    _ultraComboType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        ///     Gets or sets the value for the list of detail data.
        /// </summary>
        public List<DetailDataBase> DetailDataList
        {
            get
            {
                return _detailDataList;
            }

            set
            {
                if (value != null)
                {
                    // Builds a fresh list from each item's Copy result; the caller's list object
                    // is not kept.
                    _detailDataList = new List<DetailDataBase>();
                    foreach (DetailDataBase item in value)
                    {
                        _detailDataList.Add(item.Copy(item));
                    }
                }
                else
                {
                    _detailDataList = null;
                }

                // Null and empty are treated alike: with no detail data the detail button is
                // hidden.
                if (_detailDataList == null || _detailDataList.Count == 0)
                {
                    _ultraButtonDetail.Visible = false;
                    return;
                }

                _ultraButtonDetail.Visible = true;
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the delete button is
        ///     shown or not.
        /// </summary>
        public bool EnableDelete
        {
            get
            {
                return this._ultraButtonDelete.Visible;
            }

            set
            {
                _ultraButtonDelete.Visible = value;
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether the "changed" message is
        ///     shown or not.
        /// </summary>
        public bool ShowChangedMessage { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="ModuleAutoConfigurationUI" /> class.
        /// </summary>
        public ModuleAutoConfigurationUI()
        {
            InitializeComponent();

            // Off by default, so a type change applies without a confirmation prompt.
            ShowChangedMessage = false;
        }

        /// <summary>
        ///     Create new instance of the <see cref="ModuleAutoConfigurationUI" />
        ///     class.
        /// </summary>
        /// <param name="moduleInformation">
        ///     The module information instance.
        /// </param>
        /// <returns>
        ///     An instance of <see cref="ModuleAutoConfigurationUI" />.
        /// </returns>
        public static ModuleAutoConfigurationUI CreateModuleAutoConfigurationUI(
            AddedModuleInformation moduleInformation)
        {
            ModuleAutoConfigurationUI ui =
                new ModuleAutoConfigurationUI();
            List<AddedModuleInformation.ModuleType> typeList =
                new List<AddedModuleInformation.ModuleType>();
            foreach (AddedModuleInformation.ModuleType item in
                moduleInformation.TypeList)
            {
                typeList.Add(item);
            }

            // Module ID 7 gets an extra "None" entry with ID -1 at the top, selected by default.
            // CreateModuleInformation returns null for a negative type, so "None" leaves this
            // module out of the result.
            if (moduleInformation.ModuleID == 7)
            {
                typeList.Insert(
                    0,
                    new AddedModuleInformation.ModuleType(
                        -1,
                        "None"));
            }

            ui.ModuleID = (int)moduleInformation.ModuleID;
            ui.ModuleImage = moduleInformation.ModuleConfigImage;
            ui.ModuleName = moduleInformation.ModuleName;
            // DetailDataList must be set before TypeList. Selecting the first type runs the change
            // handler, which reads DetailDataList to enable the detail button.
            ui.DetailDataList = moduleInformation.DetailDataList;
            ui.TypeList = typeList;
            // The delete button is visible only when IsShow is set.
            ui.EnableDelete = moduleInformation.IsShow;

            return ui;
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        ///     Initialize the contorol when the type combo is none shown.
        /// </summary>
        internal void InitializeModuleType()
        {
            // Selects the first entry, which is "None" for module ID 7.
            _ultraComboType.SelectedIndex = 0;
        }

        /// <summary>
        ///     Initialize the contorol when the type combo is shown.
        /// </summary>
        /// <param name="typeID">The module type ID.</param>
        internal void InitializeModuleType(int typeID)
        {
            // Matches the entry whose DataValue equals typeID.
            _ultraComboType.Value = typeID;
        }

        /// <summary>
        ///     Gets the module type.
        /// </summary>
        /// <returns>Return the module type.</returns>
        internal virtual int CurrentModuleType()
        {
            // Value holds the selected entry's ID. Callers catch InvalidCastException for when it
            // is not an int.
            if (_ultraComboType.Value == null)
            {
                throw new InvalidCastException();
            }

            return (int)_ultraComboType.Value;
        }

        /// <summary>
        /// Return the instacne of <see cref="ModuleInformation"/>
        /// If ModuleID of Instance is 0, then this return null.
        /// If TypeID of Instance is less than 0, this returns null.
        /// 
        /// </summary>
        /// <returns>
        /// The module information, or null.
        /// </returns>
        internal ModuleInformation CreateModuleInformation()
        {
            // Runs first so an override can refresh ModuleID and PortNo before they are checked.
            OnCreateModuleInformation();

            // ModuleID 0 means no module is set, and nothing is produced.
            if (ModuleID == 0)
            {
                return null;
            }

            int typeID = CurrentModuleType();
            if (typeID < 0)
            {
                return null;
            }

            // DetailList is the same list instance the detail dialog receives.
            return new ModuleInformation()
            {
                ModuleID = ModuleID,
                TypeID = typeID,
                PortNo = PortNo,
                DetailList = DetailDataList
            };
        }

        /// <summary>
        /// When this method is called from the <see cref="CreateModuleInformation"/>,
        /// Excute the process for update the module information.
        /// </summary>
        protected virtual void OnCreateModuleInformation()
        {
        }

        /// <summary>
        /// Show the detailed setting UI click event handler.
        /// </summary>
        /// <param name="sender">
        /// The object who raised this event.
        /// </param>
        /// <param name="e">
        /// An empty event args.
        /// </param>
        [SuppressMessage(
          "Microsoft.Design",
          "CA1062:Validate arguments of public methods",
          MessageId = "1", 
          Justification="Ignore the null chack")]
        private void _buttonDetail_Click(object sender, EventArgs e)
        {
            // If the type cannot be read, the dialog gets type 0.
            int moduleType = 0;
            try
            {
                moduleType = CurrentModuleType();
            }
            catch (InvalidCastException)
            {
            }

            ModuleDetailSettingsUI detailSettingsUI =
                new ModuleDetailSettingsUI();
            detailSettingsUI.UpdateUI(DetailDataList, moduleType);

            detailSettingsUI.ShowDialog();
        }

        /// <summary>
        /// Delete button click event handler.
        /// </summary>
        /// <param name="sender">
        /// The object who raised this event.
        /// </param>
        /// <param name="e">
        /// An empty event args.
        /// </param>
        [SuppressMessage(
          "Microsoft.Design",
          "CA1062:Validate arguments of public methods",
          MessageId = "1", 
          Justification="Ignore the null chack")]
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (this.DeleteModuleEvent == null)
            {
                return;
            }

            DeleteModuleEvent(
                this,
                new DeleteModuleEventArgs(
                    ModuleID));
        }

        /// <summary>
        /// The event handler process for the value chaged event of the value
        /// combo.
        /// </summary>
        /// <param name="sender">
        /// The object who raised this event.
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> which is empty.
        /// </param>
        [SuppressMessage(
          "Microsoft.Design",
          "CA1062:Validate arguments of public methods",
          MessageId = "1", 
          Justification="Ignore the null chack")]
        private void _ultraComboType_ValueChanged(object sender, EventArgs e)
        {
            // _currentIndex is the last accepted index and starts at 0.
            if (ShowChangedMessage)
            {
                // Reverting to _currentIndex re-enters this handler with equal indexes. That call
                // takes the early return below, so there is no second prompt and no change event.
                if (_currentIndex != _ultraComboType.SelectedIndex)
                {
                    System.Windows.Forms.DialogResult result =
                        System.Windows.Forms.MessageBox.Show(
                        Properties.Resources.InitializeOfflineSettingsMessage,
                            Properties.Resources.MessageBox_Confirm,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);

                    if (result == DialogResult.No)
                    {
                        _ultraComboType.SelectedIndex =
                            _currentIndex;
                        return;
                    }
                    else
                    {
                        _currentIndex =
                            _ultraComboType.SelectedIndex;
                    }
                }
                else
                {
                    // With the prompt enabled, re-selecting the accepted index skips all
                    // processing.
                    return;
                }
            }

            // The hook runs before the type is read, so an override can replace DetailDataList and
            // ModuleID first.
            OnComboValueChanged();

            bool detailButtonEnabled = false;
            int typeID = 0;
            try
            {
                typeID = CurrentModuleType();
            }
            catch (InvalidCastException)
            {
                // When the type cannot be read, the detail button stays usable and no change event
                // is raised.
                this._ultraButtonDetail.Enabled = true;
                return;
            }

            if (DetailDataList != null)
            {
                foreach (DetailDataBase item in DetailDataList)
                {
                    // An item with no PossibleModuleTypes applies to every type. Otherwise the
                    // button is enabled when any item lists the type. For example, items {1,2} and
                    // {3} enable it for type 3 and disable it for type 4.
                    if (item.PossibleModuleTypes != null)
                    {
                        detailButtonEnabled = detailButtonEnabled ||
                            item.PossibleModuleTypes.Contains(typeID);
                    }
                    else
                    {
                        detailButtonEnabled = true;
                        break;
                    }
                }
            }

            _ultraButtonDetail.Enabled = detailButtonEnabled;

            // Previous ID and type default to -1 here.
            OnFireModuleCahanged(ModuleID, typeID);
        }

        /// <summary>
        /// When this method is called from the <see cref="_ultraComboType_ValueChanged"/>,
        /// Excute the process of changed event of value.
        /// </summary>
        protected virtual void OnComboValueChanged()
        {
        }

        /// <summary>
        /// When this method is called from the <see cref="_ultraComboType_ValueChanged"/>,
        /// Excute the process of changed event of value.
        /// </summary>
        /// <param name="moduleID">The new module ID.</param>
        /// <param name="moduleType">The new module type</param>
        /// <param name="previousModuleID">The previous module ID</param>
        /// <param name="previousType">The previous module type.</param>
        protected virtual void OnFireModuleCahanged(
            int moduleID,
            int moduleType,
            int previousModuleID = -1,
            int previousType = -1)
        {
            if (ModuleCahanged != null)
            {
                ModuleCahanged(
                    this,
                    new ChangedModuleEventArgs(
                        ModuleID,
                        moduleType,
                        previousModuleID,
                        previousType));
            }
        }
        #endregion Methods
    }
}
