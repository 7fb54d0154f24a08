using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.Diagnostics.CodeAnalysis;

namespace Calvetix.BELRARO.VirtualMode
{
    /// <summary>
    ///     The control for adding a module.
    /// </summary>
    public partial class ModuleAddUI : UserControl
    {
        #region Events

        /// <summary>
        /// The event handler of the module add event.
        /// </summary>
        public delegate void AddModuleEventHandler(
            object sender,
            AddModuleEventArgs e);

        /// <summary>
        /// The argument of the module add event.
        /// </summary>
        public class AddModuleEventArgs : EventArgs
        {
            /// <summary>
            /// Gets the value for the module ID
            /// </summary>
            public int ModuleID { get; set; }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public AddModuleEventArgs()
                : this(0)
            {
            }

            /// <summary>
            /// Initializes a new instance of the 
            /// <see cref="AddModuleEventArgs"/> class.
            /// </summary>
            /// <param name="moduleID">The module ID.</param>
            public AddModuleEventArgs(int moduleID)
            {
                this.ModuleID = moduleID;
            }
        }

        /// <summary>
        /// The event occurs when the add button is clicked.
        /// </summary>
        public event AddModuleEventHandler AddModuleEvent;

        #endregion Events

        #region Properties

        /// <summary>
        /// Gets or sets the vlue for the module id.
        /// </summary>
        public int ModuleID { get; set; }

        /// <summary>
        /// Gets or sets the value for the module image.
        /// </summary>
        public Image ModuleImage
        {
            get
            {
                // Returns null if the appearance image is not an Image.
                return _ultraButton.Appearance.Image as Image;
            }

            set
            {
                _ultraButton.Appearance.Image = value;
            }
        }

        /// <summary>
        /// Gets or sets the value for the module name.
        /// </summary>
        public string ModuleName
        {
            get
            {
                // The module name is stored only as the button's tooltip text.
                return _toolTipModule.GetToolTip(this._ultraButton);
            }

            set
            {
                _toolTipModule.SetToolTip(this._ultraButton, value);
            }
        }

        /// <summary>
        /// Gets or sets the value for the max number of module can be added.
        /// </summary>
        public int MaxCount { get; set; }

        /// <summary>
        /// Gets or sets the value for the remaining number of module can be
        /// added.
        /// </summary>
        public int RemainingCount
        {
            get
            {
                return _remainingCount;
            }

            set
            {
                // Clamped to the range 0 to MaxCount. With MaxCount 4, a value of 6 becomes 4 and
                // the label shows 0 used of 4. The limit is read only here, so MaxCount and
                // ModuleName must be set before RemainingCount; changing them later neither
                // re-clamps nor relabels.
                if (value < 0)
                {
                    value = 0;
                }

                if (MaxCount < value)
                {
                    value = MaxCount;
                }

                _remainingCount = value;
                // Both branches write the same label and differ only in the flag passed to
                // ShowEnabled.
                if (_remainingCount == 0)
                {
                    ShowEnabled(false);
                    // The label format receives the name, the used count (MaxCount minus
                    // remaining) and MaxCount.
                    _labelModule.Text = String.Format(
                        Properties.Resources.ModuleAddedUI_ModuleLabel,
                        ModuleName,
                        MaxCount - _remainingCount,
                        MaxCount);
                }
                else
                {
                    ShowEnabled(true);
                    _labelModule.Text = String.Format(
                        Properties.Resources.ModuleAddedUI_ModuleLabel,
                        ModuleName,
                        MaxCount - _remainingCount,
                        MaxCount);
                }
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="ModuleAddUI"/> class.
        /// </summary>
        public ModuleAddUI()
        {
            InitializeComponent();
            ModuleID = 0;
            // MaxCount is still 0, so a new control starts with the add button disabled.
            RemainingCount = 0;
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Update UI
        /// </summary>
        /// <param name="isEnabled">If this parameter is <code>true</code>,
        /// show the UI that can use the add button; otherwise, 
        /// show the UI that can not use the add button.</param>
        public void ShowEnabled(bool isEnabled)
        {
            // While nothing remains, the button stays disabled even when true is passed.
            if (RemainingCount == 0)
            {
                _ultraButton.Enabled = false;
            }
            else
            {
                _ultraButton.Enabled = isEnabled;
            }
        }

        /// <summary>
        /// The add button click event handler.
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
        private void _ultraButton_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (this.AddModuleEvent != null)
            {
                this.AddModuleEvent(
                    this,
                    new AddModuleEventArgs(ModuleID));
            }
        }
        #endregion Methods
    }
}
