/*
 * Backs a pretreatment reagent editing form. Each numeric setting is held twice: once as the text
 * the user types and once as a nullable number that GetData writes back. Set loads a
 * PretreatmentReagentData into the numbers, renders them as text, revalidates everything and
 * clears the dirty state. Text setters revalidate on every edit and keep the last good number when
 * an entry fails. Enable flags follow the source-vial mode and the three reagent use switches, and
 * a disabled field has its error cleared and a default number put in its place. Ranges come from
 * SetUIDataProperty and are then narrowed by UpdateRackSettings, so SetUIDataProperty must run
 * first.
 */
using System;
using System.ComponentModel;
using System.Linq;

using Infragistics.Win.UltraWinGrid;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI.Properties;
using Calvetix.LCDriver.CommonData;
using static Calvetix.LCDriver.CommonData.PretreatData;

namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    /// <summary>
    /// 試薬データのデータソースクラス。
    /// </summary>
    public class PretreatReagentUIData : ViewModelBase
    {
        /// <summary>
        /// Source of the range descriptions; initializeKeyDescription copies them into the fields
        /// below.
        /// </summary>
        private PretreatUIDataProperty _uiDataProperty;
        private bool _programEnabled;
        /// <summary>
        /// Converted to and from the stored int by convertToEnumSourceVial and
        /// convertToIntSourceVial.
        /// </summary>
        private EnumSourceVialMode _sourceVial;
        /// <summary>
        /// Each *Text field holds the raw entry shown in its control. The matching int? or double?
        /// field further down holds the last value that passed validation, and GetData reads the
        /// numbers, never the text.
        /// </summary>
        private string _sourceVialTrayNumberText;
        private bool _sourceVialTrayNumberEnabled;
        private string _sourceVialNumberText;
        private bool _sourceVialNumberEnabled;
        private string _sourceVialOffsetText;
        private string _sourceVialVolumeText;
        private bool _reagent1Use;
        private bool _reagent2Use;
        private bool _reagent3Use;
        private string _reagent1TrayNumberText;
        private bool _reagent1TrayNumberEnabled;
        private string _reagent2TrayNumberText;
        private bool _reagent2TrayNumberEnabled;
        private string _reagent3TrayNumberText;
        private bool _reagent3TrayNumberEnabled;
        private string _reagent1VialNumberText;
        private bool _reagent1VialNumberEnabled;
        private string _reagent2VialNumberText;
        private bool _reagent2VialNumberEnabled;
        private string _reagent3VialNumberText;
        private bool _reagent3VialNumberEnabled;
        private string _reagent1VolumeText;
        private bool _reagent1VolumeEnabled;
        private string _reagent2VolumeText;
        private bool _reagent2VolumeEnabled;
        private string _reagent3VolumeText;
        private bool _reagent3VolumeEnabled;
        private string _mixingCountText;
        private string _mixingVolumeText;
        private bool _useMixingUpperAir;
        private string _mixingWaitTimeText;
        private string _comment;
        private bool _readOnly;
        /// <summary>
        /// Set by UpdateRackSettings. When it is null or empty, every range-narrowing helper
        /// returns without changing anything.
        /// </summary>
        private System.Collections.Generic.List<IRackSettings> _rackSettingsList;

        /// <summary>
        /// Numbers start at 0 and are overwritten by Set. When a field is disabled and its text is
        /// invalid, the update*ValidationResults methods replace its number with 1 or the
        /// description's Init.
        /// </summary>
        private int? _sourceVialTrayNumber = 0;
        /// <summary>
        /// One description validates the source vial tray and all three reagent trays.
        /// updateKeyDescription sets its Min and Max from the rack list.
        /// </summary>
        private UIKeyDescription<int> _trayNumberDesc = new UIKeyDescription<int>();
        private int? _sourceVialNumber = 0;
        private UIKeyDescription<int> _sourceVialNumberDesc = new UIKeyDescription<int>();
        private int? _sourceVialOffset = 0;
        private UIKeyDescription<int> _sourceVialOffsetDesc = new UIKeyDescription<int>();
        /// <summary>
        /// Starts true while the tray and vial-number flags start false. OnSourceVialTypeChanged
        /// then keeps it the opposite of them.
        /// </summary>
        private bool _sourceVialOffsetEnabled = true;
        private int? _sourceVialVolume = 0;
        private UIKeyDescription<int> _sourceVialVolumeDesc = new UIKeyDescription<int>();
        private int? _reagent1TrayNumber = 0;
        private int? _reagent2TrayNumber = 0;
        private int? _reagent3TrayNumber = 0;
        private int? _reagent1VialNumber = 0;
        private UIKeyDescription<int> _reagent1VialNumberDesc = new UIKeyDescription<int>();
        private int? _reagent2VialNumber = 0;
        private UIKeyDescription<int> _reagent2VialNumberDesc = new UIKeyDescription<int>();
        private int? _reagent3VialNumber = 0;
        private UIKeyDescription<int> _reagent3VialNumberDesc = new UIKeyDescription<int>();
        private int? _reagent1Volume = 0;
        private UIKeyDescription<int> _reagent1VolumeDesc = new UIKeyDescription<int>();
        private int? _reagent2Volume = 0;
        private UIKeyDescription<int> _reagent2VolumeDesc = new UIKeyDescription<int>();
        private int? _reagent3Volume = 0;
        private UIKeyDescription<int> _reagent3VolumeDesc = new UIKeyDescription<int>();
        private int? _mixingCount = 0;
        private UIKeyDescription<int> _mixingCountDesc = new UIKeyDescription<int>();
        private double? _mixingVolume = 0;
        private UIKeyDescription<double> _mixingVolumeDesc = new UIKeyDescription<double>();
        private double? _mixingWaitTime = 0;
        private UIKeyDescription<double> _mixingWaitTimeDesc = new UIKeyDescription<double>();

        /// <summary>
        /// Starts as a fresh default object. Set replaces it with the caller's data, and GetData
        /// writes the edited values back into whichever is current and returns it.
        /// </summary>
        private PretreatmentReagentData _data = new PretreatmentReagentData();
        /// <summary>
        /// ReadOnly drives this through OnSetReadOnly as its inverse.
        /// </summary>
        private bool _controlEnabled = true;

        /// <summary>
        /// UIデータの初期化
        /// </summary>
        /// <param name="uiDataProperty">前処理パラメータ</param>
        public void SetUIDataProperty(PretreatUIDataProperty uiDataProperty)
        {
            // The descriptions are replaced here, so calling this after UpdateRackSettings would
            // discard the rack-derived limits; it has to run before the rack settings are applied.
            _uiDataProperty = uiDataProperty;
            initializeKeyDescription();
        }

        /// <summary>
        /// 前処理自動化プログラムが作動中の場合、falseとする。
        /// </summary>
        public bool ProgramEnabled
        {
            get { return _programEnabled; }
            // Stores the value without a change notification, unlike the other settable
            // properties.
            set { _programEnabled = value; }
        }

        protected override string OnGetErrorText()
        {
            // Only the first recorded error becomes the error text, taken from the Value of what
            // GetFirstError returns.
            var ret = GetFirstError();
            return ret.Value;
        }

        #region プロパティ

        #region 廃液ボトル名設定

        #region 廃液ボトル名設定
        /// <summary>
        /// 検体分取前のリンスに使う溶媒（リンス液）のバイアルの識別
        /// なければ検体バイアル
        /// </summary>
        public EnumSourceVialMode SourceVial
        {
            get { return _sourceVial; }
            set
            {
                // Assigning the current mode returns early and skips OnSourceVialTypeChanged.
                // ValidateRegantUIData calls updateValidationResults directly, which covers that
                // case during Set.
                if (_sourceVial == value) return;
                _sourceVial = value;
                NotifyPropertyChanged("SourceVial");
                OnSourceVialTypeChanged();
            }
        }

        private void OnSourceVialTypeChanged()
        {
            // SpecifyVial enables the tray and vial-number entries and disables the offset entry;
            // Auto does the reverse. updateValidationResults then clears errors on whichever side
            // became disabled.
            var specifyVial = (_sourceVial == EnumSourceVialMode.SpecifyVial);
            SourceVialTrayNumberEnabled = specifyVial;
            SourceVialNumberEnabled = specifyVial;
            SourceVialOffsetEnabled = !specifyVial;
            updateValidationResults(specifyVial);
        }

        /// <summary>
        /// 有効無効の切り替えに応じて押されていなかった方にデフォルト値を設定する
        /// </summary>
        /// <param name="specifyVial"></param>
        private void updateValidationResults(bool specifyVial)
        {
            // Auto mode disables the tray and vial number. An invalid entry there has its error
            // cleared and its number reset to 1 so it does not block Validate. For example, tray
            // text "abc" leaves _sourceVialTrayNumber at 1 with no error.
            if (!specifyVial)
            {
                if (!ValidateSourceVialTrayNumber())
                {
                    ClearError("SourceVialTrayNumberText");
                    _sourceVialTrayNumber = 1;
                    NotifyPropertyChanged("SourceVialTrayNumberText");
                }

                if (!ValidateSourceVialNumber())
                {
                    ClearError("SourceVialNumberText");
                    _sourceVialNumber = 1;
                    NotifyPropertyChanged("SourceVialNumberText");
                }
                // The offset is enabled in this mode, so its validation result, pass or fail, is
                // left standing.
                ValidateSourceVialOffset();
                NotifyPropertyChanged("SourceVialOffsetText");
            }
            else
            {
                // SpecifyVial mode disables the offset, so an invalid offset is cleared and reset
                // to its description's Init. The tray and vial number are revalidated so that
                // their errors appear.
                if (!ValidateSourceVialOffset())
                {
                    ClearError("SourceVialOffsetText");
                    _sourceVialOffset = _sourceVialOffsetDesc.Init;
                    NotifyPropertyChanged("SourceVialOffsetText");
                }
                ValidateSourceVialTrayNumber();
                ValidateSourceVialNumber();
                NotifyPropertyChanged("SourceVialTrayNumberText");
                NotifyPropertyChanged("SourceVialNumberText");
            }
        }
        #endregion

        #region sourceVialTrayNumber
        public string SourceVialTrayNumberText
        {
            get { return _sourceVialTrayNumberText; }

            set
            {
                // Re-assigning the same text returns early and does not revalidate.
                if (_sourceVialTrayNumberText == value) return;
                _sourceVialTrayNumberText = value;
                ValidateSourceVialTrayNumber();
                // The tray is validated before the vial range is updated because
                // updateSourceVialDesc looks up the rack by _sourceVialTrayNumber, which this
                // setter changes only when the new text passes.
                OnSetSourceVialTrayNumber();
            }
        }

        private void OnSetSourceVialTrayNumber()
        {
            // The vial number is rechecked against the new tray's limit. For example, vial 80
            // fails while tray 1 points at a 54-vial rack and passes once tray 3 selects a 96-vial
            // rack.
            updateSourceVialDesc();
            ValidateSourceVialNumber();
        }

        private void updateSourceVialDesc()
        {
            if (_rackSettingsList == null || _rackSettingsList.Count < 1) return;
            // The first rack whose possible trays include the current tray supplies the vial
            // limit. A tray that matches no rack leaves the previous Max in place.
            var setting = _rackSettingsList.FirstOrDefault(i => i.GetPossibleTrayNumber().Contains(_sourceVialTrayNumber.Value));
            if (setting == null) return;
            _sourceVialNumberDesc.Max = setting.GetMaxVialNumber();
        }

        private bool ValidateSourceVialTrayNumber()
        {
            int? result;
            // ValidateIntData checks the text against the tray description. On success the parsed
            // number replaces _sourceVialTrayNumber; on failure the last good number stays.
            var ret = ValidateIntData("SourceVialTrayNumberText", _sourceVialTrayNumberText, _trayNumberDesc, out result);
            if (ret) _sourceVialTrayNumber = result;
            NotifyPropertyChanged("SourceVialTrayNumberText");
            return ret;
        }

        public bool SourceVialTrayNumberEnabled
        {
            get { return _sourceVialTrayNumberEnabled; }

            set
            {
                if (_sourceVialTrayNumberEnabled == value) return;
                _sourceVialTrayNumberEnabled = value;
                NotifyPropertyChanged("SourceVialTrayNumberEnabled");
            }
        }
        #endregion

        #region sourceVialNumber
        public string SourceVialNumberText
        {
            get { return _sourceVialNumberText; }

            set
            {
                if (_sourceVialNumberText == value) return;
                _sourceVialNumberText = value;
                ValidateSourceVialNumber();
            }
        }

        private bool ValidateSourceVialNumber()
        {
            int? result;
            // This description's Max is the per-tray vial limit set by updateSourceVialDesc, so
            // the same text can pass or fail depending on the chosen tray.
            var ret = ValidateIntData("SourceVialNumberText", _sourceVialNumberText, _sourceVialNumberDesc, out result);
            if (ret) _sourceVialNumber = result;
            NotifyPropertyChanged("SourceVialNumberText");
            return ret;
        }


        public bool SourceVialNumberEnabled
        {
            get { return _sourceVialNumberEnabled; }

            set
            {
                if (_sourceVialNumberEnabled == value) return;
                _sourceVialNumberEnabled = value;
                NotifyPropertyChanged("SourceVialNumberEnabled");
            }
        }
        #endregion


        #region sourceVialOffset
        public string SourceVialOffsetText
        {
            get { return _sourceVialOffsetText; }

            set
            {
                if (_sourceVialOffsetText == value) return;
                _sourceVialOffsetText = value;
                ValidateSourceVialOffset();
            }
        }
        
        private bool ValidateSourceVialOffset()
        {
            int? result;
            // updateKeyDescription sets this description's Max to one less than the largest vial
            // count across all racks.
            var ret = ValidateIntData("SourceVialOffsetText", _sourceVialOffsetText, _sourceVialOffsetDesc, out result);
            if (ret) _sourceVialOffset = result;
            NotifyPropertyChanged("SourceVialOffsetText");
            return ret;
        }

        public bool SourceVialOffsetEnabled
        {
            get { return _sourceVialOffsetEnabled; }

            set
            {
                if (_sourceVialOffsetEnabled == value) return;
                _sourceVialOffsetEnabled = value;
                NotifyPropertyChanged("SourceVialOffsetEnabled");
            }
        }
        #endregion


        #region sourceVialVolume
        public string SourceVialVolumeText
        {
            get { return _sourceVialVolumeText; }

            set
            {
                if (_sourceVialVolumeText == value) return;
                _sourceVialVolumeText = value;
                ValidateSourceVialVolume();
            }
        }

        private bool ValidateSourceVialVolume()
        {
            int? result;
            // The volume is checked against the reagent volume description in both source-vial
            // modes, since it has no enable flag.
            var ret = ValidateIntData("SourceVialVolumeText", _sourceVialVolumeText, _sourceVialVolumeDesc, out result);
            if (ret) _sourceVialVolume = result;
            NotifyPropertyChanged("SourceVialVolumeText");
            return ret;
        }
        #endregion
        #endregion

        #region 試薬ボトル名設定

        #region 試薬ボトル_使用
        public bool Reagent1Use
        {
            get { return _reagent1Use; }

            set
            {
                if (_reagent1Use == value) return;
                _reagent1Use = value;
                NotifyPropertyChanged("Reagent1Use");
                // Turning a reagent on or off cascades to its three enable flags. Setting
                // Reagent1TrayNumberEnabled is what triggers updateReagent1ValidationResults.
                OnReagent1UseChanged();
            }
        }

        private void OnReagent1UseChanged()
        {
            // The tray flag is set first, and its setter runs the validation pass. That pass reads
            // only _reagent1TrayNumberEnabled, so updating the vial and volume flags afterwards
            // does not change its outcome.
            Reagent1TrayNumberEnabled = _reagent1Use;
            Reagent1VialNumberEnabled = _reagent1Use;
            Reagent1VolumeEnabled = _reagent1Use;
        }

        public bool Reagent2Use
        {
            get { return _reagent2Use; }

            set
            {
                if (_reagent2Use == value) return;
                _reagent2Use = value;
                NotifyPropertyChanged("Reagent2Use");
                // Reagent 2 follows the same cascade as reagent 1, using its own flags and
                // validation pass.
                OnReagent2UseChanged();
            }
        }

        private void OnReagent2UseChanged()
        {
            Reagent2TrayNumberEnabled = _reagent2Use;
            Reagent2VialNumberEnabled = _reagent2Use;
            Reagent2VolumeEnabled = _reagent2Use;
        }

        public bool Reagent3Use
        {
            get { return _reagent3Use; }

            set
            {
                if (_reagent3Use == value) return;
                _reagent3Use = value;
                NotifyPropertyChanged("Reagent3Use");
                OnReagent3UseChanged();
            }
        }

        private void OnReagent3UseChanged()
        {
            Reagent3TrayNumberEnabled = _reagent3Use;
            Reagent3VialNumberEnabled = _reagent3Use;
            Reagent3VolumeEnabled = _reagent3Use;
        }
        #endregion

        #region 試薬ボトル_タイプNo
        public string Reagent1TrayNumberText
        {
            get { return _reagent1TrayNumberText; }

            set
            {
                if (_reagent1TrayNumberText == value) return;
                _reagent1TrayNumberText = value;
                // The order matches the source vial tray: validate the tray, then narrow this
                // reagent's vial range and recheck its vial number.
                ValidateReagent1TrayNumber();
                OnSetReagent1TrayNumber();
            }
        }

        private void OnSetReagent1TrayNumber()
        {
            // The last valid tray number is used, so an invalid tray entry keeps the vial range of
            // the previously accepted tray.
            updateReagentVialNumberDesc(_reagent1TrayNumber.Value, _reagent1VialNumberDesc);
            ValidateReagent1VialNumber();
        }

        private void updateReagentVialNumberDesc(int trayNumber, UIKeyDescription<int> targetKeyDescription)
        {
            // Shared by all three reagents and by updateKeyDescription. It writes the Max of the
            // description it is given and leaves the other reagents' ranges alone.
            if (_rackSettingsList == null || _rackSettingsList.Count < 1) return;

            var setting = _rackSettingsList.FirstOrDefault(i => i.GetPossibleTrayNumber().Contains(trayNumber));
            if (setting == null) return;
            targetKeyDescription.Max = setting.GetMaxVialNumber();
        }

        private bool ValidateReagent1TrayNumber()
        {
            int? result;
            // All three reagent trays use the same _trayNumberDesc as the source vial tray, while
            // vial numbers and volumes have one description per reagent.
            var ret = ValidateIntData("Reagent1TrayNumberText", _reagent1TrayNumberText, _trayNumberDesc, out result);
            if (ret) _reagent1TrayNumber = result;
            NotifyPropertyChanged("Reagent1TrayNumberText");
            return ret;
        }

        public bool Reagent1TrayNumberEnabled
        {
            get { return _reagent1TrayNumberEnabled; }

            set
            {
                if (_reagent1TrayNumberEnabled == value) return;
                _reagent1TrayNumberEnabled = value;
                NotifyPropertyChanged("Reagent1TrayNumberEnabled");
                // Every change of this flag, on or off, runs a validation pass over all three
                // reagent 1 fields.
                updateReagent1ValidationResults();
            }
        }

        private void updateReagent1ValidationResults()
        {
            // When enabled, all three fields are revalidated so any stored error shows again.
            if (_reagent1TrayNumberEnabled)
            {
                ValidateReagent1TrayNumber();
                ValidateReagent1VialNumber();
                ValidateReagent1Volume();
                NotifyPropertyChanged("Reagent1TrayNumberText");
                NotifyPropertyChanged("Reagent1VialNumberText");
                NotifyPropertyChanged("Reagent1VolumeText");
                return;
            }

            // When disabled, an invalid tray or vial number loses its error and falls back to 1,
            // and an invalid volume falls back to its description's Init. An unused reagent
            // therefore does not block Validate, and GetData still has numbers to write.
            if (!ValidateReagent1TrayNumber())
            {
                ClearError("Reagent1TrayNumberText");
                _reagent1TrayNumber = 1;
                NotifyPropertyChanged("Reagent1TrayNumberText");
            }

            if (!ValidateReagent1VialNumber())
            {
                ClearError("Reagent1VialNumberText");
                _reagent1VialNumber = 1;
                NotifyPropertyChanged("Reagent1VialNumberText");
            }

            if (!ValidateReagent1Volume())
            {
                ClearError("Reagent1VolumeText");
                _reagent1Volume = _reagent1VolumeDesc.Init;
                NotifyPropertyChanged("Reagent1VolumeText");
            }
        }
        #endregion

        #region 試薬ボトル_タイプNo
        /// <summary>
        /// Reagents 2 and 3 repeat reagent 1's logic with their own fields and vial and volume
        /// descriptions.
        /// </summary>
        public string Reagent2TrayNumberText
        {
            get { return _reagent2TrayNumberText; }

            set
            {
                if (_reagent2TrayNumberText == value) return;
                _reagent2TrayNumberText = value;
                ValidateReagent2TrayNumber();
                OnSetReagent2TrayNumber();
            }
        }

        private void OnSetReagent2TrayNumber()
        {
            updateReagentVialNumberDesc(_reagent2TrayNumber.Value, _reagent2VialNumberDesc);
            ValidateReagent2VialNumber();
        }

        private bool ValidateReagent2TrayNumber()
        {
            int? result;
            var ret = ValidateIntData("Reagent2TrayNumberText", _reagent2TrayNumberText, _trayNumberDesc, out result);
            if (ret) _reagent2TrayNumber = result;
            NotifyPropertyChanged("Reagent2TrayNumberText");
            return ret;
        }

        public bool Reagent2TrayNumberEnabled
        {
            get { return _reagent2TrayNumberEnabled; }

            set
            {
                if (_reagent2TrayNumberEnabled == value) return;
                _reagent2TrayNumberEnabled = value;
                NotifyPropertyChanged("Reagent2TrayNumberEnabled");
                updateReagent2ValidationResults();
            }
        }

        private void updateReagent2ValidationResults()
        {
            if (_reagent2TrayNumberEnabled)
            {
                ValidateReagent2TrayNumber();
                ValidateReagent2VialNumber();
                ValidateReagent2Volume();
                NotifyPropertyChanged("Reagent2TrayNumberText");
                NotifyPropertyChanged("Reagent2VialNumberText");
                NotifyPropertyChanged("Reagent2VolumeText");
                return;
            }

            if (!ValidateReagent2TrayNumber())
            {
                ClearError("Reagent2TrayNumberText");
                _reagent2TrayNumber = 1;
                NotifyPropertyChanged("Reagent2TrayNumberText");
            }

            if (!ValidateReagent2VialNumber())
            {
                ClearError("Reagent2VialNumberText");
                _reagent2VialNumber = 1;
                NotifyPropertyChanged("Reagent2VialNumberText");
            }

            if (!ValidateReagent2Volume())
            {
                ClearError("Reagent2VolumeText");
                _reagent2Volume = _reagent2VolumeDesc.Init;
                NotifyPropertyChanged("Reagent2VolumeText");
            }
        }
        #endregion

        #region 試薬ボトル_タイプNo
        public string Reagent3TrayNumberText
        {
            get { return _reagent3TrayNumberText; }

            set
            {
                if (_reagent3TrayNumberText == value) return;
                _reagent3TrayNumberText = value;
                ValidateReagent3TrayNumber();
                OnSetReagent3TrayNumber();
            }
        }

        private void OnSetReagent3TrayNumber()
        {
            updateReagentVialNumberDesc(_reagent3TrayNumber.Value, _reagent3VialNumberDesc);
            ValidateReagent3VialNumber();
        }

        private bool ValidateReagent3TrayNumber()
        {
            int? result;
            var ret = ValidateIntData("Reagent3TrayNumberText", _reagent3TrayNumberText, _trayNumberDesc, out result);
            if (ret) _reagent3TrayNumber = result;
            NotifyPropertyChanged("Reagent3TrayNumberText");
            return ret;
        }

        public bool Reagent3TrayNumberEnabled
        {
            get { return _reagent3TrayNumberEnabled; }

            set
            {
                if (_reagent3TrayNumberEnabled == value) return;
                _reagent3TrayNumberEnabled = value;
                NotifyPropertyChanged("Reagent3TrayNumberEnabled");
                updateReagent3ValidationResults();
            }
        }

        private void updateReagent3ValidationResults()
        {
            if (_reagent3TrayNumberEnabled)
            {
                ValidateReagent3TrayNumber();
                ValidateReagent3VialNumber();
                ValidateReagent3Volume();
                NotifyPropertyChanged("Reagent3TrayNumberText");
                NotifyPropertyChanged("Reagent3VialNumberText");
                NotifyPropertyChanged("Reagent3VolumeText");
                return;
            }

            if (!ValidateReagent3TrayNumber())
            {
                ClearError("Reagent3TrayNumberText");
                _reagent3TrayNumber = 1;
                NotifyPropertyChanged("Reagent3TrayNumberText");
            }

            if (!ValidateReagent3VialNumber())
            {
                ClearError("Reagent3VialNumberText");
                _reagent3VialNumber = 1;
                NotifyPropertyChanged("Reagent3VialNumberText");
            }

            if (!ValidateReagent3Volume())
            {
                ClearError("Reagent3VolumeText");
                _reagent3Volume = _reagent3VolumeDesc.Init;
                NotifyPropertyChanged("Reagent3VolumeText");
            }
        }
        #endregion

        #region 試薬ボトル_バイアルNo
        public string Reagent1VialNumberText
        {
            get { return _reagent1VialNumberText; }

            set
            {
                if (_reagent1VialNumberText == value) return;
                _reagent1VialNumberText = value;
                ValidateReagent1VialNumber();
            }
        }

        private bool ValidateReagent1VialNumber()
        {
            int? result;
            // Checked against _reagent1VialNumberDesc, whose Max updateReagentVialNumberDesc sets
            // from reagent 1's tray.
            var ret = ValidateIntData("Reagent1VialNumberText", _reagent1VialNumberText, _reagent1VialNumberDesc, out result);
            if (ret) _reagent1VialNumber = result;
            NotifyPropertyChanged("Reagent1VialNumberText");
            return ret;
        }

        public bool Reagent1VialNumberEnabled
        {
            get { return _reagent1VialNumberEnabled; }

            set
            {
                if (_reagent1VialNumberEnabled == value) return;
                _reagent1VialNumberEnabled = value;
                NotifyPropertyChanged("Reagent1VialNumberEnabled");
            }
        }
        public string Reagent2VialNumberText
        {
            get { return _reagent2VialNumberText; }

            set
            {
                if (_reagent2VialNumberText == value) return;
                _reagent2VialNumberText = value;
                ValidateReagent2VialNumber();
            }
        }

        private bool ValidateReagent2VialNumber()
        {
            int? result;
            var ret = ValidateIntData("Reagent2VialNumberText", _reagent2VialNumberText, _reagent2VialNumberDesc, out result);
            if (ret) _reagent2VialNumber = result;
            NotifyPropertyChanged("Reagent2VialNumberText");
            return ret;
        }

        public bool Reagent2VialNumberEnabled
        {
            get { return _reagent2VialNumberEnabled; }

            set
            {
                if (_reagent2VialNumberEnabled == value) return;
                _reagent2VialNumberEnabled = value;
                NotifyPropertyChanged("Reagent2VialNumberEnabled");
            }
        }
        public string Reagent3VialNumberText
        {
            get { return _reagent3VialNumberText; }

            set
            {
                if (_reagent3VialNumberText == value) return;
                _reagent3VialNumberText = value;
                ValidateReagent3VialNumber();
            }
        }

        private bool ValidateReagent3VialNumber()
        {
            int? result;
            var ret = ValidateIntData("Reagent3VialNumberText", _reagent3VialNumberText, _reagent3VialNumberDesc, out result);
            if (ret) _reagent3VialNumber = result;
            NotifyPropertyChanged("Reagent3VialNumberText");
            return ret;
        }

        public bool Reagent3VialNumberEnabled
        {
            get { return _reagent3VialNumberEnabled; }

            set
            {
                if (_reagent3VialNumberEnabled == value) return;
                _reagent3VialNumberEnabled = value;
                NotifyPropertyChanged("Reagent3VialNumberEnabled");
            }
        }
        #endregion

        #region 試薬ボトル_設定量
        public string Reagent1VolumeText
        {
            get { return _reagent1VolumeText; }

            set
            {
                if (_reagent1VolumeText == value) return;
                _reagent1VolumeText = value;
                ValidateReagent1Volume();
            }
        }

        private bool ValidateReagent1Volume()
        {
            int? result;
            // Each reagent volume has its own description, built in initializeKeyDescription from
            // ReagentVolumeDesc.
            var ret = ValidateIntData("Reagent1VolumeText", _reagent1VolumeText, _reagent1VolumeDesc, out result);
            if (ret) _reagent1Volume = result;
            NotifyPropertyChanged("Reagent1VolumeText");
            return ret;
        }

        public bool Reagent1VolumeEnabled
        {
            get { return _reagent1VolumeEnabled; }

            set
            {
                if (_reagent1VolumeEnabled == value) return;
                _reagent1VolumeEnabled = value;
                NotifyPropertyChanged("Reagent1VolumeEnabled");
            }
        }
        public string Reagent2VolumeText
        {
            get { return _reagent2VolumeText; }

            set
            {
                if (_reagent2VolumeText == value) return;
                _reagent2VolumeText = value;
                ValidateReagent2Volume();
            }
        }

        private bool ValidateReagent2Volume()
        {
            int? result;
            var ret = ValidateIntData("Reagent2VolumeText", _reagent2VolumeText, _reagent2VolumeDesc, out result);
            if (ret) _reagent2Volume = result;
            NotifyPropertyChanged("Reagent2VolumeText");
            return ret;
        }

        public bool Reagent2VolumeEnabled
        {
            get { return _reagent2VolumeEnabled; }

            set
            {
                if (_reagent2VolumeEnabled == value) return;
                _reagent2VolumeEnabled = value;
                NotifyPropertyChanged("Reagent2VolumeEnabled");
            }
        }
        public string Reagent3VolumeText
        {
            get { return _reagent3VolumeText; }

            set
            {
                if (_reagent3VolumeText == value) return;
                _reagent3VolumeText = value;
                ValidateReagent3Volume();
            }
        }

        private bool ValidateReagent3Volume()
        {
            int? result;
            var ret = ValidateIntData("Reagent3VolumeText", _reagent3VolumeText, _reagent3VolumeDesc, out result);
            if (ret) _reagent3Volume = result;
            NotifyPropertyChanged("Reagent3VolumeText");
            return ret;
        }

        public bool Reagent3VolumeEnabled
        {
            get { return _reagent3VolumeEnabled; }

            set
            {
                if (_reagent3VolumeEnabled == value) return;
                _reagent3VolumeEnabled = value;
                NotifyPropertyChanged("Reagent3VolumeEnabled");
            }
        }
        #endregion
        #endregion

        #region 混合サイクル数
        public string MixingCountText
        {
            get { return _mixingCountText; }

            set
            {
                if (_mixingCountText == value) return;
                _mixingCountText = value;
                ValidateMixingCount();
            }
        }

        private bool ValidateMixingCount()
        {
            int? result;
            // The mixing count has no enable flag and is validated whenever its text changes or
            // Set runs.
            var ret = ValidateIntData("MixingCountText", _mixingCountText, _mixingCountDesc, out result);
            if (ret) _mixingCount = result;
            NotifyPropertyChanged("MixingCountText"); ;
            return ret;
        }
        #endregion

        #region 混合吸引量
        public string MixingVolumeText
        {
            get { return _mixingVolumeText; }

            set
            {
                if (_mixingVolumeText == value) return;
                _mixingVolumeText = value;
                ValidateMixingVolume();
            }
        }

        private bool ValidateMixingVolume()
        {
            double? result;
            // The mixing volume is parsed as a double, but GetData truncates it to an int.
            var ret = ValidateDoubleData("MixingVolumeText", _mixingVolumeText, _mixingVolumeDesc, out result, true);
            if (ret) _mixingVolume = result;
            NotifyPropertyChanged("MixingVolumeText");
            return ret;
        }
        #endregion

        #region チップ上空で混合
        public bool UseMixingUpperAir
        {
            get { return _useMixingUpperAir; }

            set
            {
                if (_useMixingUpperAir == value) return;
                _useMixingUpperAir = value;
                NotifyPropertyChanged("UseMixingUpperAir");
            }
        }
        #endregion

        #region 混合後の待ち時間
        public string MixingWaitTimeText
        {
            get { return _mixingWaitTimeText; }

            set
            {
                if (_mixingWaitTimeText == value) return;
                _mixingWaitTimeText = value;
                ValidateMixingWaitTime();
            }
        }

        private bool ValidateMixingWaitTime()
        {
            double? result;
            // The wait time stays a double all the way through; updateTextData renders it with one
            // decimal place.
            var ret = ValidateDoubleData("MixingWaitTimeText", _mixingWaitTimeText, _mixingWaitTimeDesc, out result, true);
            if (ret) _mixingWaitTime = result;
            NotifyPropertyChanged("MixingWaitTimeText");
            return ret;
        }
        #endregion

        #region 備考
        public string Comment
        {
            get { return _comment; }

            set
            {
                if (_comment == value) return;
                _comment = value;
                validateComment();
                NotifyPropertyChanged("Comment");
            }
        }

        private bool validateComment()
        {
            // A null comment, which Set copies from data.Comment without any check, passes.
            if (_comment != null && _comment.Length > 200)
            {
                // More than 200 characters is an error. The limit also appears as the string "200"
                // in the message, so the two must change together.
                SetError("Comment", string.Format(Resources.ErrorMessage_InvalidStringLength, "200"));
                return false;
            }
            // At 200 characters or fewer, any earlier length error is removed.
            ClearError("Comment");
            return true;
        }
        #endregion

        #endregion

        #region メソッド

        /// <summary>
        /// 前処理設定試薬にセットする
        /// </summary>
        /// <param name="data">前処理設定元データ</param>
        public void Set(PretreatmentReagentData data)
        {
            ClearError(null);
            // The caller's object becomes the target that GetData later writes into.
            _data = data;

            // Going through the property runs OnSourceVialTypeChanged when the mode changes, but
            // that pass still sees the previous text. ValidateRegantUIData repeats it on the
            // loaded values.
            SourceVial = convertToEnumSourceVial(data.SourceVial);
            // Numbers are written straight to fields, bypassing the text setters, so no per-field
            // validation runs until updateTextData and ValidateRegantUIData.
            _sourceVialTrayNumber = data.SourceVialTrayNumber;
            _sourceVialNumber = data.SourceVialNumber;
            _sourceVialOffset = data.SourceVialOffset;
            _sourceVialVolume = data.SourceVialVolume;

            // The use flags go through their properties so the enable flags follow the loaded
            // data. Any validation those setters trigger here is redone afterwards.
            Reagent1Use = data.Reagent1Use;
            Reagent2Use = data.Reagent2Use;
            Reagent3Use = data.Reagent3Use;
            _reagent1TrayNumber = data.Reagent1TrayNumber;
            _reagent2TrayNumber = data.Reagent2TrayNumber;
            _reagent3TrayNumber = data.Reagent3TrayNumber;

            _reagent1VialNumber = data.Reagent1VialNumber;
            _reagent2VialNumber = data.Reagent2VialNumber;
            _reagent3VialNumber = data.Reagent3VialNumber;

            _reagent1Volume = data.Reagent1Volume;
            _reagent2Volume = data.Reagent2Volume;
            _reagent3Volume = data.Reagent3Volume;

            _mixingCount = data.MixingCount;
            _mixingVolume = data.MixingVolume;
            // UseMixingUpperAir and Comment are written to fields directly, so they rely on the
            // notification below to reach the view.
            _useMixingUpperAir = data.UseMixingUpperAir;
            _mixingWaitTime = data.MixingWaitTime;
            _comment = data.Comment;

            // The order matters here. The validators parse the text fields, so the text must be
            // rebuilt from the loaded numbers before validation runs.
            updateTextData();
            ValidateRegantUIData();
            // Because fields were written directly, one notification with a null name follows
            // instead of one per property.
            NotifyPropertyChanged(null);
            // Runs after every loading step, so nothing raised while loading happens after the
            // dirty state is cleared.
            ClearDirty();

        }

        /// <summary>
        /// 入力データの妥当性を確認する。
        /// </summary>
        private void ValidateRegantUIData()
        {
            // Applies every field's validation in the same enable-aware way as the interactive
            // setters. Set needs this because setters given an unchanged value return early.
            var specifyVial = (_sourceVial == EnumSourceVialMode.SpecifyVial) ? true : false;
            updateValidationResults(specifyVial);
            updateReagent1ValidationResults();
            updateReagent2ValidationResults();
            updateReagent3ValidationResults();
            // The source vial volume, mixing settings and comment have no enable flags and are
            // checked unconditionally.
            ValidateSourceVialVolume();
            ValidateMixingCount();
            ValidateMixingVolume();
            ValidateMixingWaitTime();
            validateComment();
        }

        private EnumSourceVialMode convertToEnumSourceVial(int sourceVial)
        {
            // 0 maps to Auto and any other stored value maps to SpecifyVial. A stored 2 therefore
            // loads as SpecifyVial and is saved back as 1.
            return (sourceVial == 0) ? EnumSourceVialMode.Auto : EnumSourceVialMode.SpecifyVial;
        }

        private int convertToIntSourceVial(EnumSourceVialMode sourceVial)
        {
            // SpecifyVial becomes 1; Auto and any other enum value fall through to 0.
            switch (sourceVial)
            {
                case EnumSourceVialMode.Auto:
                    break;
                case EnumSourceVialMode.SpecifyVial:
                    return 1;
            }
            return 0;
        }
        
        private void initializeKeyDescription()
        {
            // With no property object, the current descriptions stay as they are.
            if (_uiDataProperty == null) return;
            // The tray, source vial, mixing and wait-time descriptions are taken straight from the
            // property object; the reagent ones below are built new.
            _trayNumberDesc = _uiDataProperty.TrayNumberDesc;
            _sourceVialNumberDesc = _uiDataProperty.VialNumberDesc;
            _sourceVialOffsetDesc = _uiDataProperty.VialOffsetDesc;
            _sourceVialVolumeDesc = _uiDataProperty.ReagentVolumeDesc;
            // Each reagent gets a new vial-number description built from VialNumberDesc's Min, Max
            // and Init, so updateReagentVialNumberDesc can set one reagent's Max without touching
            // another's.
            _reagent1VialNumberDesc = new UIKeyDescription<int>(_uiDataProperty.VialNumberDesc.Min, _uiDataProperty.VialNumberDesc.Max, _uiDataProperty.VialNumberDesc.Init, 0, "");
            _reagent2VialNumberDesc = new UIKeyDescription<int>(_uiDataProperty.VialNumberDesc.Min, _uiDataProperty.VialNumberDesc.Max, _uiDataProperty.VialNumberDesc.Init, 0, "");
            _reagent3VialNumberDesc = new UIKeyDescription<int>(_uiDataProperty.VialNumberDesc.Min, _uiDataProperty.VialNumberDesc.Max, _uiDataProperty.VialNumberDesc.Init, 0, "");
            // Reagent volumes likewise get one description each, built from ReagentVolumeDesc,
            // which the source vial volume uses directly.
            _reagent1VolumeDesc = new UIKeyDescription<int>(_uiDataProperty.ReagentVolumeDesc.Min, _uiDataProperty.ReagentVolumeDesc.Max, _uiDataProperty.ReagentVolumeDesc.Init, 0, "");
            _reagent2VolumeDesc = new UIKeyDescription<int>(_uiDataProperty.ReagentVolumeDesc.Min, _uiDataProperty.ReagentVolumeDesc.Max, _uiDataProperty.ReagentVolumeDesc.Init, 0, "");
            _reagent3VolumeDesc = new UIKeyDescription<int>(_uiDataProperty.ReagentVolumeDesc.Min, _uiDataProperty.ReagentVolumeDesc.Max, _uiDataProperty.ReagentVolumeDesc.Init, 0, "");
            _mixingCountDesc = _uiDataProperty.MixingCountDesc;
            _mixingVolumeDesc = _uiDataProperty.ReagentMixingVolumeDesc;
            _mixingWaitTimeDesc = _uiDataProperty.MixingWaitTimeDesc;
        }

        /// <summary>
        /// 整数で保持しているデータを文字データに変換する。
        /// </summary>
        private void updateTextData()
        {

            // A null number leaves its text unchanged, so that entry keeps whatever it showed
            // before.
            if (_sourceVialTrayNumber.HasValue) _sourceVialTrayNumberText = _sourceVialTrayNumber.Value.ToString();
            if (_sourceVialNumber.HasValue) _sourceVialNumberText = _sourceVialNumber.Value.ToString();
            if (_sourceVialOffset.HasValue) _sourceVialOffsetText = _sourceVialOffset.Value.ToString();
            if (_sourceVialVolume.HasValue) _sourceVialVolumeText = _sourceVialVolume.Value.ToString();

            if (_reagent1TrayNumber.HasValue) _reagent1TrayNumberText = _reagent1TrayNumber.Value.ToString();
            if (_reagent2TrayNumber.HasValue) _reagent2TrayNumberText = _reagent2TrayNumber.Value.ToString();
            if (_reagent3TrayNumber.HasValue) _reagent3TrayNumberText = _reagent3TrayNumber.Value.ToString();

            if (_reagent1VialNumber.HasValue) _reagent1VialNumberText = _reagent1VialNumber.Value.ToString();
            if (_reagent2VialNumber.HasValue) _reagent2VialNumberText = _reagent2VialNumber.Value.ToString();
            if (_reagent3VialNumber.HasValue) Reagent3VialNumberText = _reagent3VialNumber.Value.ToString();

            if (_reagent1Volume.HasValue) _reagent1VolumeText = _reagent1Volume.Value.ToString();
            if (_reagent2Volume.HasValue) _reagent2VolumeText = _reagent2Volume.Value.ToString();
            if (_reagent3Volume.HasValue) _reagent3VolumeText = _reagent3Volume.Value.ToString();

            if (_mixingCount.HasValue) _mixingCountText = _mixingCount.Value.ToString();
            if (_mixingVolume.HasValue) _mixingVolumeText = _mixingVolume.Value.ToString();
            // The wait time is formatted with one decimal, so 3 becomes "3.0". The other numbers
            // use plain ToString, so a mixing volume of 12.5 shows as "12.5".
            if (_mixingWaitTime.HasValue) _mixingWaitTimeText = string.Format("{0:f1}",_mixingWaitTime.Value);
        }

        /// <summary>
        /// 前処理設定を取得する。
        /// </summary>
        public PretreatmentReagentData GetData()
        {
            // Copies the numeric fields, not the text. An enabled field with invalid text
            // therefore contributes its last valid number.
            _data.SourceVial = convertToIntSourceVial(_sourceVial);
            _data.SourceVialTrayNumber = _sourceVialTrayNumber.Value;
            _data.SourceVialNumber = _sourceVialNumber.Value;
            _data.SourceVialOffset = _sourceVialOffset.Value;
            _data.SourceVialVolume = _sourceVialVolume.Value;

            _data.Reagent1Use = _reagent1Use;
            _data.Reagent2Use = _reagent2Use;
            _data.Reagent3Use = _reagent3Use;
            _data.Reagent1TrayNumber = _reagent1TrayNumber.Value;
            _data.Reagent2TrayNumber = _reagent2TrayNumber.Value;
            _data.Reagent3TrayNumber = _reagent3TrayNumber.Value;
            _data.Reagent1VialNumber = _reagent1VialNumber.Value;
            _data.Reagent2VialNumber = _reagent2VialNumber.Value;
            _data.Reagent3VialNumber = _reagent3VialNumber.Value;
            _data.Reagent1Volume = _reagent1Volume.Value;
            _data.Reagent2Volume = _reagent2Volume.Value;
            _data.Reagent3Volume = _reagent3Volume.Value;
            _data.MixingCount = _mixingCount.Value;
            // The value is truncated, not rounded: a mixing volume of 12.7 is stored as 12.
            _data.MixingVolume = (int)_mixingVolume.Value;
            _data.UseMixingUpperAir = _useMixingUpperAir;
            _data.MixingWaitTime = _mixingWaitTime.Value;
            _data.Comment = _comment;

            return _data;
        }

        /// <summary>
        /// 入力データの妥当性の確認を行う。
        /// </summary>
        /// <returns>true:妥当である false:エラー</returns>
        public bool Validate()
        {
            // Only recorded errors decide validity. Disabled fields had theirs cleared by the
            // update*ValidationResults methods, so they do not count.
            if (HasError())
                return false;
            return true;
        }

        /// <summary>
        /// 値に変更があるかどうかを確認する
        /// </summary>
        /// <returns>true:変更有り false:変更無し</returns>
        public bool IsDirty()
        {
            // Reports the base class's Dirty flag, which Set clears as its last loading step.
            return Dirty;
        }

        public void SetReadOnly(bool readOnly)
        {
            ReadOnly = readOnly;
        }

        public bool ReadOnly
        {
            get { return _readOnly; }

            set
            {
                if (_readOnly == value) return;
                _readOnly = value;
                NotifyPropertyChanged("ReadOnly");
                OnSetReadOnly();
            }
        }

        private void OnSetReadOnly()
        {
            // Read-only is passed to the view as ControlEnabled, its inverse.
            ControlEnabled = !_readOnly;
        }

        #endregion
        public bool ControlEnabled
        {
            get { return _controlEnabled; }

            set
            {
                if (_controlEnabled == value) return;
                _controlEnabled = value;
                NotifyPropertyChanged("ControlEnabled");
            }
        }

        /// <summary>
        /// ラック設定を更新する
        /// </summary>
        /// <param name="rackSettingsList">ラックの種類と設定</param>
        /// <param name="specified">指定/未指定</param>
        public void UpdateRackSettings(System.Collections.Generic.List<IRackSettings> rackSettingsList, bool specified)
        {
            // The list is stored before any range is recomputed because every helper reads
            // _rackSettingsList.
            _rackSettingsList = rackSettingsList;
            OnSetRackSettingsList();
        }

        private void OnSetRackSettingsList()
        {
            // Ranges are narrowed first, then only the fields enabled in the current state are
            // revalidated against them. That means the vial number in SpecifyVial mode, otherwise
            // the offset, and each reagent's vial number only when that reagent is used.
            updateKeyDescription();
            if (_sourceVial == EnumSourceVialMode.SpecifyVial)
            {
                ValidateSourceVialNumber();
            }
            else
            {
                ValidateSourceVialOffset();
            }

            if (_reagent1Use)
            {
                ValidateReagent1VialNumber();
            }

            if (_reagent2Use)
            {
                ValidateReagent2VialNumber();
            }

            if (_reagent3Use)
            {
                ValidateReagent3VialNumber();
            }
        }

        private void updateKeyDescription()
        {
            // A null or empty list leaves all ranges as they are.
            if (_rackSettingsList == null || _rackSettingsList.Count < 1) return;
            // The tray limits span every rack. For example, racks with trays {1,2} and {3} give
            // Min 1 and Max 3. Each rack must report at least one tray, because Max and Min throw
            // on an empty sequence.
            _trayNumberDesc.Max = _rackSettingsList.Select(i => i.GetPossibleTrayNumber().Max()).Max();
            _trayNumberDesc.Min = _rackSettingsList.Select(i => i.GetPossibleTrayNumber().Min()).Min();
            // The offset Max is the largest vial count of any rack minus one, so racks of 54 and
            // 96 vials give 95.
            _sourceVialOffsetDesc.Max = _rackSettingsList.Select(i => i.GetMaxVialNumber()).Max() - 1;
            // Vial limits are then set per tray for the source vial and for each reagent, using
            // each one's last valid tray number.
            updateSourceVialDesc();
            updateReagentVialNumberDesc(_reagent1TrayNumber.Value, _reagent1VialNumberDesc);
            updateReagentVialNumberDesc(_reagent2TrayNumber.Value, _reagent2VialNumberDesc);
            updateReagentVialNumberDesc(_reagent3TrayNumber.Value, _reagent3VialNumberDesc);
        }
    }
}
