/*
 * Backs the system controller's method editing page. Set parses method XML into fields and text
 * properties, the bound properties validate and format user input, and Get writes the fields back
 * into the same MethodData object and serializes it. The loaded ConfigData decides whether
 * sampling settings are used, through its AD option flag, and which flow limit applies, through
 * its model. Property setters mark the data dirty and raise change notifications, while Set and
 * Get both end by clearing the dirty flag. Validation errors are kept under string keys, ordered
 * by section in GetErrorIndex and prefixed with a section name in OnGetErrorText.
 */
namespace Calvetix.LCDriver.LC2030.SystemController
{
   using System;
   using System.Linq;
   using Calvetix.LCDriver.CommonData;
   using Calvetix.LCDriver.DataHelper;
   using Calvetix.LCDriver.LC2030.IntegratedBaseData;
   using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
   using Calvetix.LCDriver.LCBaseUI;
   using Calvetix.UniversalControl.KeyValueInterfaces;

   public class MethodUIData : BindingDataAcquisitionData, IBindingMethodUIData
   {
      /// <summary>
      /// Each member's numeric value is 1000 divided by its rate in hertz, so Rate50Hz is 20. That
      /// number is what Get stores as SamplingPeriod and what Set maps back to a member.
      /// </summary>
      public enum EnumSamplingRateType
      {
         Rate50Hz = 20,
         Rate10Hz = 100,
         Rate1Hz = 1000
      }

      /// <summary>
      /// Error keys grouped by page section. The order within each list, together with the section
      /// order in GetErrorIndex, decides which error OnGetErrorText reports first.
      /// </summary>
      private static readonly System.Collections.Generic.List<string> GeneralSection =
         new System.Collections.Generic.List<string> { "AcquisitionStopTime" };

      private static readonly System.Collections.Generic.List<string> AutopurgeSection =
         new System.Collections.Generic.List<string> { "WarmUpWaitTime", "WarmUpFlow" };

      /// <summary>
      /// Prefix of the error keys for time program rows. CreateTimeProgramErrorKey appends the row
      /// id, and key matching looks for this text with Contains.
      /// </summary>
      private static readonly string TimeProgramSection = "__ID__TimeProgram_";

      private static readonly int InitTimeProgramEvent = 0; // 0 = --- （-）
      private static readonly int InitTimeProgramPumpPurge = 0; // 0: Not Executed （---）
      /// <summary>
      /// Allowed event codes: each code lists the active event numbers as digits in ascending
      /// order. This is the same form that ConvertEvent2Data builds and ConvertEvent2UIData reads.
      /// </summary>
      private static readonly int[] PossibleValuesEvent =
         new int[] { 0, 1, 2, 3, 4, 12, 13, 14, 23, 24, 34, 123, 124, 134, 234, 1234 };
      private static readonly int[] PossibleValuesPower = new int[] { 0, 1 };
      private static readonly int[] PossibleValuesPumpPurge = new int[] { 0, 1, 2, 3, 4 };

      /// <summary>
      /// Returns the rate in hertz as text, for example "50" for Rate50Hz.
      /// </summary>
      public static string GetSamplingPeriodText(EnumSamplingRateType sampling)
      {
         return GetHz(sampling).ToString();
      }

      /// <summary>
      /// Returns the interval in milliseconds as text, computed as 1000 divided by the rate: 1000 /
      /// 50 gives "20" and 1000 / 1 gives "1000".
      /// </summary>
      public static string GetSamplingInervalText(EnumSamplingRateType sampling)
      {
         int hz = GetHz(sampling);
         return (1000 / hz).ToString();
      }
      
      /// <summary>
      /// Maps each defined member to its rate in hertz; any other value falls through the switch
      /// and yields 0.
      /// </summary>
      private static int GetHz(EnumSamplingRateType sampling)
      {
         int hz = 0;
         switch (sampling)
         {
            case EnumSamplingRateType.Rate50Hz:
               hz = 50;
               break;
            case EnumSamplingRateType.Rate10Hz:
               hz = 10;
               break;
            case EnumSamplingRateType.Rate1Hz:
               hz = 1;
               break;
         }
         return hz;
      }
      
      private ConfigData _configData = null;
      private MethodData _data;
      private bool _event1 = false;
      private bool _event2 = false;
      private bool _event3 = false;
      private bool _event4 = false;
      private bool _executeAutoPurge = false;
      private int? _warmUpWaitTime = 0;
      private string _warmUpWaitTimeText = "";
      private double? _warmUpFlow = 0;
      private string _warmUpFlowText = "";
      private bool _turnOvenOnAfterPurge = false;
      private bool _turnPumpOnAfterPurge = false;
      private bool _powerOffAftershutdown = false;
      /// <summary>
      /// Input limits used by the validators. The stop time description's Min, 0.01, is also the
      /// value forced when the stop time is not in use. The LC2030CS flow description differs from
      /// the general one only in 5.0 instead of 10.0, and WarmUpFlow picks between them by model.
      /// </summary>
      private UIKeyDescription<double> _descStopTime = new UIKeyDescription<double>(0.01, 9999.9, 10.0, 2, "min");
      private UIKeyDescription<int> _descWaitTime = new UIKeyDescription<int>(0, 1000, 0, 0, "min");
      private UIKeyDescription<double> _descFlow = new UIKeyDescription<double>(0.0, 10.0, 0.0, 4, "µL/min");
      private UIKeyDescription<double> _descFlow_LC2030CS = new UIKeyDescription<double>(0.0, 5.0, 0.0, 4, "µL/min");
      public string AutopurgeSectionName
      {
         get;
         set;
      }


      #region プロパティ

      /// <summary>
      /// True while no configuration is loaded; otherwise it follows the optional AD installation
      /// flag.
      /// </summary>
      public bool AnalogDataAcquisitionSettingsEnabled
      {
         get
         {
            if (_configData == null)
            {
               return true;
            }
            else
            {
               return _configData.OptionalADInstalled;
            }
         }
      }

      /// <summary>
      /// Turning acquisition on or off changes whether the stop time is checked at all, so the stop
      /// time is checked again after the base setter.
      /// </summary>
      protected override void OnSetDataAcquisition(bool value)
      {
         base.OnSetDataAcquisition(value);
         // Acquisition StopTime の入力と関係する
         ValidateAcquisitionStopTime();
      }

      protected override void OnSetUseAcquisitionStopTime(int value)
      {
         base.OnSetUseAcquisitionStopTime(value);
         // Acquisition StopTime の入力と関係する
         ValidateAcquisitionStopTime();
      }

      /// <summary>
      /// After the base setter stores the input, a valid value is reformatted to two decimals, so
      /// "5" becomes "5.00". When the stop time is not in use, validation resets the value to 0.01,
      /// and the text then shows "0.01".
      /// </summary>
      protected override void OnSetAcquisitionStopTime(string value)
      {
         base.OnSetAcquisitionStopTime(value);
         if (ValidateAcquisitionStopTime() == true)
         {
            _acquisitionStopTimeText = string.Format(string.Format("{0:f2}", _acquisitionStopTime.Value));
            NotifyPropertyChanged("AcquisitionStopTime");
         }
      }

      /// <summary>
      /// Ignores values that are not defined members and values equal to the current rate, so the
      /// base setter runs only for an actual change.
      /// </summary>
      protected override void OnSetSamplingRate(object value)
      {
         if (Enum.IsDefined(typeof(EnumSamplingRateType), value) == false)
         {
            return;
         }

         if (_samplingRate != null && (EnumSamplingRateType)_samplingRate == (EnumSamplingRateType)value)
         {
            return;
         }

         base.OnSetSamplingRate(value);
         _samplingRate = (EnumSamplingRateType)value;
      }

      /// <summary>
      /// The four event setters share one pattern: an unchanged value does nothing; otherwise the
      /// setter stores the value, marks the data dirty and notifies. Get packs the four flags into
      /// one event code.
      /// </summary>
      public bool Event1
      {
         get
         {
            return _event1;
         }

         set
         {
            if (_event1 == value)
            {
               return;
            }

            _event1 = value;
            SetDirty();
            NotifyPropertyChanged("Event1");
         }
      }

      public bool Event2
      {
         get
         {
            return _event2;
         }

         set
         {
            if (_event2 == value)
            {
               return;
            }

            _event2 = value;
            SetDirty();
            NotifyPropertyChanged("Event2");
         }
      }

      public bool Event3
      {
         get
         {
            return _event3;
         }

         set
         {
            if (_event3 == value)
            {
               return;
            }

            _event3 = value;
            SetDirty();
            NotifyPropertyChanged("Event3");
         }
      }

      public bool Event4
      {
         get
         {
            return _event4;
         }

               set
         {
            if (_event4 == value)
            {
               return;
            }

            _event4 = value;
            SetDirty();
            NotifyPropertyChanged("Event4");
         }
      }

      public bool ExecuteAutoPurge
      {
         get
         {
            return _executeAutoPurge;
         }

         set
         {
            if (_executeAutoPurge == value)
            {
               return;
            }

            _executeAutoPurge = value;
            SetDirty();
            NotifyPropertyChanged("ExecuteAutoPurge");
         }
      }

      /// <summary>
      /// Holds the text as typed, while the parsed value goes to _warmUpWaitTime. Text equal to the
      /// current text returns early without being checked again.
      /// </summary>
      public string WarmUpWaitTime
      {
         get
         {
            return _warmUpWaitTimeText;
         }

         set
         {
            if (_warmUpWaitTimeText == value)
            {
               return;
            }

            _warmUpWaitTimeText = value;
            SetDirty();

            // A valid entry is rewritten without decimals; invalid text is left exactly as typed.
            if (ValidateIntData(
               "WarmUpWaitTime",
               _warmUpWaitTimeText,
               _descWaitTime,
               out _warmUpWaitTime))
            {
               _warmUpWaitTimeText = string.Format("{0:f0}", _warmUpWaitTime);
            }

            NotifyPropertyChanged("WarmUpWaitTime");
         }
      }

      /// <summary>
      /// Uses the same text-and-value pattern as WarmUpWaitTime, but the limit depends on the
      /// configured model. LC2030CS uses the description capped at 5.0, and every other model uses
      /// the one capped at 10.0. A valid entry is rewritten with four decimals, so "1.5" becomes
      /// "1.5000".
      /// </summary>
      public string WarmUpFlow
      {
         get
         {
            return _warmUpFlowText;
         }

         set
         {
            if (_warmUpFlowText == value)
            {
               return;
            }

            _warmUpFlowText = value;
            SetDirty();

            bool isOK = false;
            // Reads the model from the loaded configuration, so a ConfigData must be set before
            // this setter runs.
            EnumIntegratedLCModel model = _configData.Model;
            switch (model)
            {
               case EnumIntegratedLCModel.LC2030CS:
                  isOK = ValidateDoubleData(
                  "WarmUpFlow",
                  _warmUpFlowText,
                  _descFlow_LC2030CS,
                  out _warmUpFlow);
                  break;
               default:
                  isOK = ValidateDoubleData(
                  "WarmUpFlow",
                  _warmUpFlowText,
                  _descFlow,
                  out _warmUpFlow);
                  break;
            }

            if (isOK)
            {
               _warmUpFlowText = string.Format("{0:f4}", _warmUpFlow);
            }

            NotifyPropertyChanged("WarmUpFlow");
         }
      }

      public bool TurnOvenOnAfterPurge
      {
         get
         {
            return _turnOvenOnAfterPurge;
         }

         set
         {
            if (_turnOvenOnAfterPurge == value)
            {
               return;
            }

            _turnOvenOnAfterPurge = value;
            SetDirty();
            NotifyPropertyChanged("TurnOvenOnAfterPurge");
         }
      }

      public bool TurnPumpOnAfterPurge
      {
         get
         {
            return _turnPumpOnAfterPurge;
         }

         set
         {
            if (_turnPumpOnAfterPurge == value)
            {
               return;
            }

            _turnPumpOnAfterPurge = value;
            SetDirty();
            NotifyPropertyChanged("TurnPumpOnAfterPurge");
         }
      }

      public bool PowerOffAfterShutdown
      {
         get
         {
            return _powerOffAftershutdown;
         }

         set
         {
            if (_powerOffAftershutdown == value)
            {
               return;
            }

            _powerOffAftershutdown = value;
            SetDirty();
            NotifyPropertyChanged("PowerOffAfterShutdown");
         }
      }

      public TimeProgramUI.TimeProramUIData TimeProgramUIData
      {
         get;
         set;
      }

      /// <summary>
      /// Always empty; per-field messages come from the indexer.
      /// </summary>
      public string Error
      {
         get
         {
            return "";
         }
      }

      /// <summary>
      /// Returns the stored message for the key, or null when the key has no error.
      /// </summary>
      public string this[string columnName]
      {
         get
         {
            if (_errorDict.ContainsKey(columnName))
            {
               return _errorDict[columnName];
            }

            return null;
         }
      }

      #endregion

      #region IBindingMethodUIData メンバ
      /// <summary>
      /// On a parse failure the flag, the stored XML and _configData are left as they were.
      /// </summary>
      public void SetConfiguration(string configXml)
      {
         object result;
         bool isSucceeded = XmlUtil.TryParse(configXml, ConfigData.Serializer, out result);
         var configData = result as ConfigData;

         if (!isSucceeded || configData == null)
         {
            return;
         }
         _configData = configData;

         _setConfiguartion = true;
         _configXml = configXml;
      }

      /// <summary>
      /// Only errors raised by a TimeProgramUI are recorded, under a key built from the row id; id
      /// 3 gives "__ID__TimeProgram_3". An empty message removes an existing entry. An empty
      /// message for a key not yet stored changes nothing and raises no notification.
      /// </summary>
      public void AddErrorInforamtion(object sender, int id, string message)
      {
         if (sender is Calvetix.LCDriver.LCBaseUI.TimeProgramUI)
         {
            string key = CreateTimeProgramErrorKey(id);

            if (_errorDict.Keys.Contains(key))
            {
               if (string.IsNullOrEmpty(message))
               {
                  _errorDict.Remove(key);
               }
               else
               {
                  _errorDict[key] = message;
               }
               NotifyPropertyChanged("ErrorText");
            }
            else
            {
               if (!string.IsNullOrEmpty(message))
               {
                  _errorDict[key] = message;
                  NotifyPropertyChanged("ErrorText");
               }
            }
         }
      }

      public string TimeProgramSectionName
      {
         get;
         set;
      }

      /// <summary>
      /// Shows the configured model name, or an empty string before any configuration is loaded.
      /// </summary>
      public string TabLabel
      {
         get
         {
            if (_configData == null)
            {
               return "";
            }
            return _configData.ModelName;
         }
      }

      public void SetTimeProgramDirty()
      {
         SetDirty();
      }

      /// <summary>
      /// Builds the time program command set for the system controller: event, start and pump
      /// purge. The out values are assigned before the configuration check, so callers get the
      /// module name, ID and port even when it returns false with an empty resource set.
      /// </summary>
      public bool CreateTimeProgramResource(out MethodUIResources timeProgramResources, out string moduleName, out int moduleID, out int port)
      {
         timeProgramResources = new MethodUIResources();

         moduleName = Properties.Resources.TabLabel;
         moduleID = ResourcePropertyConst.MODULE_TYPE_SYSTEM_CONTROLLER;
         port = ResourcePropertyConst.MODULE_PORT_A;

         KeyValueCollection kvCollection = new KeyValueCollection();
         kvCollection.ID = ResourcePropertyConst.ID_TIME_PROGRAM_COMMAND;

         if (_configData == null)
         {
            return false;
         }

         var eventItem = new KeyValueInt_Identification_Default_PossibleValue
            (ResourcePropertyConst.ID_TIME_PROGRAM_CONTROLLER_EVENT,
            InitTimeProgramEvent,
             LCDriver.LC2030.SystemController.Properties.Resources.TimeProgram_Command_SystemController_Event,
             InitTimeProgramEvent,
             PossibleValuesEvent);

         // The start command is a plain integer item starting at 0. It has none of the default and
         // allowed-value data that the other two commands carry.
         var powerItem = new KeyValueInt(ResourcePropertyConst.ID_TIME_PROGRAM_CONTROLLER_START, 0);

         var pumpPurgeItem = new KeyValueInt_Identification_Default_PossibleValue
            (ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_PURGE,
            InitTimeProgramPumpPurge,
             LCDriver.LC2030.SystemController.Properties.Resources.TimeProgram_Command_Pump_Purge,
             InitTimeProgramPumpPurge,
             PossibleValuesPumpPurge);

         kvCollection.Add(eventItem);
         kvCollection.Add(powerItem);
         kvCollection.Add(pumpPurgeItem);

         timeProgramResources.AddKeyValue(kvCollection);

         return true;
      }
      #endregion

      private string CreateTimeProgramErrorKey(int id)
      {
         return string.Format("{0}{1}", TimeProgramSection, id);
      }

      #region IBindingData メンバ

      /// <summary>
      /// Loads a serialized method. Errors are cleared first so that none from the previous method
      /// remain. Most fields are assigned directly, which skips SetDirty and the per-property
      /// notifications. NotifyPropertyChanged(null) then refreshes every binding, and ClearDirty
      /// runs last so that loading does not count as an edit.
      /// </summary>
      public void Set(string settingsXml)
      {
         ClearErrorDict(null);

         object result;
         bool isSucceeded = XmlUtil.TryParse(settingsXml, MethodData.Serializer, out result);
         _data = result as MethodData;

         if (!isSucceeded || result == null)
         {
            return;
         }

         SetConfiguration(_data.ConfigurationXml, this);

         // 「Enable Analog Data Acquisition」の設定
         _dataAcquisition = _data.DataAcquisition;

         // With the detector end-time option off, the stop time is forced off and set to 0.01, the
         // stop time minimum, whatever the stored values are.
         if (OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
         {
            _useAcquisitionStopTime = _data.UseAcquisitionStopTime ? 1 : 0;
            _acquisitionStopTime = _data.AcquisitionStopTime;
         }
         else
         {
            _useAcquisitionStopTime = 0;
            _acquisitionStopTime = 0.01;
         }

         _acquisitionStopTimeText = string.Format("{0:f2}", _acquisitionStopTime);

         //　LC2030用のデータを取込む
         if (_configData != null && _configData.OptionalADInstalled)
         {
            _samplingRate = ConvertSamplingPeriodToSamplingType(_data.SamplingPeriod);
            _samplingRateSelectMode = _data.SamplingRateSelectMode;
         }

         // Each flag is set when its digit appears in the stored event code. For example, 134 sets
         // events 1, 3 and 4 and leaves event 2 off.
         _event1 = ConvertEvent2UIData('1');
         _event2 = ConvertEvent2UIData('2');
         _event3 = ConvertEvent2UIData('3');
         _event4 = ConvertEvent2UIData('4');
         _executeAutoPurge = _data.ExecuteAutopurge;
         // These two go through their setters so the values are parsed and formatted. WarmUpFlow
         // reads _configData.Model, so these lines must stay after the configuration step above.
         WarmUpWaitTime = string.Format("{0:f0}", _data.WarmUpWaitTime);
         WarmUpFlow = string.Format("{0:f4}", _data.WarmUpFlow);
         _turnOvenOnAfterPurge = _data.OvenTurnOnAfterAutopurge;
         _turnPumpOnAfterPurge = _data.PumpTurnOnAfterAutopurge;
         _powerOffAftershutdown = _data.PowerOffAfterShutDown;

         TimeProgramUIData = new TimeProgramUI.TimeProramUIData();
         TimeProgramUIData.TimeProgram = _data.TimeProgram;

         NotifyPropertyChanged(null);
         ClearDirty();
      }

      /// <summary>
      /// Maps a stored period to its member. A period that is not a defined member falls back to
      /// Rate10Hz: 20 gives Rate50Hz, while 500 gives Rate10Hz.
      /// </summary>
      private EnumSamplingRateType ConvertSamplingPeriodToSamplingType(int samplingPeriod)
      {
         EnumSamplingRateType result = EnumSamplingRateType.Rate10Hz;
         if (Enum.IsDefined(typeof(EnumSamplingRateType), samplingPeriod))
         {
            result = (EnumSamplingRateType)samplingPeriod;
         }

         return result;
      }

      /// <summary>
      /// Tests whether the digit appears anywhere in the decimal text of the event code. A code of
      /// 0 contains no event digit, so every flag reads false.
      /// </summary>
      private bool ConvertEvent2UIData(char indexChar)
      {
         int index = _data.Event.ToString().IndexOf(indexChar);

         return (index == -1) ? false : true;
      }

      /// <summary>
      /// Appends the digit of each set flag in ascending order. For example, events 2 and 4 give 2,
      /// then 2 * 10 + 4 = 24; no flags give 0.
      /// </summary>
      private int ConvertEvent2Data()
      {
         int result = 0;

         if (_event1)
         {
            result = 1;
         }
         if (_event2)
         {
            result = result * 10 + 2;
         }
         if (_event3)
         {
            result = result * 10 + 3;
         }
         if (_event4)
         {
            result = result * 10 + 4;
         }
         return result;
      }

      #endregion

      #region IBindingMethodUIData メンバ

      /// <summary>
      /// Writes the page state back into the MethodData loaded by Set and serializes it, so Set
      /// must have run first. The stop time is written only when the end-time option is on;
      /// otherwise the loaded values stay. Sampling is written only when the AD option is
      /// installed, and the dirty flag is cleared after serialization.
      /// </summary>
      public void Get(out string settingsXml)
      {
         // 「Enable Analog Data Acquisition」の設定
         _data.DataAcquisition = _dataAcquisition;

         if (OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
         {
            _data.UseAcquisitionStopTime = _useAcquisitionStopTime == 1;
            _data.AcquisitionStopTime = _acquisitionStopTime.Value;
         }

         // LC2030用のデータを書き込む
         if (_configData != null && _configData.OptionalADInstalled)
         {
            _data.SamplingRateSelectMode = _samplingRateSelectMode;
            // Casting the member to int yields the period, so Rate50Hz gives 20.
            _data.SamplingPeriod = (int)(EnumSamplingRateType)_samplingRate;
         }

         _data.Event = ConvertEvent2Data();
         _data.ExecuteAutopurge = _executeAutoPurge;
         _data.WarmUpWaitTime = _warmUpWaitTime.Value;
         _data.WarmUpFlow = _warmUpFlow.Value;
         _data.OvenTurnOnAfterAutopurge = _turnOvenOnAfterPurge;
         _data.PumpTurnOnAfterAutopurge = _turnPumpOnAfterPurge;
         _data.PowerOffAfterShutDown = _powerOffAftershutdown;
         _data.TimeProgram = TimeProgramUIData.TimeProgram;
         _data.ConfigurationXml = GetConfiguration();

         settingsXml = XmlUtil.GetSerializedString(MethodData.Serializer, _data);
         ClearDirty();
      }

      public bool Validate()
      {
         return ValidateError();
      }

      public bool IsDirty()
      {
         return Dirty;
      }

      public void SetReadonlyMode(bool isReadOnly)
      {
         ReadOnly = isReadOnly;
      }

      public string GetHelpID()
      {
         return HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Method_SystemController_SystemController);
      }

      public EnumIntegratedLCModel GetModel()
      {
         return _configData.Model;
      }
      #endregion

      /// <summary>
      /// The value is reset to the minimum when the end-time option is off, acquisition is off or
      /// the stop time is unused. In that case any stop time error is cleared and the check passes.
      /// Otherwise the current text is parsed against _descStopTime and the result is reported.
      /// </summary>
      private bool ValidateAcquisitionStopTime()
      {
         if (OptionalSettings.Settings.DetectorAcqEndTimeEnabled == false ||
            _dataAcquisition == false ||
            _useAcquisitionStopTime == 0)
         {
            _acquisitionStopTime = _descStopTime.Min;
            ClearErrorDict("AcquisitionStopTime");
            return true;
         }
         else
         {
            bool isValid = ValidateDoubleData(
               "AcquisitionStopTime",
               _acquisitionStopTimeText,
               _descStopTime,
               out _acquisitionStopTime);

            NotifyPropertyChanged("AcquisitionStopTime");
            return isValid;
         }
      }

      /// <summary>
      /// Takes the error from GetFirstError and adds its section name. General keys show the bare
      /// message, autopurge keys get AutopurgeSectionName, and time program keys get
      /// TimeProgramSectionName. A key in none of these sections yields an empty string.
      /// </summary>
      protected override string OnGetErrorText()
      {
         var firstError = GetFirstError();
         if(string.IsNullOrEmpty(firstError.Value))
         {
            return "";
         }
         string result = "";

         if(GeneralSection.Contains(firstError.Key))
         {
            result = firstError.Value;
         }
         if(AutopurgeSection.Contains(firstError.Key))
         {
            result = AddSectionName(firstError.Value, AutopurgeSectionName);
         }
         if (firstError.Key.Contains(TimeProgramSection))
         {
            result = AddSectionName(firstError.Value, TimeProgramSectionName);
         }

         return result;
      }

      /// <summary>
      /// Gives each error key a sort position by section: AcquisitionStopTime 0, WarmUpWaitTime 1
      /// and WarmUpFlow 2. Time program keys get the number GetIndexNumber takes from the key plus
      /// 3. Any other key sorts last with int.MaxValue.
      /// </summary>
      protected override int GetErrorIndex(string key)
      {
         int index = 0;

         if(GeneralSection.Contains(key))
         {
            return GeneralSection.FindIndex(m => m == key);
         }
         index += GeneralSection.Count;

         if(AutopurgeSection.Contains(key))
         {
            return AutopurgeSection.FindIndex(m => m == key) + index;
         }
         index += AutopurgeSection.Count;

         if (key.Contains(TimeProgramSection))
         {
            return GetIndexNumber(key, TimeProgramSection) + index;
         }

         return int.MaxValue;
      }
   }
}
