/*
 * Turns XML configuration and status snapshots from an autosampler into display strings and enable
 * flags for a bound status view, and raises change notifications through the base class.
 * SetConfiguration needs to have succeeded before status arrives, because cooler visibility, the
 * model and the limit descriptions all come from the stored configuration. Set parses a StatusData
 * snapshot and hands it to UpdateStatusData. That method clears everything when the device is
 * offline or powered down. Otherwise the first online snapshot fills every field at once, and
 * later ones are compared value by value, notifying only the properties that changed.
 */
using System;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    public class StatusUIData : BindingStatusUIDataBase, IBindingStatusUIData
    {
        /// <summary>
        /// Resource key under which UpdateKeyDescriptions stores the cooler limit description in
        /// the base-class double-description dictionary; internal, so the same key is visible
        /// across the assembly.
        /// </summary>
        internal const string ResourceID_CellTemperature = "CoolerTemperature";

        private const string OverText = "OVER";
        private const string NA = "N/A";

        /// <summary>
        /// Last configuration that parsed; null until SetConfiguration succeeds, and while null the
        /// cooler is treated as absent.
        /// </summary>
        private ConfigData _configData = null;
        /// <summary>
        /// Previous status snapshot, used as the baseline for change detection; null means no
        /// online snapshot is held, so the next online snapshot takes the initial path instead of
        /// the diff path.
        /// </summary>
        private StatusData _data = null;

        /// <summary>
        /// Formatted display values; an empty string means nothing to show, which is also what
        /// OfflineStatusData restores.
        /// </summary>
        private string _vial = string.Empty;
        private string _injectionVolume = string.Empty;
        private string _maxInjectionVolume = string.Empty;
        private string _settedCoolerTemp = string.Empty;
        private string _rackL_CoolerTemp = string.Empty;
        private string _rackR_CoolerTemp = string.Empty;
        /// <summary>
        /// -1 marks that no rack code is held; OfflineStatusData resets both rack codes to it.
        /// </summary>
        private int _rackL_Code = -1;
        private int _rackR_Code = -1;
        /// <summary>
        /// Capability flags recomputed from each snapshot's status bits; the enable properties
        /// below combine them with control rights from the base class.
        /// </summary>
        private bool _canControlTemperature = false;
        private bool _canRinse = false;
        private bool _canPurge = false;
        private bool _rackL_CoolerOn = false;
        private bool _rackR_CoolerOn = false;

        #region バインディング用プロパティ
        /// <summary>
        /// False while no configuration is held; otherwise the model decides. Both update paths and
        /// the temperature formatters check it, so cooler fields stay empty on models without a
        /// cooler.
        /// </summary>
        public bool CoolerTemp_Visible
        {
            get
            {
                if (_configData == null)
                {
                    return false;
                }

                return IntegratedAutosamplerType.HasCooler(_configData.Model);
            }
        }

        /// <summary>
        /// Needs the combined direct-control-and-editable condition now, and the temperature flag,
        /// which itself folded in that same condition when it was last computed.
        /// </summary>
        public bool ControlTemperature_Enabled
        {
            get
            {
                if (CanDirectControlAndParameterEditable && _canControlTemperature)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Rinse and purge need only direct control, not parameter editability, unlike temperature
        /// control.
        /// </summary>
        public bool RinseButton_Enabled
        {
            get
            {
                if (CanDirectControl && _canRinse)
                {
                    return true;
                }

                return false;
            }
        }

        public bool PurgeButton_Enabled
        {
            get
            {
                if (CanDirectControl && _canPurge)
                {
                    return true;
                }

                return false;
            }
        }

        public string Vial
        {
            // Vial text is stored as received from the snapshot, with no formatting.
            get { return _vial; }
        }

        public string Volume
        {
            get { return _injectionVolume; }
        }

        public string MaxVolume
        {
            get { return _maxInjectionVolume; }
         }

        public string CoolerTemp
        {
            get { return _settedCoolerTemp; }
        }

        public string RackL_CoolerTemp
        {
            get
            {
                return _rackL_CoolerTemp;
            }
        }

        public string RackR_CoolerTemp
        {
            get
            {
                return _rackR_CoolerTemp;
            }
        }

        public bool RackL_CoolerOn
        {
            get
            {
                return _rackL_CoolerOn;
            }
        }

        public bool RackR_CoolerOn
        {
            get
            {
                return _rackR_CoolerOn;
            }
        }

        public int RackL_Code
        {
            get
            {
                return _rackL_Code;
            }
        }

        public int RackR_Code
        {
            get
            {
                return _rackR_Code;
            }
        }

        /// <summary>
        /// Read straight from the stored snapshot rather than from a cached field, so it reports
        /// false whenever _data is null, including while offline.
        /// </summary>
        public bool RackL_UseTemperatureControl
        {
            get
            {
                if (_data == null)
                {
                    return false;
                }

                return _data.RackL_UseTemperatureControl;
            }
        }

        public bool RackR_UseTemperatureControl
        {
            get
            {
                if (_data == null)
                {
                    return false;
                }

                return _data.RackR_UseTemperatureControl;
            }
        }
        #endregion

        #region IStatusUIData メンバ
        /// <summary>
        /// On a parse failure _configData keeps its previous value, no notification is raised
        /// and the model name and limits are not refreshed.
        /// </summary>
        public void SetConfiguration(string configXml)
        {
            object configData = null;
            // TryParse yields both a success flag and an object; the type check below also rejects
            // XML that parses into some other type.
            bool conversionResult = XmlUtil.TryParse(configXml, ConfigData.Serializer, out configData);
            ConfigData data = configData as ConfigData;

            if (!conversionResult || data == null)
            {
                return;
            }
            _configData = data;

            // A null property name follows the INotifyPropertyChanged convention for all
            // properties, so bindings re-read everything, including CoolerTemp_Visible, which
            // depends on the new model.
            NotifyPropertyChanged(null);

            // _modelName is base-class state; the limits loaded next are looked up by
            // _configData.Model.
            _modelName = _configData.ModelShortName;
            UpdateKeyDescriptions();
        }

        public void Set(string settingsXml)
        {
            object settings = null;
            bool conversionResult = XmlUtil.TryParse(settingsXml, StatusData.Serializer, out settings);

            StatusData data = settings as StatusData;

            // A parse failure or a wrong type leaves every field untouched and does not count as
            // going offline.
            if (!conversionResult || data == null)
            {
                return;
            }

            // UpdateStatusData stores the snapshot itself, and only while online and not powered
            // down, so an offline snapshot is never kept and reconnecting takes the initial path.
            UpdateStatusData(data);
        }

        public string GetTabLabel()
        {
            return Properties.Resources.TabLabel;
        }

        public bool HasControl
        {
            get { return _hasControl; }
            // Notifies only on an actual change, covering the base-class properties that depend on
            // control rights plus the rinse and purge button states.
            set
            {
                if (_hasControl != value)
                {
                    _hasControl = value;

                    NotifyPropertyChanged("CanDirectControl");
                    NotifyPropertyChanged("CanDirectControlAndParameterEditable");
                    NotifyPropertyChanged("RinseButton_Enabled");
                    NotifyPropertyChanged("PurgeButton_Enabled");
                }
            }
        }

        /// <summary>
        /// Write-only; it takes effect on the next Set, where UpdateStatusData treats power-down
        /// the same as being offline.
        /// </summary>
        public bool IsPowerDown
        {
            set
            {
                _isPowerDown = value;
            }
        }

        public string GetHelpID()
        {
            return 1245217.ToString();
        }

        public EnumIntegratedLCModel GetModel()
        {
            return _configData.Model;
        }
        #endregion

        /// <summary>
        /// Offline or powered-down snapshots clear the view. Otherwise the first snapshot after a
        /// clear takes the full path and later ones the diff path. Control rights are re-evaluated
        /// after every online snapshot, and the HasControl setter notifies only if the right
        /// actually changed.
        /// </summary>
        private void UpdateStatusData(StatusData data)
        {
            if (data.ConnectionState != EDeviceConnectionStates.eOnline
                || _isPowerDown)
            {
                OfflineStatusData();
                return;
            }

            _valueAvailable = true;

            if (_data == null)
            {
                InitialUpdateStatusData(data);
            }
            else
            {
                ChangeStatusData(data);
            }

            HasControl = UpdateControlRight();
        }

        /// <summary>
        /// Returns early when _data is null, so repeated offline snapshots raise nothing. The first
        /// one resets every field to its empty default and raises a single blanket notification.
        /// </summary>
        private void OfflineStatusData()
        {
            if (_data == null)
            {
                return;
            }

            _data = null;

            _valueAvailable = false;
            _keyLock = false;
            _parameterEditable = false;
            _canControlTemperature = false;
            _canPurge = false;
            _canRinse = false;
            _vial = "";
            _injectionVolume = "";
            _maxInjectionVolume = "";
            _settedCoolerTemp = "";
            _rackL_CoolerTemp = "";
            _rackR_CoolerTemp = "";
            _rackL_CoolerOn = false;
            _rackR_CoolerOn = false;
            _rackL_Code = -1;
            _rackR_Code = -1;

            NotifyPropertyChanged(null);
        }

        /// <summary>
        /// Fills every field without comparing, then raises one blanket notification instead of
        /// per-property ones. The capability flags are computed after _parameterEditable and
        /// _keyLock. GetCanControlTemperature reads CanDirectControlAndParameterEditable, and the
        /// notifications elsewhere in this class show that property depends on those two fields.
        /// </summary>
        private void InitialUpdateStatusData(StatusData data)
        {
            _parameterEditable = GetParameterEditable(data);
            _keyLock = data.KeyLock;
            _canControlTemperature = GetCanControlTemperature(data);
            _canPurge = GetCanPurge(data);
            _canRinse = GetCanRinse(data);
            _vial = data.Vial;
            _injectionVolume = FormatVolume(data.Volume);
            _maxInjectionVolume = FormatMaxInjectionVolume(data.MaximumInjectionVolume);
            _rackL_Code = data.RackL_Code;
            _rackR_Code = data.RackR_Code;
            // Cooler fields are filled only when the model has a cooler; otherwise they keep their
            // empty defaults.
            if (CoolerTemp_Visible)
            {
                _settedCoolerTemp = FormatControlledTemperature(data.CoolerTemperature);
                _rackL_CoolerTemp = FormatActualTemperature(data.RackL_Temperature);
                _rackR_CoolerTemp = FormatActualTemperature(data.RackR_Temperature);
                _rackL_CoolerOn = data.RackL_UseTemperatureControl;
                _rackR_CoolerOn = data.RackR_UseTemperatureControl;
            }

            NotifyPropertyChanged(null);

            // Assigned after the notification.
            _data = data;
        }

        /// <summary>
        /// Compares each newly derived value with the stored one and notifies only what changed,
        /// together with dependent properties; for example, a key-lock change notifies all five
        /// control-dependent properties. _data is replaced last because the key-lock comparison
        /// reads the previous snapshot.
        /// </summary>
        private void ChangeStatusData(StatusData data)
        {
            bool parameterEditable = GetParameterEditable(data);
            if (_parameterEditable != parameterEditable)
            {
                _parameterEditable = parameterEditable;
                NotifyPropertyChanged("CanDirectControlAndParameterEditable");
                NotifyPropertyChanged("ControlTemperature_Enabled");
            }

            // Compared against the previous snapshot's KeyLock rather than _keyLock; both update
            // paths set the two together, so they hold the same value.
            if (_data.KeyLock != data.KeyLock)
            {
                _keyLock = data.KeyLock;
                NotifyPropertyChanged("CanDirectControl");
                NotifyPropertyChanged("CanDirectControlAndParameterEditable");
                NotifyPropertyChanged("ControlTemperature_Enabled");
                NotifyPropertyChanged("PurgeButton_Enabled");
                NotifyPropertyChanged("RinseButton_Enabled");
            }

            // Computed after _parameterEditable and _keyLock are updated, so it sees the current
            // combined condition.
            bool canControlTemperature = GetCanControlTemperature(data);
            if (_canControlTemperature != canControlTemperature)
            {
                _canControlTemperature = canControlTemperature;
                NotifyPropertyChanged("ControlTemperature_Enabled");
            }

            bool canPurge = GetCanPurge(data);
            if (_canPurge != canPurge)
            {
                _canPurge = canPurge;
                NotifyPropertyChanged("PurgeButton_Enabled");
            }

            bool canRinse = GetCanRinse(data);
            if (_canRinse != canRinse)
            {
                _canRinse = canRinse;
                NotifyPropertyChanged("RinseButton_Enabled");
            }

            if (_vial != data.Vial)
            {
                _vial = data.Vial;
                NotifyPropertyChanged("Vial");
            }

            // Compared as formatted strings, so changes too small to alter the display raise
            // nothing; for example, 5.02 to 5.04 gives "5.0" both times.
            string injectionVolume = FormatVolume(data.Volume);
            if (_injectionVolume != injectionVolume)
            {
                _injectionVolume = injectionVolume;
                NotifyPropertyChanged("Volume");
            }

            string maximumInjectionVolume = FormatVolume(data.MaximumInjectionVolume);
            if (_maxInjectionVolume != maximumInjectionVolume)
            {
                _maxInjectionVolume = maximumInjectionVolume;
                NotifyPropertyChanged("MaxVolume");
            }

            if (_rackL_Code != data.RackL_Code)
            {
                _rackL_Code = data.RackL_Code;
                NotifyPropertyChanged("RackL_Code");
            }

            if (_rackR_Code != data.RackR_Code)
            {
                _rackR_Code = data.RackR_Code;
                NotifyPropertyChanged("RackR_Code");
            }

            // The cooler comparisons run only for models with a cooler, so on other models these
            // fields and their notifications never change.
            if (CoolerTemp_Visible)
            {
                string coolerTemperature = FormatControlledTemperature(data.CoolerTemperature);
                if (_settedCoolerTemp != coolerTemperature)
                {
                    _settedCoolerTemp = coolerTemperature;
                    NotifyPropertyChanged("CoolerTemp");
                }

                string rackL_CoolerTemperature = FormatActualTemperature(data.RackL_Temperature);
                if (_rackL_CoolerTemp != rackL_CoolerTemperature)
                {
                    _rackL_CoolerTemp = rackL_CoolerTemperature;
                    NotifyPropertyChanged("RackL_CoolerTemp");
                }

                string rackR_CoolerTemperature = FormatActualTemperature(data.RackR_Temperature);
                if (_rackR_CoolerTemp != rackR_CoolerTemperature)
                {
                    _rackR_CoolerTemp = rackR_CoolerTemperature;
                    NotifyPropertyChanged("RackR_CoolerTemp");
                }

                if (_rackL_CoolerOn != data.RackL_UseTemperatureControl)
                {
                    _rackL_CoolerOn = data.RackL_UseTemperatureControl;
                    NotifyPropertyChanged("RackL_CoolerOn");
                }

                if (_rackR_CoolerOn != data.RackR_UseTemperatureControl)
                {
                    _rackR_CoolerOn = data.RackR_UseTemperatureControl;
                    NotifyPropertyChanged("RackR_CoolerOn");
                }
            }

            _data = data;
        }

        /// <summary>
        /// Formats as whole degrees; for example, 4.6 becomes "5".
        /// </summary>
        private string FormatControlledTemperature(double temperature)
        {
            string stringValue = "";

            if (CoolerTemp_Visible)
            {
                stringValue = temperature.ToString("F0");
            }
            else
            {
                stringValue = "Off";
            }

            return stringValue;
        }

        /// <summary>
        /// Formats to one decimal place, so 4.56 becomes "4.6"; returns an empty string when there
        /// is no cooler.
        /// </summary>
        private string FormatActualTemperature(double temperature)
        {
            if (!CoolerTemp_Visible)
            {
                return "";
            }

            return temperature.ToString("F1");
        }

        /// <summary>
        /// Rounds to one decimal as a decimal (ties go to even), then formats. Zero or below gives
        /// an empty string, below 10 keeps one decimal, and 10 or more drops it. For example, 9.96
        /// rounds to 10.0 and shows "10", 0.04 rounds to 0.0 and shows nothing, and 2.45 shows
        /// "2.4". Casting NaN or a value outside decimal's range throws OverflowException.
        /// </summary>
        private string FormatVolume(double volume)
        {
            string stringValue = "";

            decimal decimalValue = Decimal.Round((decimal)volume, 1);
            if (decimalValue <= (decimal)0.0)
            { // 0以下
                stringValue = "";
            }
            else if (decimalValue < (decimal)10.0)
            {// 10.0未満
                stringValue = decimalValue.ToString("F1");
            }
            else
            {
                stringValue = decimalValue.ToString("F0");
            }

            return stringValue;
        }

        /// <summary>
        /// Whole numbers without the empty-for-zero rule, so 0 shows "0".
        /// </summary>
        private string FormatMaxInjectionVolume(double volume)
        {
            return volume.ToString("F0");
        }

        /// <summary>
        /// Any set bit of this CbmStatus1 mask disables temperature control; otherwise the current
        /// combined direct-control-and-editable condition decides.
        /// </summary>
        private bool GetCanControlTemperature(StatusData data)
        {
            if ((data.CbmStatus1 & 44L) != 0)
            {
                return false;
            }

            return CanDirectControlAndParameterEditable;
        }

        /// <summary>
        /// The CbmStatus1 mask here contains every bit of the purge mask plus one more, so rinse is
        /// blocked in more states. Neither check looks at control rights; RinseButton_Enabled and
        /// PurgeButton_Enabled add those.
        /// </summary>
        private bool GetCanRinse(StatusData data)
        {
            if ((data.CbmStatus1 & 2092L) != 0)
            {
                return false;
            }

            if ((data.Status & 8L) != 0)
            {
                return false;
            }

            if ((data.Status & 70L) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same Status checks as rinse, with the narrower CbmStatus1 mask that the temperature
        /// check also uses.
        /// </summary>
        private bool GetCanPurge(StatusData data)
        {
            if ((data.CbmStatus1 & 44L) != 0)
            {
                return false;
            }

            if ((data.Status & 8L) != 0)
            {
                return false;
            }

            if ((data.Status & 70L) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the raw Status word of the last online snapshot, or 0 when none is held, such as
        /// while offline.
        /// </summary>
        internal int GetSILStatus()
        {
            if (_data == null)
            {
                return 0;
            }

            return _data.Status;
        }

        /// <summary>
        /// Loads the property descriptions for the configured model and stores each keyword's
        /// limits in the base-class dictionary. An existing entry is overwritten, so a new
        /// configuration replaces the old limits.
        /// </summary>
        private void UpdateKeyDescriptions()
        {
            MethodPropertyManager manager = new MethodPropertyManager();
            manager.Model = _configData.Model;
            manager.LoadPropertyDescription();

            string[] keywords = 
            { 
                ResourceID_CellTemperature,
            };

            foreach (string keyword in keywords)
            {
                // A fresh description for each keyword is filled in place by GetLimit through ref.
                UIKeyDescription<double> keydescription = new UIKeyDescription<double>();
                GetLimit(manager.GetDescription(keyword), ref keydescription);

                _descriptionDoubleDict[keyword] = keydescription;
            }
        }
    }
}
