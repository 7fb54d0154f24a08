/*
 * Acts as the view model for the About tile. The constructor sets default texts, reads the
 * configuration once (names and lamp replacement intervals) and subscribes to the model's
 * StatusDataChanged. Each such event copies flow-cell details and lamp operating times from
 * StatusData into string properties that notify bindings on change. HasCellInformation and
 * HasWLamp depend on the configured PDA model. The help command raises RequestToShowHelp with the
 * AboutUI help id. Dispose unsubscribes and drops the model, so later status changes no longer
 * reach this object.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Input;

using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.StatusTile;

namespace Calvetix.LCDriver.CBM20A.PDA.Action
{
internal class AboutTileUIData : ViewModelBase, IActionTileUIData, IDisposable
{
    /// <summary>
    /// Null when constructed without a model or after Dispose.
    /// </summary>
    private IAboutUIModel<ConfigData, StatusData> _model;
    private bool _isStandAlone;
    private string _flowCellType;
    private string _flowCellID;
    private string _flowCellFunction;
    private string _flowCellOpticalPathLength;
    private string _flowCellVolume;
    private string _flowCellInletVolume;
    private string _flowCellOutletVolume;
    private string _D2LampOperatingTime;
    private string _D2LampOperatingTimeLimit;
    private string _WLampOperatingTime;
    private string _WLampOperatingTimeLimit;

    public ICommand ShowHelpCommand
    {
        get;
        private set;
    }

    public bool IsStandAlone
    {
        get
        {
            return _isStandAlone;
        }
        set
        {
            if ( _isStandAlone == value )
            {
                return;
            }
            _isStandAlone = value;
            NotifyPropertyChanged("IsStandAlone");
        }
    }

    /// <summary>
    /// DetectorName and ModelName are assigned only in UpdateConfigData during construction, so
    /// they raise no change notification.
    /// </summary>
    public string DetectorName
    {
        get;
        private set;
    }

    public string ModelName
    {
        get;
        private set;
    }

    /// <summary>
    /// True only when the configured model is RID. It is false while no model or configuration is
    /// available. It is computed, so UpdateConfigData announces it by name.
    /// </summary>
    public bool HasCellInformation
    {
        get
        {
            if ( _model == null )
            {
                return false;
            }
            if ( _model.ConfigData == null )
            {
                return false;
            }

            if ( _model.ConfigData.Model == EnumPDAType.RID )
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Each string property raises PropertyChanged only when the new value differs by string
    /// equality, so a status update with unchanged values does not refresh those bindings.
    /// </summary>
    public string FlowCellType
    {
        get
        {
            return _flowCellType;
        }
        set
        {
            if ( _flowCellType == value )
            {
                return;
            }
            _flowCellType = value;
            NotifyPropertyChanged("FlowCellType");
        }
    }

    public string FlowCellID
    {
        get
        {
            return _flowCellID;
        }
        set
        {
            if ( _flowCellID == value )
            {
                return;
            }
            _flowCellID = value;
            NotifyPropertyChanged("FlowCellID");
        }
    }

    public string FlowCellFunction
    {
        get
        {
            return _flowCellFunction;
        }
        set
        {
            if ( _flowCellFunction == value )
            {
                return;
            }
            _flowCellFunction = value;
            NotifyPropertyChanged("FlowCellFunction");
        }
    }

    public string FlowCellOpticalPathLength
    {
        get
        {
            return _flowCellOpticalPathLength;
        }
        set
        {
            if ( _flowCellOpticalPathLength == value )
            {
                return;
            }
            _flowCellOpticalPathLength = value;
            NotifyPropertyChanged("FlowCellOpticalPathLength");
        }
    }

    public string FlowCellVolume
    {
        get
        {
            return _flowCellVolume;
        }
        set
        {
            if ( _flowCellVolume == value )
            {
                return;
            }
            _flowCellVolume = value;
            NotifyPropertyChanged("FlowCellVolume");
        }
    }

    public string FlowCellInletVolume
    {
        get
        {
            return _flowCellInletVolume;
        }
        set
        {
            if ( _flowCellInletVolume == value )
            {
                return;
            }
            _flowCellInletVolume = value;
            NotifyPropertyChanged("FlowCellInletVolume");
        }
    }

    public string FlowCellOutletVolume
    {
        get
        {
            return _flowCellOutletVolume;
        }
        set
        {
            if ( _flowCellOutletVolume == value )
            {
                return;
            }
            _flowCellOutletVolume = value;
            NotifyPropertyChanged("FlowCellOutletVolume");
        }
    }

    /// <summary>
    /// True only for the MCD model. It is false without a model or configuration.
    /// </summary>
    public bool HasWLamp
    {
        get
        {
            if ( _model == null )
            {
                return false;
            }
            if ( _model.ConfigData == null )
            {
                return false;
            }

            if ( _model.ConfigData.Model == EnumPDAType.MCD )
            {
                return true;
            }
            return false;
        }
    }

    public string D2LampOperatingTime
    {
        get
        {
            return _D2LampOperatingTime;
        }
        set
        {
            if ( _D2LampOperatingTime == value )
            {
                return;
            }
            _D2LampOperatingTime = value;
            NotifyPropertyChanged("D2LampOperatingTime");
        }
    }

    public string D2LampOperatingTimeLimit
    {
        get
        {
            return _D2LampOperatingTimeLimit;
        }
        set
        {
            if ( _D2LampOperatingTimeLimit == value )
            {
                return;
            }
            _D2LampOperatingTimeLimit = value;
            NotifyPropertyChanged("D2LampOperatingTimeLimit");
        }
    }

    public string WLampOperatingTime
    {
        get
        {
            return _WLampOperatingTime;
        }
        set
        {
            if ( _WLampOperatingTime == value )
            {
                return;
            }
            _WLampOperatingTime = value;
            NotifyPropertyChanged("WLampOperatingTime");
        }
    }

    public string WLampOperatingTimeLimit
    {
        get
        {
            return _WLampOperatingTimeLimit;
        }
        set
        {
            if ( _WLampOperatingTimeLimit == value )
            {
                return;
            }
            _WLampOperatingTimeLimit = value;
            NotifyPropertyChanged("WLampOperatingTimeLimit");
        }
    }

    /// <summary>
    /// Defaults are set before the model is stored, so a null model leaves the "0" and None texts
    /// in place. UpdateConfigData then overwrites the lamp limits with configured values.
    /// </summary>
    public AboutTileUIData(IAboutUIModel<ConfigData, StatusData> model)
    {
        ShowHelpCommand = new RelayCommand(ShowAboutUIHelp);

        InitializeBindingProperty();

        _model = model;
        if ( _model != null )
        {
            UpdateConfigData();
            // Removed again in Dispose, which keeps the model from holding this view model alive
            // through the handler.
            _model.StatusDataChanged += OnStatusDataChanged;
        }
    }

    /// <summary>
    /// Reads ConfigData without a null check, so the model must supply a configuration when this
    /// object is constructed.
    /// </summary>
    private void UpdateConfigData()
    {
        DetectorName = _model.ConfigData.DetectorName;
        ModelName = _model.ConfigData.ModelName;

        D2LampOperatingTimeLimit = _model.ConfigData.SystemCheck_D2LampChangeInterval.ToString();
        WLampOperatingTimeLimit = _model.ConfigData.SystemCheck_WLampChangeInterval.ToString();

        NotifyPropertyChanged("HasCellInformation");
        NotifyPropertyChanged("HasWLamp");
    }

    /// <summary>
    /// These values show until the first status event arrives. FlowCellType and FlowCellID stay
    /// null until then.
    /// </summary>
    private void InitializeBindingProperty()
    {
        FlowCellFunction = Properties.Resources.CellFunctionString_None;
        FlowCellOpticalPathLength = "0";
        FlowCellVolume = "0";
        FlowCellInletVolume = "0";
        FlowCellOutletVolume = "0";

        D2LampOperatingTime = "0";
        D2LampOperatingTimeLimit = "0";
        WLampOperatingTime = "0";
        WLampOperatingTimeLimit = "0";
    }

    /// <summary>
    /// A second call returns at once because _model is already null.
    /// </summary>
    public void Dispose()
    {
        if ( _model == null )
        {
            return;
        }

        _model.StatusDataChanged -= OnStatusDataChanged;
        _model = null;
    }
    
    /// <summary>
    /// Reads StatusData without a null check. It runs only from StatusDataChanged, which
    /// AboutTileItem raises after assigning parsed status. The lamp limits come from configuration
    /// and are not touched here.
    /// </summary>
    private void UpdateStatusData()
    {
        FlowCellType = _model.StatusData.FlowCellType;
        FlowCellID = _model.StatusData.FlowCellID;
        FlowCellFunction = GetCellFunctionString(_model.StatusData.FlowCellFunction);
        FlowCellOpticalPathLength = _model.StatusData.FlowCellOpticalPathLength.ToString();
        FlowCellVolume = _model.StatusData.FlowCellVolume.ToString();
        FlowCellInletVolume = _model.StatusData.FlowCellInletVolume.ToString();
        FlowCellOutletVolume = _model.StatusData.FlowCellOutletVolume.ToString();

        D2LampOperatingTime = _model.StatusData.D2LampOperatingTime.ToString();
        WLampOperatingTime = _model.StatusData.WLampOperatingTime.ToString();
    }
    
    /// <summary>
    /// Treats the value as bit flags and names each set bit, lowest first. For example, 5 is "101"
    /// in binary, so bits 0 and 2 give the temperature-control name, then the extra format filled
    /// with 2, joined by ", ". A negative value produces 32 binary digits, so bit 31 is included.
    /// </summary>
    private string GetCellFunctionString(int cellFunction)
    {
        if ( cellFunction == 0 )
        {
            return Properties.Resources.CellFunctionString_None;
        }

        // Reversing the binary digits makes each list index equal its bit position.
        var bitStrings
                = Convert.ToString(cellFunction, 2)
                    .Reverse()
                    .Select(bitString => bitString == '1')
                    .ToList();

        StringBuilder functionString = new StringBuilder();
        for ( int index = 0; index < bitStrings.Count; index ++ )
        {
            if ( bitStrings[index] )
            {
                functionString.Append(GetCellFunctionName(index));
                functionString.Append(FunctionDelimiter);
            }
        }
        // TrimEnd takes the delimiter as a set of characters. It strips every trailing comma and
        // space, which removes the final delimiter and also any such characters at the end of the
        // last name.
        return functionString.ToString().TrimEnd(FunctionDelimiter.ToArray());
    }

    private const string FunctionDelimiter = ", ";

    /// <summary>
    /// Bits 0 and 1 have fixed resource names. Any higher bit is shown through the extra format
    /// with its index, e.g. bit 3 formats the number 3.
    /// </summary>
    private static string GetCellFunctionName(int index)
    {
        if ( index == 0 )
        {
            return Properties.Resources.CellFunctionString_TemperatureControl;
        }
        if ( index == 1 )
        {
            return Properties.Resources.CellFunctionString_VariableOpticalPathLength;
        }

        return string.Format(
                Properties.Resources.CellFunctionFormat_Extra, index);
    }

    #region Model events

    private void OnStatusDataChanged(object sender, EventArgs e)
    {
        UpdateStatusData();
    }

    #endregion

    #region Help

    private void ShowAboutUIHelp()
    {
        FireRequestToShowHelp(UIHelpProcedure.EnumHelpID.AboutUI);
    }

    #region RequestToShowHelp

    public event EventHandler<ShowHelpEventArgs> RequestToShowHelp;

    /// <summary>
    /// Does nothing when nobody has subscribed. AboutTileItem.CreateControl attaches its own
    /// subscribers here.
    /// </summary>
    private void FireRequestToShowHelp(UIHelpProcedure.EnumHelpID helpID)
    {
        if ( RequestToShowHelp == null )
        {
            return;
        }
        RequestToShowHelp(this, new ShowHelpEventArgs(helpID));
    }

    #endregion
    #endregion
}
}
