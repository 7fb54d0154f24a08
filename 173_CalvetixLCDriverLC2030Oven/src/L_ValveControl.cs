/*
 * Shows the oven valves as either one column icon (the L valve is installed and column settings
 * are on) or separate L and R RV icons for whichever valves are installed. Setters for the
 * installed flags, valve types and UseColumnSettings rebuild the set of child icons through
 * OnConfigChanged, which then reapplies selection and position. Setters for selection and position
 * only push their values to the icons currently shown. Clicks on the child icons are forwarded to
 * this control's matching public event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ConfigData = Calvetix.LCDriver.LC2030.Oven.ConfigData;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Oven
{
    public partial class L_ValveControl : UserControl
    {

        #region Properties

        /// <summary>
        /// These two flags and _useColumnSettings decide which icons OnConfigChanged adds. All
        /// three start false, so no icon is shown by default.
        /// </summary>
        private bool _valveL_Installed = false;
        private bool _valveR_Installed = false;
        private bool _useColumnSettings = false;

        /// <summary>
        /// Selection and position are kept even while their icon is hidden, so a later config
        /// change that adds the icon shows the stored values.
        /// </summary>
        private bool _valveL_Selected = false;
        private bool _valveR_Selected = false;

        private int _valveL_Position = 0;
        private int _valveR_Position = 0;


        /// <summary>
        /// オーブン：L 側バルブの有無を示す値を取得または設定します。
        /// </summary>
        public bool ValveL_Installed
        {
            get { return _valveL_Installed; }
            set
            {
                // Returning early on an equal value stops repeated assignments from clearing and
                // re-adding the child controls.
                if (_valveL_Installed != value)
                {
                    _valveL_Installed = value;
                    OnConfigChanged();
                }
            }
        }


        /// <summary>
        /// オーブン：R 側バルブの有無を示す値を取得または設定します。
        /// </summary>
        public bool ValveR_Installed
        {
            get { return _valveR_Installed; }
            set
            {
                if (_valveR_Installed != value)
                {
                    _valveR_Installed = value;
                    OnConfigChanged();
                }
            }
        }


        /// <summary>
        /// オーブン：L 側バルブの種類を示す値を取得または設定します。
        /// </summary>
        private ConfigData.EnumOvenValvePositionType _valveL_Type = ConfigData.EnumOvenValvePositionType.SixPositionValve;
        /// <summary>
        /// The type reaches an icon's ValveType only inside OnConfigChanged, so a type change
        /// always causes a full rebuild.
        /// </summary>
        public ConfigData.EnumOvenValvePositionType ValveL_Type
        {
            get { return _valveL_Type; }
            set
            {
                if (_valveL_Type != value)
                {
                    _valveL_Type = value;
                    OnConfigChanged();
                }
            }
        }


        /// <summary>
        /// オーブン：R 側バルブの種類を示す値を取得または設定します。
        /// </summary>
        private ConfigData.EnumOvenValvePositionType _valveR_Type = ConfigData.EnumOvenValvePositionType.SixPositionValve;
        public ConfigData.EnumOvenValvePositionType ValveR_Type
        {
            get { return _valveR_Type; }
            set
            {
                if (_valveR_Type != value)
                {
                    _valveR_Type = value;
                    OnConfigChanged();
                }
            }
        }


        /// <summary>
        /// オーブン：L-RV タブにおいて、L・R 側のバルブとカラムを連動して表示するかどうかを示す値を取得または設定します。
        /// </summary>
        public bool UseColumnSettings
        {
            get { return _useColumnSettings; }
            set
            {
                // In column mode only the L-side values drive the display. R-side installed, type,
                // selected and position are kept but not shown until column mode is turned off.
                if (_useColumnSettings != value)
                {
                    _useColumnSettings = value;
                    OnConfigChanged();
                }
            }
        }


        /// <summary>
        /// オーブン：L 側バルブが選択された (Connect or Disconnect = True なら True) かどうかを示す値を取得または設定します。
        /// </summary>
        public bool ValveL_Selected
        {
            get { return _valveL_Selected; }
            set
            {
                if (_valveL_Selected != value)
                {
                    _valveL_Selected = value;
                    OnSelectedChanged();
                }
            }
        }


        /// <summary>
        /// オーブン：R 側バルブが選択された (Connect or Disconnect = True なら True) かどうかを示す値を取得または設定します。
        /// </summary>
        public bool ValveR_Selected
        {
            get { return _valveR_Selected; }
            set
            {
                if (_valveR_Selected != value)
                {
                    _valveR_Selected = value;
                    OnSelectedChanged();
                }
            }
        }


        /// <summary>
        /// オーブン：L 側バルブの開度を示す値を取得または設定します。
        /// </summary>
        public int ValveL_Position
        {
            get { return _valveL_Position; }
            set
            {
                // A position change updates only the visible icons and causes no relayout.
                if (_valveL_Position != value)
                {
                    _valveL_Position = value;
                    OnValvePositionChanged();
                }
            }
        }


        /// <summary>
        /// オーブン：R 側バルブの開度を示す値を取得または設定します。
        /// </summary>
        public int ValveR_Position
        {
            get { return _valveR_Position; }
            set
            {
                if (_valveR_Position != value)
                {
                    _valveR_Position = value;
                    OnValvePositionChanged();
                }
            }
        }


        /// <summary>
        /// オーブン：カラムの名称を示す文字列を取得または設定します。
        /// </summary>
        public string ColumnNickname
        {
            get
            {
                // The nickname lives in the columnIcon instance rather than in a field. It
                // survives rebuilds because OnConfigChanged re-adds that same instance.
                return this.columnIcon.Text;
            }
            set
            {
                this.columnIcon.Text = value;
            }
        }


        /// <summary>
        /// 装置型式を示す値を取得または設定します。
        /// </summary>
        private EnumIntegratedLCModel _modelType;
        public EnumIntegratedLCModel ModelType
        {
            get
            {
                return _modelType;
            }
            set
            {
                if (_modelType != value)
                {
                    _modelType = value;
                    this.OnSetModelType();
                }
            }
        }
        /// <summary>
        /// ReadOnly is only ever set to true here, so switching back from an MT model to another
        /// model leaves the column icon read-only.
        /// </summary>
        private void OnSetModelType()
        {
            if (DeviceType.IsMTModel(_modelType))
            {
                this.columnIcon.ReadOnly = true;
            }
        }
        #endregion


        #region Constructor

        /// <summary>
        /// The designer adds all three icons. The OnConfigChanged call that follows removes them
        /// again because every installed flag starts false.
        /// </summary>
        public L_ValveControl()
        {
            InitializeComponent();

            // Update appearance
            this.OnConfigChanged();
        }

        #endregion


        #region Events

        /// <summary>
        /// Clears the child controls and re-adds them by rule. For example, with L and R installed
        /// and UseColumnSettings false, rvIconL at (0,0) and rvIconR at (73,0) are added. With
        /// UseColumnSettings true, only columnIcon is added, carrying the L type.
        /// </summary>
        private void OnConfigChanged()
        {
            this.SuspendLayout();

            // Add Controls
            this.Controls.Clear();
            // OnConfigChanged, OnValvePositionChanged and OnSelectedChanged all test this same
            // condition. Keep them in step so that values are never written to an icon that is not
            // on the control.
            if (_valveL_Installed && _useColumnSettings)
            {
                columnIcon.ValveType = _valveL_Type;
                this.Controls.Add(columnIcon);
            }
            else
            {
                if (_valveL_Installed)
                {
                    this.rvIconL.ValveType = _valveL_Type;
                    this.Controls.Add(this.rvIconL);
                }
                if (_valveR_Installed)
                {
                    this.rvIconR.ValveType = _valveR_Type;
                    this.Controls.Add(this.rvIconR);
                }
            }

            // Update Appearance
            OnSelectedChanged();

            // Update Appearance
            OnValvePositionChanged();

            // Layout is suspended while controls are removed and added, then run once at the end
            // rather than after every Add.
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        /// <summary>
        /// Copies the stored positions onto whichever icons the current configuration shows. In
        /// column mode the column icon takes the L position.
        /// </summary>
        private void OnValvePositionChanged()
        {
            if (_valveL_Installed && _useColumnSettings)
            {
                this.columnIcon.ValvePosition = _valveL_Position;
            }
            else
            {
                if (_valveL_Installed)
                {
                    this.rvIconL.ValvePosition = _valveL_Position;
                }
                if (_valveR_Installed)
                {
                    this.rvIconR.ValvePosition = _valveR_Position;
                }
            }
        }
        /// <summary>
        /// Copies the stored selection flags onto the visible icons, using the same choice between
        /// column icon and L/R icons as OnConfigChanged.
        /// </summary>
        private void OnSelectedChanged()
        {
            if (_valveL_Installed && _useColumnSettings)
            {
                this.columnIcon.Selected = this._valveL_Selected;
            }
            else
            {
                if (_valveL_Installed)
                {
                    this.rvIconL.Selected = this._valveL_Selected;
                }
                if (_valveR_Installed)
                {
                    this.rvIconR.Selected = this._valveR_Selected;
                }
            }
        }
        /// <summary>
        /// Raised when the L RV icon is clicked. The sender passed on is the child icon, not this
        /// control.
        /// </summary>
        public event EventHandler ValveL_Click;
        private void rvIconL_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is simply dropped.
            if (this.ValveL_Click != null)
            {
                this.ValveL_Click(sender, e);
            }
        }

        /// <summary>
        /// Raised when the R RV icon is clicked, forwarding the child icon as sender.
        /// </summary>
        public event EventHandler ValveR_Click;
        private void rvIconR_Click(object sender, EventArgs e)
        {
            if (this.ValveR_Click != null)
            {
                this.ValveR_Click(sender, e);
            }
        }
        /// <summary>
        /// Raised when the column icon is clicked, which happens only in column mode because only
        /// then is the icon on the control.
        /// </summary>
        public event EventHandler Column_Click;
        private void columnIcon_Click(object sender, EventArgs e)
        {
            if (this.Column_Click != null)
            {
                this.Column_Click(sender, e);
            }
        }
        #endregion
    }
}
