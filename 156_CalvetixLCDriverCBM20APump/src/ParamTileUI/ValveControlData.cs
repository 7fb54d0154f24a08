/*
 * Holds the view-model state for valve controls in pump parameter tiles, with one class per valve
 * model and a shared abstract base. Setting ValvePosition on a model class checks the code against
 * the positions that model accepts and stores -1 for any other value. It then raises the change
 * notification and recomputes the label strings bound to the view. Each model class owns a
 * matching setting-control object. The base forwards the OK and Cancel commands to it, seeds it
 * from ValvePosition through InitializeValveSettingUI, and reads its edited position and validity
 * back.
 */
using Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveSettingControlData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;
using System.Windows.Input;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamTileUI
{
    /// <summary>
    /// Common property-change plumbing for every valve model. Subclasses supply the position
    /// storage and the setting-control object, and each setter here notifies only when the value
    /// actually changes.
    /// </summary>
    public abstract class ValveControlDataBase : ViewModelBase
    {
        #region Properties
        private EnumComponentID _componentID;
        public EnumComponentID ComponentID
        {
            get { return _componentID; }
            set
            {
                if (_componentID == value)
                    return;
                _componentID = value;
                NotifyPropertyChanged(nameof(ComponentID));
            }
        }

        private bool _canDirectControl;
        public bool CanDirectControl
        {
            get { return _canDirectControl; }
            set
            {
                if (_canDirectControl == value)
                    return;
                _canDirectControl = value;
                NotifyPropertyChanged(nameof(CanDirectControl));
            }
        }

        /// <summary>
        /// The allowed position codes depend on the valve model, and subclasses store -1 when a
        /// code is not accepted.
        /// </summary>
        public abstract int ValvePosition
        {
            get;
            set;
        }
        #endregion


        #region Used for Parameter UserControl
        private EnumSolenoidValveModel _solenoidValveModel;
        public EnumSolenoidValveModel SolenoidValveModel
        {
            get { return _solenoidValveModel; }
            set
            {
                if (_solenoidValveModel == value)
                    return;
                _solenoidValveModel = value;
                NotifyPropertyChanged(nameof(SolenoidValveModel));
            }
        }


        /// <summary>
        /// This class only stores the command and raises a notification when it is replaced.
        /// </summary>
        private ICommand _setValvePositionCommand;
        public ICommand SetValvePositionCommand
        {
            get { return _setValvePositionCommand; }
            set
            {
                if (_setValvePositionCommand == value)
                    return;
                _setValvePositionCommand = value;
                NotifyPropertyChanged(nameof(SetValvePositionCommand));
            }
        }
        #endregion


        #region
        /// <summary>
        /// Each subclass creates its own setting-control instance once, at construction, and
        /// returns it here, so the forwarding members below always act on that same object.
        /// </summary>
        public abstract ValveSettingControlDataBase ValveSettingControlData
        {
            get;
        }


        /// <summary>
        /// Write-only: assigning passes the command straight through to the setting-control object,
        /// and nothing is stored on this class.
        /// </summary>
        public ICommand ValvePositionOKCommand
        {
            set
            {
                ValveSettingControlData.ValvePositionOKCommand = value;
            }
        }


        public ICommand ValvePositionCancelCommand
        {
            set
            {
                ValveSettingControlData.ValvePositionCancelCommand = value;
            }
        }
        #endregion


        /// <summary>
        /// Copies the current ValvePosition, including -1, into the setting control through its
        /// Initialize method.
        /// </summary>
        public void InitializeValveSettingUI()
        {
            ValveSettingControlData.Initialize(ValvePosition);
        }


        /// <summary>
        /// Reads the position held by the setting control, which is stored separately from
        /// ValvePosition; reading it never updates ValvePosition.
        /// </summary>
        public int ValvePositionInParamUI
        {
            get { return ValveSettingControlData.ValvePosition; }
        }


        public bool IsValvePositionValid
        {
            get { return ValveSettingControlData.IsValvePositionValid; }
        }
    }


    /// <summary>
    /// Valve model with four positions, 1 to 4, each shown as a single label.
    /// </summary>
    public class ValveControlData_10AL : ValveControlDataBase
    {
        #region Properties
        /// <summary>
        /// -1 marks no valid position, both at construction and after an unaccepted value.
        /// </summary>
        private int _valvePosition = -1;
        public override int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                // Assigning the current value returns early, so no notification or label update
                // happens. An unaccepted value still goes through OnUpdateValvePosition and raises
                // a notification, even when the stored value stays -1.
                if (_valvePosition == value)
                    return;
                OnUpdateValvePosition(value);
            }
        }

        public override ValveSettingControlDataBase ValveSettingControlData { get; } = new ValveSettingControlData_10AL();


        private string _valvePositionLabel;
        public string ValvePositionLabel
        {
            get { return _valvePositionLabel; }
            set
            {
                if (_valvePositionLabel == value)
                    return;
                _valvePositionLabel = value;
                NotifyPropertyChanged(nameof(ValvePositionLabel));
            }
        }
        #endregion


        #region Methods
        private void OnUpdateValvePosition(int valvePosition)
        {
            // Only 1 to 4 are kept; for example, 5 or 0 becomes -1 and the label becomes empty.
            if ((valvePosition != -1) && (0 < valvePosition) && (valvePosition < 5))
            {
                _valvePosition = valvePosition;
            }
            else
            {
                _valvePosition = -1;
            }

            // The notification is raised after the value is normalised, so bindings read the
            // stored value and not the one assigned.
            NotifyPropertyChanged(nameof(ValvePosition));

            ValvePositionLabel = GetValvePositonLabel(_valvePosition);
        }


        /// <summary>
        /// Maps 1 to 4 to TextA through TextD; -1 and any other value give an empty string.
        /// </summary>
        protected static string GetValvePositonLabel(int valvePosition)
        {
            switch (valvePosition)
            {
                case 1:
                    return Properties.Resources.TextA;
                case 2:
                    return Properties.Resources.TextB;
                case 3:
                    return Properties.Resources.TextC;
                case 4:
                    return Properties.Resources.TextD;
            }

            return string.Empty;
        }
        #endregion
    }


    /// <summary>
    /// Three two-state valves share one position number in this model.
    /// </summary>
    public class ValveControlData_11AL : ValveControlDataBase
    {
        #region Properties
        private int _valvePosition = -1;
        public override int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                if (_valvePosition == value)
                    return;
                OnUpdateValvePosition(value);
            }
        }

        public override ValveSettingControlDataBase ValveSettingControlData { get; } = new ValveSettingControlData_11AL();


        private string _valvePositionLabel_Valve1;
        public string ValvePositionLabel_Valve1
        {
            get { return _valvePositionLabel_Valve1; }
            set
            {
                if (_valvePositionLabel_Valve1 == value)
                    return;
                _valvePositionLabel_Valve1 = value;
                NotifyPropertyChanged(nameof(ValvePositionLabel_Valve1));
            }
        }


        private string _valvePositionLabel_Valve2;
        public string ValvePositionLabel_Valve2
        {
            get { return _valvePositionLabel_Valve2; }
            set
            {
                if (_valvePositionLabel_Valve2 == value)
                    return;
                _valvePositionLabel_Valve2 = value;
                NotifyPropertyChanged(nameof(ValvePositionLabel_Valve2));
            }
        }


        private string _valvePositionLabel_Valve3;
        public string ValvePositionLabel_Valve3
        {
            get { return _valvePositionLabel_Valve3; }
            set
            {
                if (_valvePositionLabel_Valve3 == value)
                    return;
                _valvePositionLabel_Valve3 = value;
                NotifyPropertyChanged(nameof(ValvePositionLabel_Valve3));
            }
        }
        #endregion


        #region Methods
        private void OnUpdateValvePosition(int valvePosition)
        {
            // Accepted codes are 0 to 3 plus 12, 13, 23 and 123. The digits of a code name the
            // valves in their second state, and 0 puts all three in the first. Anything else, such
            // as 4 or 21, is stored as -1.
            if ( (valvePosition < 0) || ((valvePosition > 3) && (valvePosition != 12) && (valvePosition != 13) && (valvePosition != 23) && (valvePosition != 123)) )
            {
                _valvePosition = -1;
            }
            else
            {
                _valvePosition = valvePosition;
            }

            NotifyPropertyChanged(nameof(ValvePosition));

            // All three labels come from the same code. For 13, valve 1 shows TextB, valve 2 shows
            // TextA and valve 3 shows TextB, while -1 clears all three.
            ValvePositionLabel_Valve1 = GetValvePositonLabel_Valve1(_valvePosition);
            ValvePositionLabel_Valve2 = GetValvePositonLabel_Valve2(_valvePosition);
            ValvePositionLabel_Valve3 = GetValvePositonLabel_Valve3(_valvePosition);
        }


        /// <summary>
        /// Valve 1 is TextB whenever the code contains the digit 1, TextA for the other accepted
        /// codes, and empty for -1.
        /// </summary>
        protected static string GetValvePositonLabel_Valve1(int valvePosition)
        {
            switch (valvePosition)
            {
                case 0:
                case 2:
                case 3:
                case 23:
                    return Properties.Resources.TextA;
                case 1:
                case 12:
                case 13:
                case 123:
                    return Properties.Resources.TextB;
            }

            return string.Empty;
        }


        /// <summary>
        /// Valve 2 is TextB for codes containing 2 (2, 12, 23, 123) and TextA for 0, 1, 3 and 13.
        /// </summary>
        protected static string GetValvePositonLabel_Valve2(int valvePosition)
        {
            switch (valvePosition)
            {
                case 0:
                case 1:
                case 3:
                case 13:
                    return Properties.Resources.TextA;
                case 2:
                case 12:
                case 23:
                case 123:
                    return Properties.Resources.TextB;
            }

            return string.Empty;
        }


        /// <summary>
        /// Valve 3 is TextB for codes containing 3 and TextA for 0, 1, 2 and 12.
        /// </summary>
        protected static string GetValvePositonLabel_Valve3(int valvePosition)
        {
            switch (valvePosition)
            {
                case 0:
                case 1:
                case 2:
                case 12:
                    return Properties.Resources.TextA;
                case 3:
                case 13:
                case 23:
                case 123:
                    return Properties.Resources.TextB;
            }

            return string.Empty;
        }
        #endregion
    }


    /// <summary>
    /// Single valve with two positions, 0 and 1.
    /// </summary>
    public class ValveControlData_11ALS : ValveControlDataBase
    {
        #region Properties
        private int _valvePosition = -1;
        public override int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                if (_valvePosition == value)
                    return;
                OnUpdateValvePosition(value);
            }
        }

        public override ValveSettingControlDataBase ValveSettingControlData { get; } = new ValveSettingControlData_11ALS();


        private string _valvePositionLabel;
        public string ValvePositionLabel
        {
            get { return _valvePositionLabel; }
            set
            {
                if (_valvePositionLabel == value)
                    return;
                _valvePositionLabel = value;
                NotifyPropertyChanged(nameof(ValvePositionLabel));
            }
        }
        #endregion


        #region Methods
        private void OnUpdateValvePosition(int valvePosition)
        {
            // Unlike the four-position model, 0 is accepted here. Only 0 and 1 are kept; for
            // example, 2 becomes -1 with an empty label.
            if ((valvePosition != -1) && (0 <= valvePosition) && (valvePosition < 2))
            {
                _valvePosition = valvePosition;
            }
            else
            {
                _valvePosition = -1;
            }

            NotifyPropertyChanged(nameof(ValvePosition));

            ValvePositionLabel = GetValvePositonLabel(_valvePosition);
        }


        /// <summary>
        /// 0 shows TextA and 1 shows TextB; -1 gives an empty string.
        /// </summary>
        protected static string GetValvePositonLabel(int valvePosition)
        {
            switch (valvePosition)
            {
                case 0:
                    return Properties.Resources.TextA;
                case 1:
                    return Properties.Resources.TextB;
            }

            return string.Empty;
        }
        #endregion
    }


    /// <summary>
    /// The position code here combines a valve position with a rinse on or off state, exposed as
    /// two labels.
    /// </summary>
    public class ValveControlData_15AL : ValveControlDataBase
    {
        #region Properties
        private int _valvePosition = -1;
        public override int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                if (_valvePosition == value)
                    return;
                OnUpdateValvePosition(value);
            }
        }

        public override ValveSettingControlDataBase ValveSettingControlData { get; } = new ValveSettingControlData_15AL();


        private string _valvePositionLabel;
        public string ValvePositionLabel
        {
            get { return _valvePositionLabel; }
            set
            {
                if (_valvePositionLabel == value)
                    return;
                _valvePositionLabel = value;
                NotifyPropertyChanged(nameof(ValvePositionLabel));
            }
        }


        private string _valvePositionLabel_Rinse;
        public string ValvePositionLabel_Rinse
        {
            get { return _valvePositionLabel_Rinse; }
            set
            {
                if (_valvePositionLabel_Rinse == value)
                    return;
                _valvePositionLabel_Rinse = value;
                NotifyPropertyChanged(nameof(ValvePositionLabel_Rinse));
            }
        }
        #endregion


        #region Methods
        private void OnUpdateValvePosition(int valvePosition)
        {
            // Only 0, 1, 3 and 13 are accepted; 2 or 12, for example, become -1 and both labels
            // are cleared.
            switch (valvePosition)
            {
                case 0://Off
                case 1:
                case 3://On
                case 13://On
                    _valvePosition = valvePosition;
                    break;
                default:
                    _valvePosition = -1;
                    break;
            }

            NotifyPropertyChanged(nameof(ValvePosition));

            // Both labels come from the stored code. For 13 the position label is TextB and the
            // rinse label is On; for 0 they are TextA and Off.
            ValvePositionLabel = GetValvePositonLabel(_valvePosition);
            ValvePositionLabel_Rinse = GetValvePositonLabel_Rinse(_valvePosition);
        }


        /// <summary>
        /// 0 and 3 share TextA, and 1 and 13 share TextB, so the position label ignores the rinse
        /// state.
        /// </summary>
        protected static string GetValvePositonLabel(int valvePosition)
        {
            switch (valvePosition)
            {
                case 0:
                case 3:
                    return Properties.Resources.TextA;
                case 1:
                case 13:
                    return Properties.Resources.TextB;
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Rinse is Off for 0 and 1 and On for 3 and 13, independent of the position label.
        /// </summary>
        protected static string GetValvePositonLabel_Rinse(int valvePosition)
        {
            switch(valvePosition)
            {
                case 0:
                case 1:
                    return Properties.Resources.Off;
                
                case 3:
                case 13:
                    return Properties.Resources.On;

                default:
                    return string.Empty;
            }
        }
        #endregion
    }
}
