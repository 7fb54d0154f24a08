/*
 * Backs a pretreatment dilution editor. Each numeric setting is typed as text, checked against a
 * UIKeyDescription range, and kept as a nullable number that changes only when the text passes.
 * Set loads a PretreatmentDilutionData into the fields, rebuilds the texts, validates everything
 * and clears the dirty state. GetData writes the last accepted numbers back into that same object.
 * SetUIDataProperty replaces the range descriptors, so it has to come before UpdateRackSettings,
 * which adjusts those ranges to the installed racks. The source and diluent vial modes decide
 * which inputs are enabled, and the source mode also decides which input errors count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.CommonData;
using static Calvetix.LCDriver.CommonData.PretreatData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI.Properties;

namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    public class PretreatDilutionUIData : ViewModelBase
    {
        private PretreatUIDataProperty _uiDataProperty;
        private List<EnumDiluentVialMode> _diluentVialModeList;
        private bool _programEnabled;
        private EnumSourceVialMode _sourceVial;
        private string _sourceVialTrayNumberText;
        private bool _sourceVialTrayNumberEnabled;
        private string _sourceVialNumberText;
        private bool _sourceVialNumberEnabled;
        private string _sourceVialOffsetText;
        private EnumDiluentVialMode _diluentVialSetting;
        private string _dilutionVialTrayNumberText;
        private bool _dilutionVialTrayNumberEnabled;
        private string _dilutionVialNumberText;
        private bool _dilutionVialNumberEnabled;
        private string _dilutionTotalVolumeText;
        private string _dilutionFactorText;
        private string _mixingCountText;
        private string _mixingVolumeText;
        private bool _useMixingUpperAir;
        private string _mixingWaitTimeText;
        private string _comment;
        private bool _readOnly;
        /// <summary>
        /// Racks as last passed to UpdateRackSettings. It is null until then, and every descriptor
        /// update returns without changes while it is null or empty.
        /// </summary>
        private List<IRackSettings> _rackSettingsList;
        /// <summary>
        /// Parsed values start at 0 and are replaced only when their text passes validation, so
        /// after a bad entry each one keeps the last accepted number.
        /// </summary>
        private int? _sourceVialTrayNumber = 0;
        /// <summary>
        /// These default descriptors stay in use until SetUIDataProperty swaps in the ones held by
        /// PretreatUIDataProperty.
        /// </summary>
        private UIKeyDescription<int> _trayNumberDesc = new UIKeyDescription<int>();
        private int? _sourceVialNumber = 0;
        private UIKeyDescription<int> _sourceVialNumberDesc = new UIKeyDescription<int>();
        private int? _sourceVialOffset = 0;
        private UIKeyDescription<int> _sourceVialOffsetDesc = new UIKeyDescription<int>();
        private bool _sourceVialOffsetEnabled = true;
        private int? _dilutionVialTrayNumber = 0;
        private int? _dilutionVialNumber = 0;
        private UIKeyDescription<int> _dilutionVialNumberDesc = new UIKeyDescription<int>();
        private int? _dilutionTotalVolume = 0;
        private UIKeyDescription<int> _dilutionTotalVolumeDesc = new UIKeyDescription<int>();
        private int? _dilutionFactor = 0;
        private UIKeyDescription<int> _dilutionFactorDesc = new UIKeyDescription<int>();
        /// <summary>
        /// Text shown before any dilution factor has been applied; OnDilutionFactorChanged
        /// overwrites it.
        /// </summary>
        private string _diluteByText = "50";
        private int? _mixingCount = 0;
        private UIKeyDescription<int> _mixingCountDesc = new UIKeyDescription<int>();
        private double? _mixingVolume = 0;
        private UIKeyDescription<double> _mixingVolumeDesc = new UIKeyDescription<double>();
        private double? _mixingWaitTime = 0;
        private UIKeyDescription<double> _mixingWaitTimeDesc = new UIKeyDescription<double>();
        /// <summary>
        /// Starts as an empty object so GetData has something to fill even if Set is never called;
        /// after Set it is the caller's instance.
        /// </summary>
        private PretreatmentDilutionData _data = new PretreatmentDilutionData();
        private bool _controlEnabled=true;


        /// <summary>
        /// initializeKeyDescription replaces every descriptor, so any Min or Max that
        /// updateKeyDescription set on the previous ones is lost; rack settings must be applied
        /// again after this call.
        /// </summary>
        public void SetUIDataProperty(PretreatUIDataProperty uiDataProperty)
        {
            _uiDataProperty = uiDataProperty;
            initializeKeyDescription();
        }

        public List<EnumDiluentVialMode> DiluentVialModeList
        {
            get { return _diluentVialModeList; }
            set { _diluentVialModeList = value; }
        }

        /// <summary>
        /// The error text is the Value of the entry that GetFirstError returns.
        /// </summary>
        protected override string OnGetErrorText()
        {
            return GetFirstError().Value;
        }

        public bool ProgramEnabled
        {
            get { return _programEnabled; }
            set { _programEnabled = value; }
        }

        public EnumSourceVialMode SourceVial
        {
            get { return _sourceVial; }
            set
            {
                // An unchanged mode returns early, so assigning the same mode again neither
                // notifies nor runs validation.
                if (_sourceVial == value)
                {
                    return;
                }
                _sourceVial = value;
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVial));
                OnSourceVialTypeChanged();
            }
        }

        /// <summary>
        /// In SpecifyVial mode the tray and vial number inputs are active and the offset is not; in
        /// any other mode it is the reverse. Validation then follows the same split.
        /// </summary>
        private void OnSourceVialTypeChanged()
        {
            var specifyVial = _sourceVial == EnumSourceVialMode.SpecifyVial;
            SourceVialTrayNumberEnabled = specifyVial;
            SourceVialNumberEnabled = specifyVial;
            SourceVialOffsetEnabled = !specifyVial;
            updateValidationResults(specifyVial);
        }

        public string SourceVialTrayNumberText
        {
            get { return _sourceVialTrayNumberText; }
            set
            {
                if (_sourceVialTrayNumberText == value)
                {
                    return;
                }
                // The raw text is kept even when it fails to parse, so the view shows what was
                // typed while the error stays set.
                _sourceVialTrayNumberText = value;
                ValidateSourceVialTrayNumber();
                OnSetSourceVialTrayNumber();
            }
        }

        /// <summary>
        /// The tray decides which rack, and so which maximum vial number, applies. The vial number
        /// is then checked again against that maximum. For example, moving to a tray whose rack
        /// reports 50 vials makes a vial number of 60 fail.
        /// </summary>
        private void OnSetSourceVialTrayNumber()
        {
            updateSourceVialDesc();
            ValidateSourceVialNumber();
        }

        /// <summary>
        /// Finds the first rack whose possible trays contain the current tray and copies its
        /// GetMaxVialNumber into the source vial number limit. It uses the last accepted tray, so
        /// after an invalid tray text the limit still follows the earlier tray. With no racks, or
        /// no matching rack, the limit is left as it was.
        /// </summary>
        private void updateSourceVialDesc()
        {
            if (_rackSettingsList == null || _rackSettingsList.Count < 1)
            {
                return;
            }
            var rackSettings = _rackSettingsList.FirstOrDefault(
                i => i.GetPossibleTrayNumber().Contains(_sourceVialTrayNumber.Value));
            if (rackSettings == null)
            {
                return;
            }
            _sourceVialNumberDesc.Max = rackSettings.GetMaxVialNumber();
        }

        /// <summary>
        /// Every Validate method here follows this pattern. ValidateIntData checks the text against
        /// the descriptor and gives back a number. Only on success is the parsed field updated. The
        /// text property is notified either way so the view refreshes its error state, and the
        /// return value tells callers whether the current text is acceptable.
        /// </summary>
        private bool ValidateSourceVialTrayNumber()
        {
            int? data;
            var ret = ValidateIntData(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialTrayNumberText)
                                      , _sourceVialTrayNumberText
                                      , _trayNumberDesc
                                      , out data);
            if(ret)
            {
                _sourceVialTrayNumber = data;
            }
            NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialTrayNumberText));
            return ret;
        }

        public bool SourceVialTrayNumberEnabled
        {
            get { return _sourceVialTrayNumberEnabled; }
            set
            {
                if (_sourceVialTrayNumberEnabled == value)
                {
                    return;
                }
                _sourceVialTrayNumberEnabled = value;
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialTrayNumberEnabled));
            }
        }

        public string SourceVialNumberText
        {
            get { return _sourceVialNumberText; }
            set
            {
                if (_sourceVialNumberText == value)
                {
                    return;
                }
                _sourceVialNumberText = value;
                ValidateSourceVialNumber();
            }
        }

        private bool ValidateSourceVialNumber()
        {
            int? data;
            var ret = ValidateIntData(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialNumberText)
                                      , _sourceVialNumberText
                                      , _sourceVialNumberDesc
                                      , out data);
            if (ret)
            {
                _sourceVialNumber = data;
            }
            NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialNumberText));
            return ret;
        }

        public bool SourceVialNumberEnabled
        {
            get { return _sourceVialNumberEnabled; }
            set
            {
                if (_sourceVialNumberEnabled == value)
                {
                    return;
                }
                _sourceVialNumberEnabled = value;
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialNumberEnabled));
            }
        }

        public string SourceVialOffsetText
        {
            get { return _sourceVialOffsetText; }
            set
            {
                if (_sourceVialOffsetText == value)
                {
                    return;
                }
                _sourceVialOffsetText = value;
                ValidateSourceVialOffset();
            }
        }

        private bool ValidateSourceVialOffset()
        {
            int? data;
            var ret = ValidateIntData(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialOffsetText)
                                      , _sourceVialOffsetText
                                      , _sourceVialOffsetDesc
                                      , out data);
            if(ret)
            {
                _sourceVialOffset = data;
            }
            NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialOffsetText));
            return ret;
        }

        public bool SourceVialOffsetEnabled
        {
            get { return _sourceVialOffsetEnabled; }
            set
            {
                if (_sourceVialOffsetEnabled == value)
                {
                    return;
                }
                _sourceVialOffsetEnabled = value;
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialOffsetEnabled));
            }
        }

        public EnumDiluentVialMode EnumDiluentVialSetting
        {
            get { return _diluentVialSetting; }
            set
            {
                if (_diluentVialSetting == value)
                {
                    return;
                }
                _diluentVialSetting = value;
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x=>x.EnumDiluentVialSetting));
                OnDiluentVialSettingChanged();
            }
        }

        /// <summary>
        /// This only switches enablement. Unlike the source mode, it leaves the validation state of
        /// the diluent vial inputs as it was.
        /// </summary>
        private void OnDiluentVialSettingChanged()
        {
            var specifyVial = _diluentVialSetting == EnumDiluentVialMode.SpecifyVial;
            DilutionVialTrayNumberEnabled = specifyVial;
            DilutionVialNumberEnabled = specifyVial;
        }

        /// <summary>
        /// Makes the errors that count match the source mode. If a disabled input fails validation,
        /// its error is cleared and its number is set to 1, so HasError and Validate are not held
        /// up by a field the user cannot edit. Its text stays as typed. The enabled inputs are then
        /// validated normally, which sets or clears their errors.
        /// </summary>
        private void updateValidationResults(bool specifyVial)
        {
            if(!specifyVial)
            {
                // Auto-side branch: tray and vial number are disabled and the offset is active.
                if(!ValidateSourceVialTrayNumber())
                {
                    ClearError(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialTrayNumberText));
                    _sourceVialTrayNumber = 1;
                    NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialTrayNumberText));
                }
                if (!ValidateSourceVialNumber())
                {
                    ClearError(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialNumberText));
                    _sourceVialNumber = 1;
                    NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialNumberText));
                }
                ValidateSourceVialOffset();
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialOffsetText));
            }
            else
            {
                // SpecifyVial branch: the offset is disabled and the tray and vial number are
                // active.
                if (!ValidateSourceVialOffset())
                {
                    ClearError(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialOffsetText));
                    _sourceVialOffset = 1;
                    NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialOffsetText));
                }
                ValidateSourceVialTrayNumber();
                ValidateSourceVialNumber();
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialTrayNumberText));
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.SourceVialNumberText));
            }
        }

        public string DilutionVialTrayNumberText
        {
            get { return _dilutionVialTrayNumberText; }
            set
            {
                if (_dilutionVialTrayNumberText == value)
                {
                    return;
                }
                _dilutionVialTrayNumberText = value;
                ValidateDilutionVialTrayNumber();
                OnSetDilutionVialTrayNumber();
            }
        }

        /// <summary>
        /// Same chain as on the source side: the tray picks the rack, the rack sets the diluent
        /// vial number maximum, and then the vial number is checked again.
        /// </summary>
        private void OnSetDilutionVialTrayNumber()
        {
            updateDilutionVialDesc();
            ValidateDilutionVialNumber();
        }

        /// <summary>
        /// Works like updateSourceVialDesc, but uses the last accepted diluent tray and sets the
        /// diluent vial number limit.
        /// </summary>
        private void updateDilutionVialDesc()
        {
            if (_rackSettingsList == null || _rackSettingsList.Count < 1)
            {
                return;
            }
            var rackSettings = _rackSettingsList.FirstOrDefault(
                i => i.GetPossibleTrayNumber().Contains(_dilutionVialTrayNumber.Value));
            if (rackSettings == null)
            {
                return;
            }
            _dilutionVialNumberDesc.Max = rackSettings.GetMaxVialNumber();
        }

        /// <summary>
        /// Checked against the same tray descriptor as the source tray, so both trays share one
        /// allowed range.
        /// </summary>
        private bool ValidateDilutionVialTrayNumber()
        {
            int? data;
            var ret = ValidateIntData(MemberName<PretreatDilutionUIData>.Get(x => x.DilutionVialTrayNumberText)
                                      , _dilutionVialTrayNumberText
                                      , _trayNumberDesc
                                      , out data);
            if(ret)
            {
                _dilutionVialTrayNumber = data;
            }
            NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.DilutionVialTrayNumberText));
            return ret;
        }

        public bool DilutionVialTrayNumberEnabled
        {
            get { return _dilutionVialTrayNumberEnabled; }
            set
            {
                if (_dilutionVialTrayNumberEnabled == value)
                {
                    return;
                }
                _dilutionVialTrayNumberEnabled = value;
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.DilutionVialTrayNumberEnabled));
            }
        }

        public string DilutionVialNumberText
        {
            get { return _dilutionVialNumberText; }
            set
            {
                if (_dilutionVialNumberText == value)
                {
                    return;
                }
                _dilutionVialNumberText = value;
                ValidateDilutionVialNumber();
            }
        }

        private bool ValidateDilutionVialNumber()
        {
            int? data;
            var ret = ValidateIntData(MemberName<PretreatDilutionUIData>.Get(x => x.DilutionVialNumberText)
                                      , _dilutionVialNumberText
                                      , _dilutionVialNumberDesc
                                      , out data);
            if(ret)
            {
                _dilutionVialNumber = data;
            }
            NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.DilutionVialNumberText));
            return ret;
        }

        public bool DilutionVialNumberEnabled
        {
            get { return _dilutionVialNumberEnabled; }
            set
            {
                if (_dilutionVialNumberEnabled == value)
                {
                    return;
                }
                _dilutionVialNumberEnabled = value;
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.DilutionVialNumberEnabled));
            }
        }

        public string DilutionTotalVolumeText
        {
            get { return _dilutionTotalVolumeText; }
            set
            {
                if (_dilutionTotalVolumeText == value)
                {
                    return;
                }
                _dilutionTotalVolumeText = value;
                ValidateDilutionTotalVolume();
            }
        }

        private bool ValidateDilutionTotalVolume()
        {
            int? data;
            var ret = ValidateIntData(MemberName<PretreatDilutionUIData>.Get(x => x.DilutionTotalVolumeText)
                                      , _dilutionTotalVolumeText
                                      , _dilutionTotalVolumeDesc
                                      , out data);
            if(ret)
            {
                _dilutionTotalVolume = data;
            }
            NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.DilutionTotalVolumeText));
            return ret;
        }

        public string DilutionFactorText
        {
            get { return _dilutionFactorText; }
            set
            {
                if (_dilutionFactorText == value)
                {
                    return;
                }
                _dilutionFactorText = value;
                // The factor is validated first, so OnDilutionFactorChanged works from the freshly
                // parsed value.
                ValidateDilutionFactor();
                OnDilutionFactorChanged();
            }
        }

        private bool ValidateDilutionFactor()
        {
            int? data;
            var ret = ValidateIntData(MemberName<PretreatDilutionUIData>.Get(x => x.DilutionFactorText)
                                      , _dilutionFactorText
                                      , _dilutionFactorDesc
                                      , out data);
            if(ret)
            {
                _dilutionFactor = data;
            }
            NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.DilutionFactorText));
            return ret;
        }

        /// <summary>
        /// Derives DiluteByText as 100 divided by the factor, using integer division. A factor of 4
        /// gives "25", a factor of 3 gives "33", and any factor above 100 gives "0". An invalid
        /// factor blanks the text. A factor of 0 returns before dividing and leaves the previous
        /// text.
        /// </summary>
        private void OnDilutionFactorChanged()
        {
            if(!ValidateDilutionFactor())
            {
                DiluteByText = "";
                return;
            }
            if (_dilutionFactor.Value == 0) { return; }
            DiluteByText = (100 / _dilutionFactor.Value).ToString();
        }

        public string DiluteByText
        {
            get
            {
                return _diluteByText;
            }
            set
            {
                if (_diluteByText == value)
                {
                    return;
                }
                _diluteByText = value;
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.DiluteByText));
            }
        }

        public string MixingCountText
        {
            get { return _mixingCountText; }
            set
            {
                if (_mixingCountText == value)
                {
                    return;
                }
                _mixingCountText = value;
                ValidateMixingCount();
            }
        }

        private bool ValidateMixingCount()
        {
            int? data;
            var ret = ValidateIntData(MemberName<PretreatDilutionUIData>.Get(x => x.MixingCountText)
                                      , _mixingCountText
                                      , _mixingCountDesc
                                      , out data);
            if (ret)
            {
                _mixingCount = data;
            }
            NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.MixingCountText));
            return ret;
        }

        public string MixingVolumeText
        {
            get { return _mixingVolumeText; }
            set
            {
                if (_mixingVolumeText == value)
                {
                    return;
                }
                _mixingVolumeText = value;
                ValidateMixingVolume();
            }
        }

        /// <summary>
        /// Same pattern as the integer validators, but the text is parsed as a double through
        /// ValidateDoubleData.
        /// </summary>
        private bool ValidateMixingVolume()
        {
            double? data;
            var ret = ValidateDoubleData(MemberName<PretreatDilutionUIData>.Get(x => x.MixingVolumeText)
                                         , _mixingVolumeText
                                         , _mixingVolumeDesc
                                         , out data
                                         , true);
            if(ret)
            {
                _mixingVolume = data;
            }
            NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.MixingVolumeText));
            return ret;
        }

        public bool UseMixingUpperAir
        {
            get { return _useMixingUpperAir; }
            set
            {
                if (_useMixingUpperAir == value)
                {
                    return;
                }
                _useMixingUpperAir = value;
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x=>x.UseMixingUpperAir));
            }
        }

        public string MixingWaitTimeText
        {
            get { return _mixingWaitTimeText; }
            set
            {
                if (_mixingWaitTimeText == value)
                {
                    return;
                }
                _mixingWaitTimeText = value;
                ValidateMixingWaitTime();
            }
        }

        private bool ValidateMixingWaitTime()
        {
            double? data;
            var ret = ValidateDoubleData(MemberName<PretreatDilutionUIData>.Get(x => x.MixingWaitTimeText)
                                         , _mixingWaitTimeText
                                         , _mixingWaitTimeDesc
                                         , out data
                                         , true);
            if(ret)
            {
                _mixingWaitTime = data;
            }
            NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.MixingWaitTimeText));
            return ret;
        }

        public string Comment
        {
            get { return _comment; }
            set
            {
                if (_comment == value)
                {
                    return;
                }
                // A comment that is too long is still stored; only the error set by
                // validateComment marks it.
                _comment = value;
                validateComment();
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x=>x.Comment));
            }
        }
        /// <summary>
        /// Null, and any string up to 200 characters, passes and clears an earlier error. A string
        /// of 201 or more characters sets an error whose message is formatted with the limit.
        /// </summary>
        private bool validateComment()
        {
            if (_comment != null && _comment.Length > 200)
            {
                SetError(MemberName<PretreatDilutionUIData>.Get(x => x.Comment)
                         , string.Format(Resources.ErrorMessage_InvalidStringLength, "200"));
                return false;
            }
            ClearError(MemberName<PretreatDilutionUIData>.Get(x => x.Comment));
            return true;
        }

        /// <summary>
        /// Loads a stored setting. The two modes go through their properties first, so their
        /// enablement and validation side effects run before the direct field assignments below.
        /// Any number those side effects reset to 1 is then overwritten by the stored value.
        /// </summary>
        public void Set(PretreatmentDilutionData data)
        {
            ClearError(null);
            _data = data;
            // If the stored mode equals the current one, the setter returns early and
            // OnSourceVialTypeChanged does not run.
            SourceVial = convertToEnumSourceVial(data.SourceVial);
            _sourceVialTrayNumber = data.SourceVialTrayNumber;
            _sourceVialNumber = data.SourceVialNumber;
            _sourceVialOffset = data.SourceVialOffset;
            EnumDiluentVialSetting = convertToEnumDiluentVial(data.DiluentVial);
            _dilutionVialTrayNumber = data.DiluentVialTrayNumber;
            _dilutionVialNumber = data.DiluentVialNumber;
            _dilutionTotalVolume = data.DilutionTotalVolume;
            // Set through the property so that DiluteByText is recalculated. If the text already
            // matches, the setter returns early and DiluteByText keeps its current value.
            DilutionFactorText = data.DilutionFactor.ToString();
            _mixingCount = data.MixingCount;
            _mixingVolume = data.MixingVolume;
            _useMixingUpperAir = data.UseMixingUpperAir;
            _mixingWaitTime = data.MixingWaitTime;
            _comment = data.Comment;
            // The fields above were written directly, so the texts are rebuilt from them before
            // validation reads those texts.
            updateTextData();
            ValidateDilutionUIData();
            // Null is passed instead of a single name because many fields changed without going
            // through their setters' notifications.
            NotifyPropertyChanged(null);
            // Called last, after every change the load makes, so that the loaded values are the
            // baseline IsDirty compares against.
            ClearDirty();
        }

        /// <summary>
        /// updateValidationResults runs first so the source inputs get their mode-dependent
        /// handling. The other fields are validated as plain inputs, and the diluent tray and vial
        /// number are checked whatever the diluent mode is.
        /// </summary>
        private void ValidateDilutionUIData()
        {
            updateValidationResults(_sourceVial == EnumSourceVialMode.SpecifyVial);
            ValidateDilutionVialTrayNumber();
            ValidateDilutionVialNumber();
            ValidateDilutionFactor();
            ValidateDilutionTotalVolume();
            ValidateMixingCount();
            ValidateMixingVolume();
            ValidateMixingWaitTime();
            validateComment();
        }

        /// <summary>
        /// 0 maps to R0 and every other value maps to SpecifyVial, so a stored 2 comes back as 1
        /// after GetData.
        /// </summary>
        private EnumDiluentVialMode convertToEnumDiluentVial(int diluentVial)
        {
            if(diluentVial == 0)
            { 
                return EnumDiluentVialMode.R0;
            }
            return EnumDiluentVialMode.SpecifyVial;
        }

        /// <summary>
        /// 0 maps to Auto and any nonzero value maps to SpecifyVial.
        /// </summary>
        private EnumSourceVialMode convertToEnumSourceVial(int sourceVial)
        {
            if(sourceVial == 0)
            {
                return EnumSourceVialMode.Auto;
            }
            return EnumSourceVialMode.SpecifyVial;
        }

        /// <summary>
        /// Inverse of convertToEnumSourceVial: Auto is 0, SpecifyVial is 1, and any other mode
        /// falls back to 0.
        /// </summary>
        private int convertToIntSourceVial()
        {
            switch (_sourceVial)
            {
                case EnumSourceVialMode.Auto:
                    return 0;
                case EnumSourceVialMode.SpecifyVial:
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Without a PretreatUIDataProperty the default descriptors stay in place. The source and
        /// diluent vial numbers both take VialNumberDesc, and the mixing volume takes
        /// DilutionMixingVolumeDesc.
        /// </summary>
        private void initializeKeyDescription()
        {
            if(_uiDataProperty == null)
            {
                return;
            }
            _trayNumberDesc = _uiDataProperty.TrayNumberDesc;
            _sourceVialNumberDesc = _uiDataProperty.VialNumberDesc;
            _sourceVialOffsetDesc = _uiDataProperty.VialOffsetDesc;
            _dilutionVialNumberDesc = _uiDataProperty.VialNumberDesc;
            _dilutionTotalVolumeDesc = _uiDataProperty.DilutionTotalVolumeDesc;
            _dilutionFactorDesc = _uiDataProperty.DilutionFactorDesc;
            _mixingCountDesc = _uiDataProperty.MixingCountDesc;
            _mixingVolumeDesc = _uiDataProperty.DilutionMixingVolumeDesc;
            _mixingWaitTimeDesc = _uiDataProperty.MixingWaitTimeDesc;
        }

        /// <summary>
        /// Writes the backing text fields directly, without validation or notification. A null
        /// number leaves its earlier text in place. Mixing wait time gets one decimal place, so 3
        /// becomes "3.0" and 2.5 stays "2.5".
        /// </summary>
        private void updateTextData()
        {
            if(_sourceVialTrayNumber.HasValue)
            {
                _sourceVialTrayNumberText = _sourceVialTrayNumber.Value.ToString();
            }
            if(_sourceVialNumber.HasValue)
            {
                _sourceVialNumberText = _sourceVialNumber.Value.ToString();
            }
            if(_sourceVialOffset.HasValue)
            {
                _sourceVialOffsetText = _sourceVialOffset.Value.ToString();
            }
            if(_dilutionVialTrayNumber.HasValue)
            {
                _dilutionVialTrayNumberText = _dilutionVialTrayNumber.Value.ToString();
            }
            if (_dilutionVialNumber.HasValue)
            {
                _dilutionVialNumberText = _dilutionVialNumber.Value.ToString();
            }
            if (_dilutionTotalVolume.HasValue)
            {
                _dilutionTotalVolumeText = _dilutionTotalVolume.Value.ToString();
            }
            if (_dilutionFactor.HasValue)
            {
                _dilutionFactorText = _dilutionFactor.Value.ToString();
            }
            if (_mixingCount.HasValue)
            {
                _mixingCountText = _mixingCount.Value.ToString();
            }
            if (_mixingVolume.HasValue)
            {
                _mixingVolumeText = _mixingVolume.Value.ToString();
            }
            if (_mixingWaitTime.HasValue)
            {
                _mixingWaitTimeText = String.Format("{0:f1}", _mixingWaitTime.Value);
            }
        }

        /// <summary>
        /// Writes the last accepted numbers into the object given to the last Set, or into the
        /// initial empty one, and returns that same instance, so the caller's object is changed in
        /// place. The values come from the parsed fields, not the texts, so Validate should be
        /// checked first to be sure they match what is shown.
        /// </summary>
        public PretreatmentDilutionData GetData()
        {
            _data.SourceVial = convertToIntSourceVial();
            _data.SourceVialTrayNumber = _sourceVialTrayNumber.Value;
            _data.SourceVialNumber = _sourceVialNumber.Value;
            _data.SourceVialOffset = _sourceVialOffset.Value;
            _data.DiluentVial = convertToIntDiluentVial();
            _data.DiluentVialTrayNumber = _dilutionVialTrayNumber.Value;
            _data.DiluentVialNumber = _dilutionVialNumber.Value;
            _data.DilutionTotalVolume = _dilutionTotalVolume.Value;
            _data.DilutionFactor = _dilutionFactor.Value;
            _data.MixingCount = _mixingCount.Value;
            // The cast drops the fraction: a mixing volume of 12.7 is stored as 12.
            _data.MixingVolume = (int)_mixingVolume.Value;
            _data.UseMixingUpperAir = _useMixingUpperAir;
            _data.MixingWaitTime = _mixingWaitTime.Value;
            _data.Comment = _comment;

            return _data;
        }

        private int convertToIntDiluentVial()
        {
            switch (_diluentVialSetting)
            {
                case EnumDiluentVialMode.R0:
                    return 0;
                case EnumDiluentVialMode.SpecifyVial:
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns false while any field error is recorded. Errors that updateValidationResults
        /// cleared for disabled inputs no longer count.
        /// </summary>
        public bool Validate()
        {
            if (HasError()) { return false; }
            return true;
        }

        public bool IsDirty()
        {
            return Dirty;
        }

        /// <summary>
        /// ReadOnly is set first, and ControlEnabled then follows as its inverse.
        /// </summary>
        public void SetReadOnly(bool readOnly)
        {
            ReadOnly = readOnly;
            OnSetReadOnly();
        }

        private void OnSetReadOnly()
        {
            ControlEnabled = !_readOnly;
        }

        public bool ControlEnabled
        {
            get { return _controlEnabled; }
            set
            {
                if (_controlEnabled == value)
                {
                    return;
                }
                _controlEnabled = value;
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.ControlEnabled));
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                if (_readOnly == value)
                {
                    return;
                }
                _readOnly = value;
                NotifyPropertyChanged(MemberName<PretreatDilutionUIData>.Get(x => x.ReadOnly));
            }
        }

        /// <summary>
        /// Replaces the rack list, then recalculates the ranges that depend on it and validates
        /// against them.
        /// </summary>
        public void UpdateRackSettings(List<IRackSettings> rackSettingsList, bool specified)
        {
            _rackSettingsList = rackSettingsList;
            OnSetRackSettingsList();
        }

        /// <summary>
        /// Ranges are updated before validating, so the checks use the new limits. Only inputs that
        /// are active in the current modes are checked again: the diluent vial number in
        /// SpecifyVial, and either the source vial number or the offset, depending on the source
        /// mode. Tray numbers are not checked again here.
        /// </summary>
        private void OnSetRackSettingsList()
        {
            updateKeyDescription();
            if(_diluentVialSetting == EnumDiluentVialMode.SpecifyVial)
            {
                ValidateDilutionVialNumber();
            }
            if (_sourceVial == EnumSourceVialMode.SpecifyVial)
            {
                ValidateSourceVialNumber();
            }
            else
            {
                ValidateSourceVialOffset();
            }
        }

        /// <summary>
        /// The tray range spans all racks: trays {1,2} and {3} give Min 1 and Max 3. The offset
        /// maximum is the largest rack capacity minus one, so racks of 50 and 100 vials give 99.
        /// Each rack must report at least one tray, because Min and Max throw on an empty sequence.
        /// The vial number limits then follow the trays currently chosen.
        /// </summary>
        private void updateKeyDescription()
        {
            if(_rackSettingsList == null || _rackSettingsList.Count < 1)
            {
                return;
            }
            _trayNumberDesc.Max = _rackSettingsList.Select(i => i.GetPossibleTrayNumber().Max()).Max();
            _trayNumberDesc.Min = _rackSettingsList.Select(i => i.GetPossibleTrayNumber().Min()).Min();
            _sourceVialOffsetDesc.Max = _rackSettingsList.Select(i => i.GetMaxVialNumber()).Max()-1;
            updateSourceVialDesc();
            updateDilutionVialDesc();
        }
    }
}
