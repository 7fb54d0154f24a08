/*
 * Turns an about-screen model's config and status data into display strings and raises
 * PropertyChanged for each string whose text changes. The constructor formats the D2 lamp time
 * limit once from ConfigData and then subscribes to StatusDataChanged. Each status event reformats
 * the flow cell strings and the D2 lamp operating time. The flow cell function bitmask is decoded
 * into a comma-separated list of names. Close forwards a close request to the model. Dispose
 * detaches the handler and drops the model, after which Close and Dispose do nothing.
 */
#region Using

using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Calvetix.BELRARO.CBM20A.LCBase;

#endregion


namespace Calvetix.BELRARO.CBM20A.PDA.Action
{
    /// <summary>
    ///     AboutUI ViewModel
    /// </summary>
    internal class AboutUIViewModel : INotifyPropertyChanged, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Source of ConfigData, StatusData and the StatusDataChanged event. It is null after
        /// Dispose, and Close and Dispose use that null as their "already disposed" signal.
        /// </summary>
        private IAboutUIModel<ConfigData, StatusData> _model;
        /// <summary>
        /// The backing fields hold the last formatted text. Each setter compares against its field
        /// so that unchanged values raise no notification. The flow cell fields stay null until the
        /// first StatusDataChanged event.
        /// </summary>
        private string _FlowCellType;
        private string _FlowCellID;
        private string _FlowCellFunction;
        private string _FlowCellOpticalPathLength;
        private string _FlowCellVolume;
        private string _FlowCellInletVolume;
        private string _FlowCellOutletVolume;
        private string _D2LampOperatingTimeLimit;
        private string _D2LampOperatingTime;
        private string _WLampOperatingTimeLimit;
        private string _WLampOperatingTime;

        /// <summary>
        /// This is appended after every function name. Its characters, comma and space, are also
        /// the set trimmed from the end of the joined text.
        /// </summary>
        private static readonly string FunctionDelimiter = ", ";

        #endregion

        #region Constructor

        /// <summary>
        ///     Constructor of AboutUI ViewModel
        /// </summary>
        /// <param name="model">Model of AboutUI</param>
        public AboutUIViewModel(IAboutUIModel<ConfigData, StatusData> model)
        {
            _model = model;
            // Config is read only here, before subscribing, so the limit string reflects
            // ConfigData at construction and is not refreshed by status events.
            UpdateConfigData();
            // Holding this subscription lets the model keep the view model reachable until Dispose
            // unsubscribes.
            _model.StatusDataChanged += OnStatusDataChanged;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Joins the change interval and the hour unit with one space. For example, an interval of
        /// 2000 gives "2000", a space, then the unit string.
        /// </summary>
        private void UpdateConfigData()
        {
            // Update D2 Lamp Operating Time Limit
            D2LampOperatingTimeLimit = string.Format(
                "{0} {1}",
                _model.ConfigData.SystemCheck_D2LampChangeInterval,
                Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Hour);
        }

        /// <summary>
        /// Recomputes every status-derived string on each event. Setters notify only for strings
        /// whose text differs from before. The handler reads _model, so it must not run after
        /// Dispose has nulled it.
        /// </summary>
        private void OnStatusDataChanged(object sender, EventArgs e)
        {
            // Combines config and status: ModelName from ConfigData followed by FlowCellType from
            // StatusData, separated by a space.
            FlowCellType = string.Format("{0} {1}", _model.ConfigData.ModelName, _model.StatusData.FlowCellType);
            FlowCellID = _model.StatusData.FlowCellID;
            // Delegates the decoding of the function bitmask into readable names.
            FlowCellFunction = this.GetCellFunctionString(_model.StatusData.FlowCellFunction);
            FlowCellOpticalPathLength = string.Format("{0} {1}", _model.StatusData.FlowCellOpticalPathLength, 
                Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_mm);
            FlowCellVolume = string.Format("{0} {1}", _model.StatusData.FlowCellVolume,
                Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_uL);
            FlowCellInletVolume = string.Format("{0} {1}", _model.StatusData.FlowCellInletVolume,
                Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_uL);
            FlowCellOutletVolume = string.Format("{0} {1}", _model.StatusData.FlowCellOutletVolume,
                Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_uL);
            D2LampOperatingTime = string.Format("{0} {1}", _model.StatusData.D2LampOperatingTime,
                Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Hour);
        }

        /// <summary>
        /// Maps each set bit of cellFunction to a name, in ascending bit order. Zero short-circuits
        /// to the "none" resource instead of producing an empty string.
        /// </summary>
        private string GetCellFunctionString(int cellFunction)
        {
            if (cellFunction == 0)
            {
                return Properties.Resources.CellFunctionString_None;
            }

            // Convert.ToString with base 2 writes the most significant digit first, so the digits
            // are reversed and index i is bit i. Example: 5 gives "101", so
            // indexes 0 and 2 are named. A negative value yields all 32 two's-complement digits.
            var bitStrings = Convert.ToString(cellFunction, 2).Reverse().Select(bitString => bitString == '1');

            int topBitIndex = bitStrings.ToList().LastIndexOf(true); // 対象ビット列の最上位インデックス
            StringBuilder sb = new StringBuilder();
            // bitStrings is a deferred LINQ query, so Count() and ToList() re-run the conversion
            // on each pass. The values are the same every time, so the output does not change.
            for (int i = 0; i < bitStrings.Count(); i++)
            {
                if (bitStrings.ToList()[i])
                {
                    // Each name is followed by the delimiter. For example, 3 (bits 0 and 1) builds
                    // the temperature-control name, ", ", the variable-path-length name, ", ".
                    sb.Append(GetCellFunctionName(i));
                    sb.Append(FunctionDelimiter);
                }
            }
            // TrimEnd with a char array removes every trailing comma and space, not just one
            // delimiter. For example, 5 gives the temperature-control name, ", ", the extra name
            // for 2, ", ", and the final ", " is stripped.
            return sb.ToString().TrimEnd(FunctionDelimiter.ToArray());
        }

        /// <summary>
        /// Bits 0 and 1 have fixed resource names. Any higher index is inserted into the extra
        /// format, so index 4 fills the format's placeholder with 4.
        /// </summary>
        private string GetCellFunctionName(int index)
        {
            if (index == 0)
            {
                return Properties.Resources.CellFunctionString_TemperatureControl;
            }
            else if (index == 1)
            {
                return Properties.Resources.CellFunctionString_VariableOpticalPathLength;
            }
            else
            {
                return string.Format(Properties.Resources.CellFunctionFormat_Extra, index);
            }
            
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Close ViewModel
        /// </summary>
        public void Close()
        {
            // After Dispose the model is gone, so Close quietly does nothing.
            if (_model == null)
            {
                return;
            }

            // Request close form.
            _model.RequestClose();
            
        }

        #endregion

        #region public Property

        /// <summary>
        ///     Flow cell type
        /// </summary>
        public string FlowCellType
        {
            get
            {
                return _FlowCellType;
            }
            set
            {
                // string == compares by value, so assigning equal text raises no PropertyChanged.
                if (_FlowCellType == value)
                {
                    return;
                }

                _FlowCellType = value;
                RaisePropertyChanged("FlowCellType");
            }
        }

        /// <summary>
        ///     Flow cell serial no
        /// </summary>
        public string FlowCellID
        {
            get
            {
                return _FlowCellID;
            }
            set
            {
                if (_FlowCellID == value)
                {
                    return;
                }

                _FlowCellID = value;
                RaisePropertyChanged("FlowCellID");
            }
        }

        /// <summary>
        ///     Flow cell function string
        /// </summary>
        public string FlowCellFunction
        {
            get
            {
                return _FlowCellFunction;
            }
            set
            {
                if (_FlowCellFunction == value)
                {
                    return;
                }

                _FlowCellFunction = value;
                RaisePropertyChanged("FlowCellFunction");
            }
        }

        /// <summary>
        ///     Flow cell optical path length string
        /// </summary>
        public string FlowCellOpticalPathLength
        {
            get
            {
                return _FlowCellOpticalPathLength;
            }
            set
            {
                if (_FlowCellOpticalPathLength == value)
                {
                    return;
                }

                _FlowCellOpticalPathLength = value;
                RaisePropertyChanged("FlowCellOpticalPathLength");
            }
        }

        /// <summary>
        ///     Flow cell Volume value string
        /// </summary>
        public string FlowCellVolume
        {
            get
            {
                return _FlowCellVolume;
            }
            set
            {
                if (_FlowCellVolume == value)
                {
                    return;
                }

                _FlowCellVolume = value;
                RaisePropertyChanged("FlowCellVolume");
            }
        }

        /// <summary>
        ///     Flow cell Inlet Volume value string
        /// </summary>
        public string FlowCellInletVolume
        {
            get
            {
                return _FlowCellInletVolume;
            }
            set
            {
                if (_FlowCellInletVolume == value)
                {
                    return;
                }

                _FlowCellInletVolume = value;
                RaisePropertyChanged("FlowCellInletVolume");
            }
        }

        /// <summary>
        ///     Flow cell Outlet Volume value string
        /// </summary>
        public string FlowCellOutletVolume
        {
            get
            {
                return _FlowCellOutletVolume;
            }
            set
            {
                if (_FlowCellOutletVolume == value)
                {
                    return;
                }

                _FlowCellOutletVolume = value;
                RaisePropertyChanged("FlowCellOutletVolume");
            }
        }

        /// <summary>
        ///     Operating time limit for D2 lamp
        /// </summary>
        public string D2LampOperatingTimeLimit
        {
            get
            {
                return _D2LampOperatingTimeLimit;
            }
            set
            {
                if (_D2LampOperatingTimeLimit == value)
                {
                    return;
                }

                _D2LampOperatingTimeLimit = value;
                RaisePropertyChanged("D2LampOperatingTimeLimit");
            }
        }

        /// <summary>
        ///     Operating time for D2 lamp
        /// </summary>
        public string D2LampOperatingTime
        {
            get
            {
                return _D2LampOperatingTime;
            }
            set
            {
                if (_D2LampOperatingTime == value)
                {
                    return;
                }

                _D2LampOperatingTime = value;
                RaisePropertyChanged("D2LampOperatingTime");
            }
        }

        /// <summary>
        ///     Operating time limit for W lamp
        /// </summary>
        public string WLampOperatingTimeLimit
        {
            get
            {
                return _WLampOperatingTimeLimit;
            }
            set
            {
                if (_WLampOperatingTimeLimit == value)
                {
                    return;
                }

                _WLampOperatingTimeLimit = value;
                RaisePropertyChanged("WLampOperatingTimeLimit");
            }
        }

        /// <summary>
        ///     Operating time for W lamp
        /// </summary>
        public string WLampOperatingTime
        {
            get
            {
                return _WLampOperatingTime;
            }
            set
            {
                if (_WLampOperatingTime == value)
                {
                    return;
                }

                _WLampOperatingTime = value;
                RaisePropertyChanged("WLampOperatingTime");
            }
        }

        #endregion
        
        #region Notify Property Changed

        /// <summary>
        ///     Property Changed  event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Notify Property "value" is changed
        /// </summary>
        /// <param name="propertyName">Name of the property</param>
        private void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, and nothing is raised.
            if (PropertyChanged != null)
            {
                // Handlers run synchronously on the thread that set the property. For
                // status-driven properties, that is the thread raising StatusDataChanged.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        
        #region IDisposable Members

        /// <summary>
        ///     Dispose
        /// </summary>
        public void Dispose()
        {
            // A null model means Dispose has already run, which makes repeated calls harmless.
            if (_model == null)
            {
                return;
            }

            // The handler is detached before the model is dropped. OnStatusDataChanged
            // dereferences _model, so a later event after nulling would throw.
            _model.StatusDataChanged -= OnStatusDataChanged;
            _model = null;

        }

        #endregion
    }
}
