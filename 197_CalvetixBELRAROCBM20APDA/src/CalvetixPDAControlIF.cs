/*
 * Drives a standalone PDA detector over a network connection and exposes system check operations
 * to the surrounding control framework. Setup runs in order: OnSetConnectionInfo builds a default
 * standalone configuration when none exists. That configuration reaches OnSetConfigData, which
 * creates the PdaConnection, and OnInitializeDevice later connects it. Device events arrive
 * through OnPdaError, which maps codes to log levels, messages and error detail in the shared
 * status data. XML requests enter through OnDoRequestResponse and are dispatched by command name,
 * either to configuration discovery or to the system check handler, while system check resources
 * and status fields are served from the same connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.PDA.Action;
using Calvetix.BELRARO.CBM20A.PDA.Properties;

namespace Calvetix.BELRARO.CBM20A.PDA
{
  /// <summary>
  /// Control for UVVis(PDA) module.
  /// </summary>
  public class CalvetixPDAControlIF : ControlIF, ISystemCheckResultService
  {
    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    public CalvetixPDAControlIF()
    {
      // Both system check helpers receive this instance and are built before any connection
      // exists. GetResources and GetDirectControlProperty hand out _systemCheckResources, and
      // OnDoRequestResponse routes the system check commands to the request handler.
      _systemCheckResources = new SystemCheckResources(this);
      _systemCheckRequestHandler = new ActionRequestHandlerSystemCheck(this);
    }
    #endregion

    /// <summary>
    /// Standalone connection, created in OnSetConfigData and also passed to SetPda. It stays null
    /// for a non-standalone configuration, so the methods that dereference it without a check
    /// (OnInitializeDevice, GetSystemName, GetSystemCheckResult, GetInfoFromPdaDevice) need the
    /// standalone path to have run first.
    /// </summary>
    private ICalvetixPdaConnection _calvetixPda;

    #region Methods

    #region OnSetPda
    /// <summary>
    /// Initialize controller methodand event on set pda
    /// </summary>
    /// <param name="pda"></param>
    protected override void OnSetPda(IPdaConnection pda)
    {
      base.OnSetPda(pda);
      // _pda is dereferenced right after base.OnSetPda, so the base call must leave it non-null;
      // the handler is attached again each time a connection is set.
      _pda.ErrorEvent += OnPdaError;
    }

    #region OnPdaError

    #endregion
    /// <summary>
    /// Event handler of error event from PDA.
    /// </summary>
    /// <param name="code"></param>
    /// <param name="error"></param>
    void OnPdaError(int code, PdaErrorInfo error)
    {
      // Codes other than -1 to -4 and 11 leave the level at 0 and both messages empty, and still
      // reach NotifyControlError below.
      Calvetix.UniversalControl.Types.ELogErrorCodes logErrorCode = 0;
      string logMessageJ = string.Empty;
      string logMessageE = string.Empty;

      switch (code)
      {
        case -1: // system check started
          logErrorCode = Calvetix.UniversalControl.Types.ELogErrorCodes.eLogInformationMessage;
          logMessageJ = MessageString.SYSTEMCHECK_Started;
          // The first text is read through the resource property, and the second is the same
          // resource key read with the invariant culture, so both forms of the message are logged
          // together.
          logMessageE = MessageString.ResourceManager.GetString("SYSTEMCHECK_Started", System.Globalization.CultureInfo.InvariantCulture);
          break;
        case -2: // system check aborted by error
          logErrorCode = Calvetix.UniversalControl.Types.ELogErrorCodes.eLogInformationMessage;
          logMessageJ = MessageString.SYSTEMCHECK_AbortError;
          logMessageE = MessageString.ResourceManager.GetString("SYSTEMCHECK_AbortError", System.Globalization.CultureInfo.InvariantCulture);
          break;
        case -3: // system check finished
          logErrorCode = Calvetix.UniversalControl.Types.ELogErrorCodes.eLogInformationMessage;
          logMessageJ = MessageString.SYSTEMCHECK_Finished;
          logMessageE = MessageString.ResourceManager.GetString("SYSTEMCHECK_Finished", System.Globalization.CultureInfo.InvariantCulture);
          break;
        case -4: // system check stopped
          logErrorCode = Calvetix.UniversalControl.Types.ELogErrorCodes.eLogInformationMessage;
          logMessageJ = MessageString.SYSTEMCHECK_Stopped;
          logMessageE = MessageString.ResourceManager.GetString("SYSTEMCHECK_Stopped", System.Globalization.CultureInfo.InvariantCulture);
          break;
        case 11: // fatal error
          // Only code 11 consults the device error. Its level follows the error type, for example
          // a fatal or error type becomes eLogAndAbortSequence. The detail stored in the status
          // data is null if building it fails.
          GetLogError(error, out logErrorCode, out logMessageJ, out logMessageE);
          _statusData.ErrorDetail = CreateErrorDetail(error);
          break;
        default:
          break;
      }

      // Every event is reported once at its mapped level. If that level is not abort, a second
      // abort-level report follows only while the system is ready for run; an abort level is
      // followed by an information-level repeat with the same messages.
      NotifyControlError(logErrorCode, logMessageJ, logMessageE);
      if (logErrorCode != Calvetix.UniversalControl.Types.ELogErrorCodes.eLogAndAbortSequence)
      {
        // check ready
        if (_statusData.SystemIsReadyForRun)
        {
          NotifyControlError(Calvetix.UniversalControl.Types.ELogErrorCodes.eLogAndAbortSequence, logMessageJ, logMessageE);
        }
      }
      else
      {
        NotifyControlError(Calvetix.UniversalControl.Types.ELogErrorCodes.eLogInformationMessage, logMessageJ, logMessageE);
      }
    }

    #region GetLogError
    /// <summary>
    /// Get Log Error.
    /// </summary>
    /// <param name="error"></param>
    /// <param name="errorCode"></param>
    /// <param name="errorMessage"></param>
    /// <param name="ENerrorMessage"></param> 
    /// <returns></returns>
    private bool GetLogError(PdaErrorInfo error, out Calvetix.UniversalControl.Types.ELogErrorCodes errorCode,
      out string errorMessage, out string ENerrorMessage)
    {
      ErrorDetailData.ErrorModuleType moduleType = ErrorDetailData.ErrorModuleType.PDA;
      ushort errorInt = error.Code;
      // Warning is the starting level, so an error type that is neither fatal, error nor warning
      // is still logged as a warning.
      errorCode = Calvetix.UniversalControl.Types.ELogErrorCodes.eLogWarningMessage;
      errorMessage = string.Empty;
      ENerrorMessage = string.Empty;

      int cbmErroyType =  CbmError.GetErrorType(errorInt);
      switch (cbmErroyType)
      {
        case CbmError.ERRORTYPE_FATAL:
        case CbmError.ERRORTYPE_ERROR:
          errorCode = Calvetix.UniversalControl.Types.ELogErrorCodes.eLogAndAbortSequence;
          break;
        case CbmError.ERRORTYPE_WARNING:
          errorCode = Calvetix.UniversalControl.Types.ELogErrorCodes.eLogWarningMessage;
          break;
      }

      // Both message texts come from the error number and the PDA module type. The method always
      // returns true, so its result carries no information for callers.
      CbmError.GetErrorMessage(errorInt, moduleType, out errorMessage, out ENerrorMessage);
      return true;
    }
    #endregion

    #region CreateErrorDetail
    /// <summary>
    /// Create the error detail info.
    /// </summary>
    /// <param name="error"></param>
    /// <returns></returns>
    private ErrorDetailData CreateErrorDetail(PdaErrorInfo error)
    {
      ErrorDetailData errorDetail = new ErrorDetailData();
      // If filling the detail raises ArgumentException, null is returned instead of a partly
      // filled object, and OnPdaError stores that null as the status error detail.
      try
      {
        ErrorDetailData.ErrorModuleType moduleType = ErrorDetailData.ErrorModuleType.PDA;
        errorDetail.ModuleType = moduleType;
        errorDetail.ErrorCode = (int)error.Code;
      }
      catch (System.ArgumentException)
      {
        // skip
        return null;
      }

      return errorDetail;
    }
    #endregion
    #endregion

    #region OnSetConnectionInfo
    /// <summary>
    /// Set the connection information.
    /// </summary>
    protected override void OnSetConnectionInfo()
    {
      // The first call builds a standalone default configuration for the SPDM30A model at
      // _address. Later calls only refresh the address on the existing configuration.
      if (_configData == null)
      {
        DriverLogger.LogMessage(DriverLogger.LogLevel.Trace, "_configData == null");

        ConfigData config = new ConfigData();
        config.Model = EnumPDAType.SPDM30A;
        config.ConnectionInfo.Address = _address;
        config.HasDeviceConfig = true;
        config.DemoMode = false;
        config.IsStandAlone = true;

        try
        {
          // Assigned before the calls below so that they see the new configuration. If any of them
          // throws, the exception is swallowed and _configData stays set, so the next call takes
          // the address-only branch.
          _configData = config;

          // Create default method data for checking system check result.
          _methodData = new MethodData();
          _methodData.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();

          // Order matters: OnSetConfigData creates the PDA connection for this standalone
          // configuration and the change notification runs next. Method defaults are applied and
          // announced only after both.
          OnSetConfigData(config);
          OnConfigDataChanged();

          // Initialize method data (and CNG identifier).
          _methodManager.SetDefaultPropertyValue(_methodData);
          OnMethodDataChanged();
        }
        catch (Exception)
        {
          // nothing to do, just return.
        }
      }
      else
      {
        _configData.ConnectionInfo.Address = _address;
      }

    }
    #endregion

    #region OnInitializeDevice
    /// <summary>
    /// Initialize 
    /// </summary>
    protected override void OnInitializeDevice()
    {
      // Requires _calvetixPda to exist. A failed Connect throws a log-and-abort control exception,
      // so base initialization runs only on a live connection.
      if (!_calvetixPda.Connect())
      {
        // Connection error.
        throw ExceptionHelper.CreateRCControlException(
          Calvetix.UniversalControl.Types.UCControlException.UCActions.LogAndAbortSequence,
          MessageString.PDA_FailToConnect,
          true);
      }

      base.OnInitializeDevice();
    }

    #region OnTerminateDevice
    #endregion
    /// <summary>
    /// Terminate
    /// </summary>
    protected override void OnTerminateDevice()
    {
      // Non-standalone configurations never disconnect here. A standalone one disconnects only
      // when a connection exists and reports Connected.
      if (!_configData.IsStandAlone) return;

      if (_calvetixPda != null && _calvetixPda.Connected)
      {
        _calvetixPda.Disconnect();
      }
    }
    #endregion

    #region OnSetConfigData
    /// <summary>
    /// Set the configure data.
    /// </summary>
    /// <param name="data"></param>
    protected override void OnSetConfigData(ConfigData data)
    {
      // The connection is created once. Later calls with a standalone configuration keep the
      // existing connection and its original address, and a non-standalone configuration creates
      // none.
      if (data.IsStandAlone && _calvetixPda == null)
      {
        PdaConnection pdaCon = new PdaConnection();
        pdaCon.Address = data.ConnectionInfo.Address;
        _calvetixPda = pdaCon;

        SetPda(_calvetixPda);
      }

      // The base call runs after the connection is set, whichever branch was taken.
      base.OnSetConfigData(data);
    }
    #endregion
    #endregion
    #region Implementation of ISystemCheckResultservice

    private SystemCheckResources _systemCheckResources;
    private ActionRequestHandlerSystemCheck _systemCheckRequestHandler;

    #region GetResources
    /// <summary>
    /// Get resource
    /// </summary>
    /// <param name="identifier"></param>
    /// <returns></returns>
    protected override IUCResources GetResources(string identifier)
    {
      // Null or empty identifiers yield null, "SystemCheck" yields this class's own resources, and
      // anything else falls through to the base lookup.
      if (string.IsNullOrEmpty(identifier))
      {
        return null;
      }

      if (identifier == "SystemCheck") return _systemCheckResources;

      return base.GetResources(identifier);
    }
    #endregion

    #region OnAbortRun
    /// <summary>
    /// Abort the run
    /// </summary>
    protected override void OnAbortRun()
    {
      // Without a connection in _pda the abort request is ignored.
      if (_pda == null) return;
      _pda.AbortRun();
    }
    #endregion

    #region UpdateStatusData
    /// <summary>
    /// Update the status data
    /// </summary>
    protected override void UpdateStatusData()
    {
      base.UpdateStatusData();
      // Runs after the base update, so these system check fields reflect the connection's current
      // state, last result, time table and progress; _pda must be non-null here.
      _statusData.SystemCheckRunState = _pda.SystemCheck.State;
      _statusData.SystemCheckLastResult = _pda.SystemCheck.LastResult;
      _statusData.SystemCheckLastDateChecked = _pda.SystemCheck.LastDateChecked;
      _statusData.SystemCheckTimeTable = _pda.SystemCheck.GetTimeTable();
      _statusData.SystemCheckProgress = _pda.SystemCheck.GetProgress();
    }
    #endregion

    #region OnDoDirectControl
    /// <summary>
    /// Do direct control
    /// </summary>
    /// <param name="xmlDirectInfo"></param>
    protected override void OnDoDirectControl(string xmlDirectInfo)
    {
    }
    #endregion

    #region OnDoRequestResponse

    #endregion
    /// <summary>
    /// Parses the outer request with ControlRequest.Serializer and compares its Command with enum
    /// names as strings. A root element the serializer cannot read throws an invalid-request
    /// argument exception, and commands that match none of these names go to the base
    /// implementation.
    /// </summary>
    protected override string OnDoRequestResponse(string xmlRequest)
    {
      // Analyze the action
      System.Xml.Serialization.XmlSerializer s = ControlRequest.Serializer;
      System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(new System.IO.StringReader(xmlRequest));
      if (!s.CanDeserialize(xmlReader))
      {
        throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
      }

      ControlRequest request = s.Deserialize(xmlReader) as ControlRequest;
      // For configuration discovery, the request Data holds the address to query.
      if (request.Command == EnumActionCommand.GetPpaConfigration.ToString())
      {
        return GetInfoFromPdaDevice(request.Data);
      }
      else if (request.Command == EnumActionCommand.DoSystemCheck.ToString())
      {
        SystemCheckRequest systemCheckRequest = null;
        // Empty Data is accepted only when the non-interactive system check option is on. The
        // request is then built from the current CheckMode and ReportType resource values.
        if (string.IsNullOrEmpty(request.Data))
        {
          if (OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled)
          {
            systemCheckRequest = CreateSystemChceckRequest();
            return _systemCheckRequestHandler.DoSystemCheck(systemCheckRequest);
          }
          else
          {
            throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
          }
        }

        // Otherwise Data must itself be a SystemCheckRequest XML document, checked with its own
        // serializer before it is deserialized.
        System.Xml.Serialization.XmlSerializer systemCheckSerializer = SystemCheckRequest.Serializer;
        System.Xml.XmlReader systemCheckXmlReader = System.Xml.XmlReader.Create(
          new System.IO.StringReader(request.Data));
        if (!systemCheckSerializer.CanDeserialize(systemCheckXmlReader))
        {
          throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
        }
        systemCheckRequest = systemCheckSerializer.Deserialize(systemCheckXmlReader) as SystemCheckRequest;

        return _systemCheckRequestHandler.DoSystemCheck(systemCheckRequest);
      }
      else if (request.Command == EnumActionCommand.CancelSystemCheck.ToString())
      {
        return _systemCheckRequestHandler.CancelSystemCheck();
      }
      else if (request.Command == EnumActionCommand.GetPDAName.ToString())
      {
        //個デザの名前が欲しい時
        return _systemCheckRequestHandler.GetPDAName();
      }
      return base.OnDoRequestResponse(xmlRequest);
    }

    #region CreateSystemChceckRequest
    /// <summary>
    /// Create system check request
    /// </summary>
    /// <returns></returns>
    private SystemCheckRequest CreateSystemChceckRequest()
    {
      // Returns null as soon as either resource property read does not report OK. CheckMode is
      // read as a string key value and ReportType as an int key value, so a value of another key
      // type fails the cast.
      SystemCheckRequest request = new SystemCheckRequest();

      Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue keyValue;
      if (_systemCheckResources.GetResourceProperty("CheckMode", out keyValue).ResourceResult != EResourceResult.OK)
      {
        return null;
      }
      request.CheckMode = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString)keyValue).Value;

      if (_systemCheckResources.GetResourceProperty("ReportType", out keyValue).ResourceResult != EResourceResult.OK)
      {
        return null;
      }
      request.ReportType = ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt)keyValue).Value;

      return request;
    }
    #endregion

    #endregion

    #region GetSystemName
    /// <summary>
    /// get system name
    /// </summary>
    /// <param name="systemName"></param>
    /// <returns></returns>
    internal bool GetSystemName(out string systemName)
    {
      // Reports false with an empty name when not connected; otherwise the name comes from the
      // connection's server info.
      if (!_calvetixPda.Connected)
      {
        systemName = string.Empty;
        return false;
      }

      systemName = _calvetixPda.ServerInfo.ServerName;
      return true;
    }

    #endregion

    #region GetDirectControlProperty
    /// <summary>
    /// Get direct control property
    /// </summary>
    /// <param name="resourceID"></param>
    /// <param name="propertyID"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult GetDirectControlProperty(
      string resourceID, string propertyID,
      out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
    {
      // Direct control reads for "SystemCheck" use the same resource object as GetResources; other
      // resources go to the base.
      if (resourceID == "SystemCheck")
      {
        return _systemCheckResources.GetResourceProperty(propertyID, out value);
      }

      return base.GetDirectControlProperty(resourceID, propertyID, out value);
    }
    #endregion

    /// <summary>
    /// Whether the PDA connection has been created.
    /// </summary>
    /// <returns></returns>
    public bool Initialized()
    {
      // True once OnSetConfigData has created the standalone connection. Callers can check it
      // before GetSystemCheckResult, which dereferences the connection.
      return _calvetixPda != null;
    }

    /// <summary>
    /// return system check result.
    /// </summary>
    /// <returns>system check result.</returns>
    public SystemCheckReportData GetSystemCheckResult()
    {
      return _calvetixPda.SystemCheck.GetResult();
    }

    #region GetInfoFromPdaDevice
    /// <summary>
    /// Get the conection information from PDA.
    /// </summary>
    /// <param name="ipAddress"></param>
    /// <returns></returns>
    private string GetInfoFromPdaDevice(string ipAddress)
    {
      // An open connection is closed before the device at the given address is queried.
      if (_calvetixPda.Connected)
      {
        _calvetixPda.Disconnect();
      }

      // Each failure returns an Unavailable result carrying a resource message. The failures are:
      // no reply from GetInfoFromDevice, any of the three info blocks missing, or a server name
      // that differs from the master name.
      if (!_calvetixPda.GetInfoFromDevice(ipAddress)) // could not connect to PDA.
      {
        return CreateReturnedRequestResuponseResult("", Properties.Resources.ErrorMessage_FailedToGetConfiguration);
      }

      // PDA existing but can not get infomation from it.
      if (_calvetixPda.InstInfo == null || _calvetixPda.InstInfoPC == null || _calvetixPda.ServerInfo == null)
      {
        return CreateReturnedRequestResuponseResult("", Properties.Resources.ErrorMessage_FailedToGetConfiguration);
      }

      // PDA does not set master server
      if (_calvetixPda.ServerInfo.ServerName != _calvetixPda.ServerInfo.MasterName)
      {
        return CreateReturnedRequestResuponseResult("", Properties.Resources.ErrorMessage_PdaSetMasterServer);
      }

      // get information from pda.
      string modelName = _calvetixPda.InstInfo.ProductIdLC;
      // The model name, ROM version and serial number gathered here go into a standalone SPDM30A
      // configuration, with an empty unit ID passed along.
      string romVersion = _calvetixPda.RomVersion;
      string serialNo = _calvetixPda.InstInfoPC.SerialNumber;

      // create config info.
      string configInfo = CreateConfigurationInfo(ipAddress, EnumComponentID.PDA, EnumPDAType.SPDM30A,
        modelName, romVersion, serialNo, "");

      return CreateReturnedRequestResuponseResult(configInfo);
    }
    #endregion

    #region CreateReturnedRequestResuponseResult
    /// <summary>
    /// create returned request response result.
    /// </summary>
    /// <param name="xmlData"></param>
    /// <param name="errorMessage"></param>
    /// <returns></returns>
    private string CreateReturnedRequestResuponseResult(string xmlData, string errorMessage = "")
    {
      // A non-empty xmlData yields OK with that XML as the payload. An empty one yields
      // Unavailable with errorMessage as the payload; for example, ("", message) gives Unavailable
      // carrying the message. The result is always tagged with the configuration command name.
      Calvetix.UniversalControl.ResourceInterfaces.EResourceResult resourceResult = Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK;
      if (string.IsNullOrEmpty(xmlData))
      {
        resourceResult = Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.Unavailable;
        xmlData = errorMessage;
      }

      Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult resourceResult2 =
        RCResourceResult.Create(resourceResult, xmlData);
      ResultData resultData = ResponseStringCreator.CreateResultData(resourceResult2);
      return ResponseStringCreator.CreateResultString(EnumActionCommand.GetPpaConfigration.ToString(), resultData);
    }
    #endregion

    #region CreateConfigurationInfo
    /// <summary>
    /// create config info.
    /// </summary>
    /// <param name="ipAddress"></param>
    /// <param name="componentID"></param>
    /// <param name="model"></param>
    /// <param name="modelName"></param>
    /// <param name="serialNo"></param>
    /// <param name="UnitID"></param>
    /// <returns></returns>
    private string CreateConfigurationInfo(string ipAddress, EnumComponentID componentID, EnumPDAType model, string modelName,
      string romVersion, string serialNo, string UnitID)
    {
      // The null checks cover a ConfigData whose constructor leaves Attributes or ConnectionInfo
      // unset. The device is described as a standalone TCP/IP unit without cell temperature
      // control or a UV cut filter, and the whole object is returned as XML.
      ConfigData config = new ConfigData();
      if (config.Attributes == null)
      {
        config.Attributes = new ConfigData.AttributesData();
      }
      config.Attributes.CellTemperatureControlInstalled = false;
      config.Attributes.UVCutFilterInstalled = false;
      if (config.ConnectionInfo == null)
      {
        config.ConnectionInfo = new ConnectionInfo();
      }
      config.ConnectionInfo.Address = ipAddress;
      config.ConnectionInfo.SubAddress = "";
      config.ConnectionInfo.Details = "TCP/IP";
      config.ConnectionInfo.SharedPort = false;
      config.ConnectionInfo.Type = "TCP/IP";
      config.DemoMode = false;
      config.DetectorName = "";
      config.HasDeviceConfig = true;
      config.IsStandAlone = true;
      config.Model = model;
      config.ModelName = modelName;
      config.ROMVersion = romVersion;
      config.SerialNumber = serialNo;
      // Serialize the data.
      string returnedString = XmlUtil.GetSerializedString(typeof(ConfigData), config);

      return returnedString;
    }
    #endregion
  }
}
