/*
 * Backs the About action as a generic item. It keeps the configuration given at construction and
 * turns device status XML into a StatusData object. It builds one AboutTile, bound to an
 * AboutTileUIData that reads this item through IAboutUIModel. SetDeviceStatus parses the XML
 * first, then raises the base notification and StatusDataChanged, which the view model handles.
 * Help handlers reach the tile's view model only if subscribed before CreateControl runs.
 * Validation passes only after status has arrived and reports a connected device.
 */
using System;

using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.CBM20A.PDA.Action
{
internal class AboutTileItem : UCGenericItem, IUCGenericItemUI, IUCGenericItemStatus,
        IAboutUIModel<ConfigData, StatusData>, IActionTileUIData, IDisposable
{
    internal const string ACTION_ID = "AboutUI";

    private const bool IS_CHECKED_STYLE = false;
    private static readonly string NAME = Properties.Resources.Action_Name_About;
    private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString(
            "Action_Name_About", System.Globalization.CultureInfo.InvariantCulture);
    private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_About;

    private bool _isInternalUse;
    private ConfigData _configData;
    private StatusData _statusData;
    private AboutTile _aboutUI;
    private AboutTileUIData _aboutTileUIData;

    public AboutTileItem(ConfigData configData, bool isInternalUse)
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE)
    {
        _configData = configData;
        _isInternalUse = isInternalUse;
    }

    /// <summary>
    /// The add accessor only stores the handler, and CreateControl copies it to the view model.
    /// Remove also detaches the handler from the view model so that a handler forwarded there stops
    /// firing.
    /// </summary>
    public new event EventHandler<ShowHelpEventArgs> RequestToShowHelp
    {
        add
        {
            _requestToShowHelp += value;
        }
        remove
        {
            _requestToShowHelp -= value;
            if ( _aboutTileUIData != null )
            {
                _aboutTileUIData.RequestToShowHelp -= value;
            }
       }
    }
    private EventHandler<ShowHelpEventArgs> _requestToShowHelp;

    /// <summary>
    /// Disposes only the view model made by CreateControl, which unhooks it from StatusDataChanged.
    /// Does nothing if no control was built.
    /// </summary>
    public void Dispose()
    {
        if ( _aboutTileUIData == null )
        {
            return;
        }
        _aboutTileUIData.Dispose();
    }

    /// <summary>
    /// Always allows the tile to close.
    /// </summary>
    public bool CanClose()
    {
        return true;
    }

    #region IUCGenericItemUI members

    public string Caption
    {
        get
        {
            return Properties.Resources.Caption_AboutUI;
        }
    }

    /// <summary>
    /// Built once and cached, so every later call returns the same tile and view model.
    /// </summary>
    public IUCIFBase CreateControl()
    {
        if ( _aboutUI != null )
        {
            return _aboutUI;
        }

        _aboutTileUIData = new AboutTileUIData(this);
        _aboutUI
                = new AboutTile()
                {
                    DataContext = _aboutTileUIData,
                };
        // Delegates are immutable, so the handler list is copied at this moment; handlers added to
        // RequestToShowHelp after this call are not forwarded.
        _aboutTileUIData.RequestToShowHelp += _requestToShowHelp;

        return _aboutUI;
    }

    public EUIMode Mode
    {
        get
        {
            return EUIMode.Basic;
        }
    }

    /// <summary>
    /// Returns false before the first SetDeviceStatus call (_statusData is null) and for any
    /// connection state other than Connected.
    /// </summary>
    protected override bool OnValidate()
    {
        if ( _statusData == null )
        {
            return false;
        }
        if ( _statusData.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.Connected )
        {
            return false;
        }

        return true;
    }

    public event CloseEventHandler Close;

    #endregion

    #region IUCGenericItemStatus members

    /// <summary>
    /// Parsing must finish before the notifications so that listeners such as AboutTileUIData read
    /// the new StatusData. If parsing throws, no notification is raised and the previous status is
    /// kept.
    /// </summary>
    public void SetDeviceStatus(string xmlStatus)
    {
        UpdateStatus(xmlStatus);

        NotifyChanged();
        NotifyStatusDataChanged();
    }

    /// <summary>
    /// The same reader is used for the CanDeserialize check and for Deserialize. XML the serializer
    /// rejects raises an argument exception with the invalid-status message.
    /// </summary>
    void UpdateStatus(string xmlStatus)
    {
        var serializer = StatusData.Serializer;
        var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(xmlStatus));
        if ( ! serializer.CanDeserialize(reader) )
        {
            throw ExceptionHelper.CreateArgumentException(
                    Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
        }

        _statusData = serializer.Deserialize(reader) as StatusData;
    }

    private void NotifyStatusDataChanged()
    {
        if ( StatusDataChanged != null )
        {
            StatusDataChanged(this, EventArgs.Empty);
        }
    }

    #endregion

    #region IAboutUIModel members

    public ConfigData ConfigData
    {
        get
        {
            return _configData;
        }
    }

    public StatusData StatusData
    {
        get
        {
            return _statusData;
        }
    }

    /// <summary>
    /// Does nothing, and Close is never raised by this class.
    /// </summary>
    public void RequestClose()
    {
    }

    public event EventHandler StatusDataChanged;

    #endregion

}
}
