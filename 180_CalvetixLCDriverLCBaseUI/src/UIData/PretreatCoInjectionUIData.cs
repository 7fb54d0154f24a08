/*
 * Backs a co-injection pretreatment screen: each edit to a text property is parsed and
 * range-checked against a UIKeyDescription, the parsed value is kept in a nullable field, and the
 * displayed total volume is recomputed. SetUIDataProperty supplies the ranges,
 * SetInjectionSettings the total-volume limit, UpdateRackSettings the tray and vial limits, and
 * UpdateInjectionVolume the sample volume used in totals. Set loads stored data, attaches the
 * table's column-change handlers and revalidates everything; Get writes the current values back
 * into the same data object. In advanced mode the aspiration table takes the place of the single
 * reagent tray, vial and volume in the total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI.Properties;
using Calvetix.LCDriver.LCBaseUI.PretreatUI;
namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    /// <summary>
    /// Grid entries are checked twice: the DataRow gets a column error for the cell, and the shared
    /// validators get a key built from _gridErrorItemFormat and the row's order.
    /// </summary>
    public class PretreatCoInjectionUIData : ViewModelBase
    {
        #region プロパティメンバ
        /// <summary>
        /// Vial-settings string taken from the UI data property; it rebuilds the aspiration table
        /// whenever UseAdvancedSetting changes.
        /// </summary>
        private string _initVialSetting;
        private bool _useAdvancedSetting;
        /// <summary>
        /// Builds grid error keys from a field name and the row's order value, e.g.
        /// "AspirationVialNumber" with order "3" gives "AspirationVialNumber_3".
        /// </summary>
        private readonly string _gridErrorItemFormat = "{0}_{1}";
        /// <summary>
        /// Upper bound on rows in the aspiration table, counting the trailing blank row that
        /// setTableData appends only when there is room.
        /// </summary>
        private readonly int _maxRowCount = 10;

        private PretreatUIDataProperty _uiDataProperty;
        #region EditProperty
        private string _reagentTrayText;
        private string _reagentVialText;
        private bool _useSourceVolume;
        private CoInjectionTiming _coInjectionTiming;
        private string _mixingCountText;
        private string _mixingVolumeText;
        /// <summary>
        /// 1 while the mixing volume is below 10 and 0 otherwise; ValidateMixingVolume sets it for
        /// the view's input mask.
        /// </summary>
        private int _mixingVolumeMaskDecimalPoint;
        private string _mixingWaitTimeText = "0.0";
        private string _airgapVolumeText;
        private string _comment;
        #endregion
        #region KeyDescription
        private UIKeyDescription<int> _reagentTrayDesc = new UIKeyDescription<int>();
        private UIKeyDescription<int> _reagentVialDesc = new UIKeyDescription<int>();
        private UIKeyDescription<double> _reagentVolumeDesc = new UIKeyDescription<double>();
        private UIKeyDescription<int> _mixingCountDesc = new UIKeyDescription<int>();
        private UIKeyDescription<double> _mixingVolumeDesc = new UIKeyDescription<double>();
        private UIKeyDescription<double> _mixingWaitTimeDesc = new UIKeyDescription<double>();
        private UIKeyDescription<double> _airgapVolumeDesc = new UIKeyDescription<double>();
        /// <summary>
        /// Range for the total volume; it never comes from the UI data property, and
        /// OnSetInjectionSettings fills it as 0 up to the maximum injection volume with one
        /// decimal.
        /// </summary>
        private UIKeyDescription<double> _maxInjectionVolumeDesc = new UIKeyDescription<double>();
        #endregion
        #region UIDataProperty
        private string _maxInjectionVolume;
        private bool _readOnly;
        private AspirationVialSettingsTable _aspirationVialSettingsTable;
        private InjectionSettings _injectionSettings;
        #endregion
        /// <summary>
        /// Replaced by the object given to Set and overwritten in place by Get, so Get returns that
        /// same instance.
        /// </summary>
        private PretreatCoInjectionData _data = new PretreatCoInjectionData();
        private List<IRackSettings> _rackSettingsList;
        #region KeyDescriptionにRangeを設定するElement
        /// <summary>
        /// Sample injection volume from UpdateInjectionVolume; it enters both totals and stands in
        /// for any reagent or table row that uses the sample volume.
        /// </summary>
        private double _injectionVolume; 
        #endregion
        #region 計算値
        /// <summary>
        /// Last parsed values; an entry that fails validation leaves them unchanged, so totals and
        /// Get keep using the last valid input.
        /// </summary>
        private int? _reagentTray = 0;
        private int? _reagentVial = 0;
        private double? _reagentVolume = 0.0;
        /// <summary>
        /// Starts as the fixed text that ValidateReagentVolume accepts as "use the sample volume"
        /// without parsing.
        /// </summary>
        private string _reagentVolumeText = Resources.CoInjection_UseSampleVolume;
        private int? _mixingCount = 0;
        private double? _mixingVolume = 0.0;
        private double? _mixingWaitTime = 0.0;
        private double? _airgapVolume = 0.0;
        private string _totalVolumeText = "0.0";
        #endregion
        #endregion

        public PretreatCoInjectionUIData()
        {
            // The four columns must exist before Set or initializeUIData fill rows, because every
            // row access goes through these resource column names.
            initializeDataTable();
        }

        private void initializeDataTable()
        {
            // Every column holds strings, so tray, vial and volume stay as typed text for the
            // validators to parse, and the analytical-sample marker and the fixed sample-volume
            // text fit in the same columns.
            _aspirationVialSettingsTable = new AspirationVialSettingsTable();
            _aspirationVialSettingsTable.Columns.Add(Resources.ColumnName_AspirationOrder, typeof(String));
            _aspirationVialSettingsTable.Columns.Add(Resources.ColumnName_AspirationTray, typeof(String));
            _aspirationVialSettingsTable.Columns.Add(Resources.ColumnName_AspirationVial, typeof(String));
            _aspirationVialSettingsTable.Columns.Add(Resources.ColumnName_AspirationVolume, typeof(String));
        }

        public void SetUIDataProperty(PretreatUIDataProperty uiDataProperty)
        {
            // Ranges are copied here, so this call should come before Set or a mode change;
            // without it those validate against the default-constructed descriptions.
            _uiDataProperty = uiDataProperty;
            initializeKeyDescription();
        }

        internal PretreatUIDataProperty GetUIDataProperty()
        {
            return _uiDataProperty;
        }

        private void initializeKeyDescription()
        {
            // With no property the default descriptions and a null initial vial setting remain;
            // setTableData turns that null setting into one analytical-sample row.
            if (_uiDataProperty == null)
            {
                return;
            }

            // Each range is taken as given; the vial maximum is narrowed later per rack by
            // updateReagentVialDesc.
            _reagentTrayDesc = _uiDataProperty.CoinjectionReagentTrayNumberDesc;
            _reagentVialDesc = _uiDataProperty.CoinjectionReagentVialNumberDesc;
            _reagentVolumeDesc = _uiDataProperty.CoinjectionReagentVolumeDesc;
            _mixingCountDesc = _uiDataProperty.CoinjectionMixingCountDesc;
            _mixingVolumeDesc = _uiDataProperty.CoinjectionMixingVolumeDesc;
            _mixingWaitTimeDesc = _uiDataProperty.CoinjectionMixingWaitTimeDesc;
            _airgapVolumeDesc = _uiDataProperty.AirgapVolumeDesc;
            _initVialSetting = _uiDataProperty.CoinjectionInitVialSetting;
        }

        /// <summary>
        /// Resets every field to its description's initial value and rebuilds the table from
        /// _initVialSetting; only the UseAdvancedSetting setter calls this, so switching modes
        /// discards the current input.
        /// </summary>
        private void initializeUIData()
        {
            // Errors left by the discarded input are cleared before any field is reset, in the
            // same way Set begins.
            ClearError(null);

            _reagentTray = _reagentTrayDesc.Init;
            _reagentVial = _reagentVialDesc.Init;
            _reagentVolume = _reagentVolumeDesc.Init;
            // Goes through the property so that in advanced mode the reagent volume text becomes
            // the fixed sample-volume text; in simple mode the flag is cleared and updateTextData
            // writes the numeric text.
            UseSourceVolume = _useAdvancedSetting;
            _coInjectionTiming = CoInjectionTiming.BeforeSample;
            _mixingCount = _mixingCountDesc.Init;
            _mixingVolume = _mixingVolumeDesc.Init;
            _mixingWaitTime = _mixingWaitTimeDesc.Init;
            _airgapVolume = _airgapVolumeDesc.Init;
            setTableData(_initVialSetting);
            _comment = "";

            // Text fields are written directly from the reset values, so the setters and their
            // validation do not run; the null notification then refreshes all bindings before the
            // total is recomputed.
            updateTextData();
            NotifyPropertyChanged(null);
            updateTotalVolume();
        }

        #region プロパティ

        /// <summary>
        /// 詳細設定を使用可能か否かの値を取得・設定します。
        /// モードが変更された後は、UI表示データを初期化します。
        /// </summary>
        public bool UseAdvancedSetting
        {
            get { return _useAdvancedSetting; }
            set
            {
                // Equal values return early, so assigning the current mode does not reset the
                // screen.
                if (_useAdvancedSetting == value)
                {
                    return;
                }

                _useAdvancedSetting = value;
                initializeUIData();
                NotifyPropertyChanged("UseAdvancedSetting");
            }
        }

        /// <summary>
        /// 試薬トレイ位置の画面表示値を取得・設定します。
        /// </summary>
        public string ReagentTrayText
        {
            get { return _reagentTrayText; }
            set
            {
                if (_reagentTrayText == value)
                {
                    return;
                }

                _reagentTrayText = value;

                // Validation runs first so that _reagentTray holds the new tray when it parses and
                // fits; for an invalid entry the vial range below still comes from the last valid
                // tray.
                ValidateReagentTray();
                OnSetReagentTrayText();
            }
        }

        /// <summary>
        /// 試薬トレイ位置の画面表示値が設定された場合の処理
        /// </summary>
        private void OnSetReagentTrayText()
        {
            // The vial maximum depends on the rack holding the tray, so the vial text is checked
            // again; e.g. vial 40, valid for a rack reporting 48 vials, fails after a change to a
            // tray whose rack reports 20.
            updateReagentVialDesc(_reagentTray.Value);
            ValidateReagentVial();
        }

        private void updateReagentVialDesc(int trayNumber)
        {
            // Without rack settings, or when no rack lists the tray, the vial maximum keeps its
            // previous value.
            if (_rackSettingsList == null || _rackSettingsList.Count < 1)
            {
                return;
            }

            // When several racks list the same tray, the first in list order decides; only Max
            // changes, never Min.
            IRackSettings currentRackSetting = _rackSettingsList.FirstOrDefault(i => i.GetPossibleTrayNumber().Contains(trayNumber));
            if (currentRackSetting == null)
            {
                return;
            }

            _reagentVialDesc.Max = currentRackSetting.GetMaxVialNumber();
        }

        /// <summary>
        /// 試薬トレイ位置の画面表示値の妥当性を確認します。
        /// 入力値が不正の場合は対象項目にエラーを設定し
        /// 入力値が正の場合は対象項目のエラーをクリアします。
        /// </summary>
        /// <returns>入力楲が正の場合はtrue</returns>
        private bool ValidateReagentTray()
        {
            int? convertedValue;
            // The key matches the property name, so the error shows on the bound field; the parsed
            // value is stored only on success, and the notification below is raised either way so
            // the view refreshes its error display.
            bool result = ValidateIntData("ReagentTrayText", _reagentTrayText, _reagentTrayDesc, out convertedValue);
            if (result == true)
            {
                _reagentTray = convertedValue;
            }

            NotifyPropertyChanged("ReagentTrayText");
            return result;
        }

        /// <summary>
        /// 試薬容器位置の画面表示値を取得・設定します。
        /// </summary>
        public string ReagentVialText
        {
            get { return _reagentVialText; }
            set
            {
                if (_reagentVialText == value)
                {
                    return;
                }

                _reagentVialText = value;
                // Unlike the tray, no other field depends on the vial, so only this field is
                // validated.
                ValidateReagentVial();
            }
        }

        /// <summary>
        /// 試薬容器位置の画面表示値の妥当性を確認します。
        /// 入力値が不正の場合は対象項目にエラーを設定し
        /// 入力値が正の場合は対象項目のエラーをクリアします。
        /// </summary>
        /// <returns>入力楲が正の場合はtrue</returns>
        private bool ValidateReagentVial()
        {
            int? convertedValue;
            bool result = ValidateIntData("ReagentVialText", _reagentVialText, _reagentVialDesc, out convertedValue);
            if (result == true)
            {
                _reagentVial = convertedValue;
            }

            NotifyPropertyChanged("ReagentVialText");
            return result;
        }

        /// <summary>
        /// 試薬吸引量の画面表示値を取得・設定します。
        /// サンプル注入量を使用している場合は固定の文字「試料溶液と同じ」を設定します。
        /// </summary>
        public string ReagentVolumeText
        {
            get { return _reagentVolumeText; }
            set
            {
                if (_reagentVolumeText == value)
                {
                    return;
                }

                // The field itself is the out argument: it is first copied onto itself, then on
                // success replaced by the rounded text, e.g. "12.34" becomes "12"; on failure the
                // typed text stays for correction.
                _reagentVolumeText = value;
                ValidateReagentVolume(out _reagentVolumeText);
                // The total is recomputed even after a failed entry, using the last valid reagent
                // volume.
                OnSetReagentVolume();
            }
        }

        /// <summary>
        /// 試薬吸引量が設定された場合の処理
        /// </summary>
        private void OnSetReagentVolume()
        {
            updateTotalVolume();
        }

        /// <summary>
        /// サンプル吸引量を使用しているか否かを取得・設定します。
        /// </summary>
        /// <remarks>
        /// サンプル吸引量を使用する場合は、画面情報の試薬吸引量の値は使用しますが、
        /// データ出力時は特殊な値を用いるためです。
        /// </remarks>
        public bool UseSourceVolume
        {
            get { return _useSourceVolume; }
            set
            {
                if (_useSourceVolume == value)
                {
                    return;
                }

                _useSourceVolume = value;
                // Turning the flag on replaces the reagent volume text with the fixed text;
                // turning it off leaves the text as it is, and _reagentVolume is kept either way.
                if (_useSourceVolume)
                {
                    _reagentVolumeText = Resources.CoInjection_UseSampleVolume;
                    NotifyPropertyChanged("ReagentVolumeText");
                }
            }
        }

        /// <summary>
        /// 試薬吸引量の画面表示値の妥当性を確認します。
        /// 入力値が不正の場合は対象項目にエラーを設定し
        /// 入力値が正の場合は対象項目のエラーをクリアします。
        /// </summary>
        /// <returns>入力楲が正の場合はtrue。
        /// また、正の場合は、各桁数に応じて丸めた値をneagentVolumeTextに設定します。</returns>
        internal bool ValidateReagentVolume(out string reagentVolumeText)
        {
            // The out value starts as the current text, so the fixed-text case and failures hand
            // back exactly what was entered.
            reagentVolumeText = _reagentVolumeText;
            // 任意入力値にサンプル吸引量と同じ文字がある場合は入字値OKとして返却
            if (_reagentVolumeText == Resources.CoInjection_UseSampleVolume)
            {
                // The flag is set through the field, not the property, so the text replacement in
                // the UseSourceVolume setter does not run.
                _useSourceVolume = true;
                ClearError("ReagentVolumeText");
                NotifyPropertyChanged("ReagentVolumeText");
                return true;
            }

            // Any other text means a numeric volume, so the sample-volume flag is cleared even
            // when parsing then fails.
            _useSourceVolume = false;

            double? convertedValue;
            bool result = ValidateDoubleData("ReagentVolumeText", _reagentVolumeText, _reagentVolumeDesc, out convertedValue, true);
            if (result == true)
            {
                // Display text and stored value follow the same rule, one decimal below 10 and a
                // whole number from 10 up; e.g. 3.46 shows "3.5" and 25.6 shows "26".
                reagentVolumeText = getReagentVolumeFormattedString(convertedValue.Value);

                double mathValue = convertedValue.Value;
                if (mathValue < 10)
                {
                    CalvetixNumericEditor.MathRound(ref mathValue, 1);
                }
                else
                {
                    CalvetixNumericEditor.MathRound(ref mathValue, 0);
                }
                _reagentVolume = mathValue;
            }

            NotifyPropertyChanged("ReagentVolumeText");
            return result;
        }

        /// <summary>
        /// CO注入のタイミングを取得・設定します。
        /// </summary>
        public CoInjectionTiming CoInjectionTiming
        {
            get { return _coInjectionTiming; }
            set
            {
                if (_coInjectionTiming == value)
                {
                    return;
                }

                _coInjectionTiming = value;
                // The timing affects the total because BeforeAfterSample doubles the reagent
                // volume in simple mode.
                OnSetCoInjectionTiming();

                NotifyPropertyChanged("CoInjectionTiming");
            }
        }

        /// <summary>
        /// CO注入のタイミングが設定された場合の処理
        /// </summary>
        private void OnSetCoInjectionTiming()
        {
            updateTotalVolume();
        }

        /// <summary>
        /// 混合回数の画面表示値を取得・設定します。
        /// </summary>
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
                // The count matters to the total because the mixing volume is added only while the
                // count is above zero; the total is recomputed even when the entry is invalid.
                OnSetMixingCount();
            }
        }

        /// <summary>
        /// 混合回数が設定された場合の処理
        /// </summary>
        private void OnSetMixingCount()
        {
            updateTotalVolume();
        }


        /// <summary>
        /// 混合回数の画面表示値の妥当性を確認します。
        /// 入力値が不正の場合は対象項目にエラーを設定し
        /// 入力値が正の場合は対象項目のエラーをクリアします。
        /// </summary>
        /// <returns>入力楲が正の場合はtrue</returns>
        private bool ValidateMixingCount()
        {
            int? convertedValue;
            bool result = ValidateIntData("MixingCountText", _mixingCountText, _mixingCountDesc, out convertedValue);
            if (result == true)
            {
                _mixingCount = convertedValue;
            }

            NotifyPropertyChanged("MixingCountText");
            return result;
        }

        /// <summary>
        /// 混合量の画面表示値を取得・設定します。
        /// </summary>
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
                // Unlike the other numeric fields, the total is recomputed only after a valid
                // mixing volume.
                if (ValidateMixingVolume() == true)
                {
                    OnSetMixingVolume();
                }
            }
        }

        /// <summary>
        /// 混合量が設定された場合の処理
        /// </summary>
        private void OnSetMixingVolume()
        {
            updateTotalVolume();
        }

        /// <summary>
        /// 混合量表示のマスク値を取得・設定します。
        /// 混合量の画面表示値を変更した際に、NotifyPropertyChangedによってビューの表示値が設定されます。
        /// </summary>
        public int MixingVolumeMaskDecimalPoint
        {
            get { return _mixingVolumeMaskDecimalPoint; }
            set
            {
                if (_mixingVolumeMaskDecimalPoint == value)
                {
                    return;
                }
                _mixingVolumeMaskDecimalPoint = value;
                NotifyPropertyChanged("MixingVolumeMaskDecimalPoint");
            }
        }

        /// <summary>
        /// 混合量の画面表示値の妥当性を確認します。
        /// 入力値が不正の場合は対象項目にエラーを設定し
        /// 入力値が正の場合は対象項目のエラーをクリアします。
        /// </summary>
        /// <returns>入力楲が正の場合はtrue</returns>
        private bool ValidateMixingVolume()
        {
            double? convertedValue;
            bool result = ValidateDoubleData("MixingVolumeText", _mixingVolumeText, _mixingVolumeDesc, out convertedValue, true);
            if (result == true)
            {
                double mathValue = convertedValue.Value;
                if (mathValue < 10)
                {
                    // The mask is switched before the text is rewritten, and the text is formatted
                    // from the unrounded value: 9.96 gives mask 1 and "10.0", while 10.4 gives
                    // mask 0 and "10".
                    MixingVolumeMaskDecimalPoint = 1;
                    CalvetixNumericEditor.MathRound(ref mathValue, 1);
                    _mixingVolumeText = string.Format("{0:f1}", convertedValue);
                }
                else
                {
                    MixingVolumeMaskDecimalPoint = 0;
                    CalvetixNumericEditor.MathRound(ref mathValue, 0);
                    _mixingVolumeText = string.Format("{0:f0}", convertedValue);
                }

                _mixingVolume = mathValue;
            }

            NotifyPropertyChanged("MixingVolumeText");
            return result;
        }

        /// <summary>
        /// 混合待機時間の画面表示値を取得・設定します。
        /// </summary>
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
                // The wait time does not enter the total, so no recomputation follows.
                ValidateMixingWaitTime();
            }
        }

        /// <summary>
        /// 混合待機時間の画面表示値の妥当性を確認します。
        /// 入力値が不正の場合は対象項目にエラーを設定し
        /// 入力値が正の場合は対象項目のエラーをクリアします。
        /// </summary>
        /// <returns>入力楲が正の場合はtrue</returns>
        private bool ValidateMixingWaitTime()
        {
            double? convertedValue;
            bool result = ValidateDoubleData("MixingWaitTimeText", _mixingWaitTimeText, _mixingWaitTimeDesc, out convertedValue, true);
            if (result == true)
            {
                _mixingWaitTime = convertedValue;
            }

            NotifyPropertyChanged("MixingWaitTimeText");
            return result;
        }

        /// <summary>
        /// エアギャップ量の画面表示値を取得・設定します。
        /// </summary>
        public string AirgapVolumeText
        {
            get { return _airgapVolumeText; }
            set
            {
                if (_airgapVolumeText == value)
                {
                    return;
                }

                _airgapVolumeText = value;
                // On success the text is reformatted with the description's decimal places; the
                // total is updated on both outcomes from the last valid air gap, and the single
                // notification below covers both.
                if (ValidateAirgapVolume() == true)
                {
                    _airgapVolumeText = GetDoubleFormat(_airgapVolume, _airgapVolumeDesc.DecimalPoint);
                }

                OnSetAirGapVolume();
                NotifyPropertyChanged("AirgapVolumeText");
            }
        }

        /// <summary>
        /// エアギャップ量が設定された場合の処理
        /// </summary>
        private void OnSetAirGapVolume()
        {
            updateTotalVolume();
        }

        /// <summary>
        /// エアギャップ量の画面表示値の妥当性を確認します。
        /// 入力値が不正の場合は対象項目にエラーを設定し
        /// 入力値が正の場合は対象項目のエラーをクリアします。
        /// </summary>
        /// <returns>入力楲が正の場合はtrue</returns>
        private bool ValidateAirgapVolume()
        {
            double? convertedValue;
            // Unlike the other validators this one raises no notification; its setter does that.
            bool result = ValidateDoubleData("AirgapVolumeText", _airgapVolumeText, _airgapVolumeDesc, out convertedValue, true);
            if (result == true)
            {
                _airgapVolume = convertedValue;
            }

            return result;
        }

        /// <summary>
        /// コメントの画面表示値を取得・設定します。
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set
            {
                if (_comment == value)
                {
                    return;
                }
                _comment = value;
                validateComment();
                NotifyPropertyChanged("Comment");
            }
        }

        /// <summary>
        /// コメントの画面表示値の妥当性を確認します。
        /// コメントは200文字以内を保つようにしています。
        /// </summary>
        /// <returns>入力楲が正の場合はtrue</returns>
        private bool validateComment()
        {
            // The limit is 200 characters. A null comment from stored data passes.
            if (_comment != null && _comment.Length > 200)
            {
                // The over-long text stays in _comment; nothing is truncated, the error only
                // blocks Validate.
                SetError("Comment", string.Format(Resources.ErrorMessage_InvalidStringLength, "200"));
                return false;
            }

            ClearError("Comment");
            return true;
        }

        /// <summary>
        /// インジェクションボリュームの表示値を取得・設定します。
        /// </summary>
        public string MaxInjectionVolume
        {
            get { return _maxInjectionVolume; }
            set
            {
                // Display-only text; SetInjectionSettings normally writes the field and notifies
                // on its own.
                if (_maxInjectionVolume == value)
                {
                    return;
                }

                _maxInjectionVolume = value;
                NotifyPropertyChanged("MaxInjectionVolume");
            }
        }

        /// <summary>
        /// ReadOnlyを取得・設定します。
        /// </summary>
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
                NotifyPropertyChanged("ReadOnly");
            }
        }

        /// <summary>
        /// 吸引順序表示用のDataTableを取得・設定します。
        /// </summary>
        public AspirationVialSettingsTable AspirationVialSettingsTable
        {
            get { return _aspirationVialSettingsTable; }
            set
            {
                // A replacement table is validated at once, but Set attaches the column-change
                // handlers only to the table present at that time, so cell edits in a table
                // assigned here trigger no per-cell validation.
                if (_aspirationVialSettingsTable == value)
                {
                    return;
                }
                _aspirationVialSettingsTable = value;
                ValidateAspirationSettingsTable();
                NotifyPropertyChanged("AspirationVialSettingsTable");
            }
        }

        /// <summary>
        /// トータル注入量以下画面表示値を取得・設定します。
        /// </summary>
        public string TotalVolumeText
        {
            get
            {
                return _totalVolumeText;
            }
            set
            {
                if (_totalVolumeText == value)
                {
                    return;
                }

                _totalVolumeText = value;
                double? convertedValue;
                // The result is not used; what matters is the error recorded under
                // "TotalVolumeText" when the total leaves the range set in OnSetInjectionSettings,
                // e.g. 21.0 against a maximum of 20.0.
                ValidateDoubleData("TotalVolumeText", _totalVolumeText, _maxInjectionVolumeDesc, out convertedValue, true);
                NotifyPropertyChanged("TotalVolumeText");
            }
        } 

        #endregion

        /// <summary>
        /// パラメータファイルの設定に提供するデータを生成
        /// </summary>
        public PretreatCoInjectionData Get()
        {
            // Mode is stored as 1 or 0; Set treats only 1 as advanced.
            _data.UseAdvancedSetting = (_useAdvancedSetting) ? 1 : 0;
            // Parsed values are written, not the screen text, so a field whose last entry failed
            // validation is stored with its last valid value.
            _data.ReagentTray = _reagentTray.Value;
            _data.ReagentVial = _reagentVial.Value;
            _data.ReagentVolume = _reagentVolume.Value;
            _data.UseSourceVolume = _useSourceVolume;
            _data.InjectionTiming = convertToData(_coInjectionTiming);
            _data.MixingCount = _mixingCount.Value;
            _data.MixingVolume = _mixingVolume.Value;
            _data.MixingWaitTime = _mixingWaitTime.Value;
            _data.AirGapVolume = _airgapVolume.Value;
            _data.Comment = _comment;
            _data.VialSettings = GetDataFromDataTable();

            return _data;
        }

        /// <summary>
        /// Rows with an empty order are skipped, which drops the trailing blank row; numeric
        /// volumes are rewritten through GetInvariantDoubleFormat with one decimal below 10 and
        /// none from 10 up, e.g. "12.4" is written with no decimals.
        /// </summary>
        private string GetDataFromDataTable()
        {
            List<AspirationVialSettingsRowData> tempAspirationVialSettings = new List<AspirationVialSettingsRowData>();
            foreach (DataRow row in _aspirationVialSettingsTable.Rows)
            {
                // 順序が空白の行は出力時に無視する
                if (row[Resources.ColumnName_AspirationOrder].ToString() == "")
                {
                    continue;
                }
                // An empty cell and the fixed sample-volume text pass through unchanged, and so
                // does any text that does not parse as a number.
                string injectionVolume = row[Resources.ColumnName_AspirationVolume] == null ? "" : row[Resources.ColumnName_AspirationVolume].ToString();
                if (!(string.IsNullOrEmpty(injectionVolume)) && injectionVolume != Resources.CoInjection_UseSampleVolume)
                {
                    double tempVol = 0.0;
                    if (double.TryParse(row[Resources.ColumnName_AspirationVolume].ToString(), out tempVol) == true)
                    {
                        injectionVolume = (tempVol < 10.0) ? GetInvariantDoubleFormat(tempVol, 1) : GetInvariantDoubleFormat(tempVol, 0);
                    }
                }
                AspirationVialSettingsRowData temp = new AspirationVialSettingsRowData()
                {
                    Index = row[Resources.ColumnName_AspirationOrder].ToString(),
                    TrayNumber = row[Resources.ColumnName_AspirationTray].ToString(),
                    VialNumber = row[Resources.ColumnName_AspirationVial].ToString(),
                    InjectionVolume = injectionVolume
                };
                tempAspirationVialSettings.Add(temp);
            }

            // All rows become one VialSettings string, the same form setTableData parses back.
            AspirationVialSettingsConverter converter = new AspirationVialSettingsConverter();
            return converter.ConvertToString(tempAspirationVialSettings);
        }

        /// <summary>
        /// UIData値からパラメータファイルの設定に提供するデータ値を生成
        /// </summary>
        private int convertToData(CoInjectionTiming uiDataValue)
        {
            // Values outside the three timings fall back to 0, the code for BeforeSample.
            switch (uiDataValue)
            {
                case CoInjectionTiming.BeforeSample:
                    return 0;
                case CoInjectionTiming.AfterSample:
                    return 1;
                case CoInjectionTiming.BeforeAfterSample:
                    return 2;
            }

            return 0;
        }

        /// <summary>
        /// 受け取ったデータをUIData値に変換し表示用データを更新
        /// </summary>
        public void Set(PretreatCoInjectionData data)
        {
            // Fields are assigned directly and skip their setters; only UseSourceVolume goes
            // through its property so that a true flag puts the fixed text in the reagent volume
            // field.
            ClearError(null);
            _data = data;

            // The mode is set through the field, so initializeUIData does not run and the loaded
            // values are not reset to their initial values.
            _useAdvancedSetting = (_data.UseAdvancedSetting == 1) ? true : false;
            _reagentTray = data.ReagentTray;
            _reagentVial = data.ReagentVial;
            _reagentVolume = data.ReagentVolume;
            UseSourceVolume = data.UseSourceVolume;
            _coInjectionTiming = convertToUIData(data.InjectionTiming);
            _mixingCount = data.MixingCount;
            _mixingVolume = data.MixingVolume;
            _mixingWaitTime = data.MixingWaitTime;
            _airgapVolume = data.AirGapVolume;
            _comment = data.Comment;
            // The handlers are detached while rows and text are loaded so setTableData's row
            // additions trigger no per-cell validation or total update; everything is validated
            // once afterwards.
            _aspirationVialSettingsTable.ColumnChanging -= _aspirationVialSettingsTable_ColumnChanging;
            _aspirationVialSettingsTable.ColumnChanged -= _aspirationVialSettingsTable_ColumnChanged;

            setTableData(data.VialSettings);

            updateTextData();
            NotifyPropertyChanged(null);
            // Removing the handlers before adding them keeps repeated calls to Set from attaching
            // them twice.
            _aspirationVialSettingsTable.ColumnChanging += _aspirationVialSettingsTable_ColumnChanging;
            _aspirationVialSettingsTable.ColumnChanged += _aspirationVialSettingsTable_ColumnChanged;
            updateTotalVolume();

            // Full validation runs after the bindings refresh so that any loaded value outside the
            // current ranges is flagged.
            ValidateCoinjectionUIData();

            // The dirty state is cleared last, after the total update and the validators have
            // raised their notifications.
            ClearDirty();
        }

        /// <summary>
        /// 各Elementの入力範囲を定義したUIKeyDescriptionを用いて、
        /// 画面表示値、DataTableの値の正当性を確認する
        /// </summary>
        private void ValidateCoinjectionUIData()
        {
            // The rounded text from the reagent volume check is discarded, only its error state
            // and parsed value matter; the aspiration table is checked in both modes.
            string reagentValumeText;
            ValidateReagentVolume(out reagentValumeText);
            ValidateReagentTray();
            ValidateReagentVial();
            ValidateAspirationSettingsTable();
            ValidateMixingCount();
            ValidateMixingVolume();
            ValidateMixingWaitTime();
            ValidateAirgapVolume();
            validateComment();
        }


        /// <summary>
        /// DataTableのColumn値が変更した時（ＯＫボタン等で確定された時）の、入力値が正当性の判定を行います。
        /// </summary>
        void _aspirationVialSettingsTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Runs after a cell value is committed: the total is recomputed for every column, and
            // a tray change checks again that some row is the analytical sample. Caption matches
            // ColumnName because no caption is set when the columns are added.
            updateTotalVolume();

            if (e.Column.Caption == Resources.ColumnName_AspirationTray)
            {
                CheckTableRows();
            }
        }

        private void updateTotalVolume()
        {
            // Totals always show one decimal, e.g. 21 shows "21.0"; assigning through the property
            // runs the range check against the maximum injection volume.
            TotalVolumeText = string.Format("{0:f1}", getTotalVolume());
        }

        /// <summary>
        /// DataTableのColumn値を変更する時（ＯＫボタン等で確定する前）の、入力値が正当性の判定を行います。
        /// </summary>
        void _aspirationVialSettingsTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Runs before a cell value is committed; a valid value is reformatted in place, while
            // an invalid one is still committed with its cell error set.
            if (validateAspirationSettings(e.Row, e.Column, e.ProposedValue.ToString()) == true)
            {
                FormatValue(e);
            }
        }


        private void FormatValue(DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == Resources.ColumnName_AspirationVolume)
            {
                // The fixed sample-volume text and empty cells stay as entered; numbers get the
                // reagent volume rounding, e.g. "7.26" becomes "7.3" and "15.2" becomes "15". In
                // an analytical-sample row any volume passes validation, so non-numeric text
                // parses as 0 and becomes "0.0".
                if (e.ProposedValue.ToString() != Resources.CoInjection_UseSampleVolume && !string.IsNullOrEmpty(e.ProposedValue.ToString()))
                {
                    double tempVal = 0.0;
                    double.TryParse(e.ProposedValue.ToString(), out tempVal);
                    e.ProposedValue = getReagentVolumeFormattedString(tempVal);
                }
            }
        }

        private bool validateAspirationSettings(DataRow row, DataColumn column, string value)
        {
            // While the table reports an action in progress, every value is accepted and no cell
            // error is touched.
            if (_aspirationVialSettingsTable.IsPerformingAction == true)
            {
                return true;
            }

            // The edited cell's error is cleared first so each check starts clean; the branches
            // below set it again when needed.
            setErrorProviderInGrid(row, column, string.Empty);

            var isValid = true;
            if (column.ColumnName == Resources.ColumnName_AspirationTray)
            {
                // 「分析サンプル」の場合のみ、チェックしない
                if (value == Resources.Tray_AnalyticalSample)
                {
                    // An analytical-sample row needs no vial or volume, so all three cells and
                    // their error keys are cleared and the row is accepted.
                    setErrorProviderInGrid(row, _aspirationVialSettingsTable.Columns[Resources.ColumnName_AspirationVial], "");
                    setErrorProviderInGrid(row, _aspirationVialSettingsTable.Columns[Resources.ColumnName_AspirationVolume], "");
                    setErrorProviderInGrid(row, _aspirationVialSettingsTable.Columns[Resources.ColumnName_AspirationTray], "");
                    ClearError(string.Format(_gridErrorItemFormat, "AspirationTrayNumber", row[Resources.ColumnName_AspirationOrder]));
                    ClearError(string.Format(_gridErrorItemFormat, "AspirationVialNumber", row[Resources.ColumnName_AspirationOrder]));
                    ClearError(string.Format(_gridErrorItemFormat, "AspirationVolume", row[Resources.ColumnName_AspirationOrder]));
                    NotifyPropertyChanged("AspirationTrayNumber");
                    NotifyPropertyChanged("AspirationVialNumber");
                    NotifyPropertyChanged("AspirationVolume");
                    return true;
                }
                // A tray check also checks the row's vial again against the range of the rack for
                // the new tray.
                isValid = validateAspirationTrayNumber(row, column, value);
                NotifyPropertyChanged("AspirationTrayNumber");
            }

            if (column.ColumnName == Resources.ColumnName_AspirationVial)
            {
                isValid = validateAspirationVialNumber(row, column, value);
                NotifyPropertyChanged("AspirationVialNumber");
            }

            if (column.ColumnName == Resources.ColumnName_AspirationVolume)
            {
                // 「分析サンプル」の場合のみ、チェックしない
                isValid = validateAspirationVolume(row, column, value);
                NotifyPropertyChanged("AspirationVolume");
            }

            // Only one column is examined per call, so the result reflects that column alone.
            return isValid;
        }

        private double getTotalVolume()
        {
            // Advanced mode sums the table rows; simple mode uses the single reagent fields plus
            // the sample volume.
            if (_useAdvancedSetting == true)
            {
                return getTotalVolumeOnAdvanced();
            }

            return getTotalVolumeOnSimple();
        }

        /// <summary>
        /// Example: sample volume 5, reagent 2 with BeforeAfterSample, air gap 1, mixing count 3
        /// and mixing volume 10 give 4 + 2 + 10 + 5 = 21.
        /// </summary>
        private double getTotalVolumeOnSimple()
        {
            double airGap = 0.0;
            double mixingVolume = 0.0;
            double reagent = 0.0;
            int mixingCount = 0;

            if (_mixingCount.HasValue == true)
            {
                mixingCount = _mixingCount.Value;
            }
            if (_airgapVolume.HasValue == true)
            {
                airGap = _airgapVolume.Value;
            }
            // A mixing volume counts only when the count is positive, so a count of 0 removes it
            // from the total.
            if (_mixingVolume.HasValue == true && mixingCount > 0)
            {
                mixingVolume = _mixingVolume.Value;
            }
            if (_useSourceVolume == true)
            {
                // Taking the reagent from the sample volume counts that volume twice: once as
                // reagent and once as the sample term at the end.
                reagent = _injectionVolume;
            }
            else if (_reagentVolume.HasValue == true)
            {
                reagent = _reagentVolume.Value;
            }
            if (_coInjectionTiming == CoInjectionTiming.BeforeAfterSample)
            {
                reagent = reagent * 2;
            }
            // The air gap is added twice in both modes.
            return reagent + (airGap * 2) + mixingVolume + _injectionVolume;
        }

        /// <summary>
        /// No separate sample term is added here: the analytical-sample row, whose volume is the
        /// fixed sample-volume text, supplies it in the loop. Example: sample volume 5, rows for
        /// the analytical sample and "2.0", air gap 1 and no mixing give 5 + 2 + 2 = 9.
        /// </summary>
        private double getTotalVolumeOnAdvanced()
        {
            double reagent = 0.0;
            double airGap = 0.0;
            double mixingVolume = 0.0;
            int mixingCount = 0;

            if (_mixingCount.HasValue == true)
            {
                mixingCount = _mixingCount.Value;
            }
            if (_airgapVolume.HasValue == true)
            {
                airGap = _airgapVolume.Value;
            }
            if (_mixingVolume.HasValue == true && mixingCount > 0)
            {
                mixingVolume = _mixingVolume.Value;
            }

            for (int index = 0; index < _aspirationVialSettingsTable.Rows.Count; ++index)
            {
                var row = _aspirationVialSettingsTable.Rows[index];

                // A row whose volume cell carries an error is left out, so a rejected entry adds
                // nothing; GetColumnError returns an empty string when no error is set.
                if (row.GetColumnError(Resources.ColumnName_AspirationVolume) != "")
                {
                    continue;
                }

                var injectionVolume = row[Resources.ColumnName_AspirationVolume].ToString();
                if (injectionVolume == Resources.CoInjection_UseSampleVolume)
                {
                    reagent += _injectionVolume;
                }
                else if (injectionVolume == "")
                {
                    // An empty volume in a numbered row counts as the sample volume, while the
                    // trailing blank row, having no order, adds nothing.
                    if (row[Resources.ColumnName_AspirationOrder].ToString() != "")
                    {
                        reagent += _injectionVolume;
                    }
                }
                else
                {
                    double vol = 0.0;
                    // Text that does not parse adds 0.
                    double.TryParse(injectionVolume, out vol);
                    reagent += vol;
                }
            }

            return reagent + (airGap * 2) + mixingVolume;
        }

        /// <summary>
        /// An empty message clears the error shown on the cell.
        /// </summary>
        private void setErrorProviderInGrid(DataRow row, DataColumn column, string message)
        {
            row.SetColumnError(column, message);
        }

        private bool validateAspirationVolume(DataRow row, DataColumn column, string value)
        {
            // 「分析サンプル」の場合のみ、チェックしない
            if (row[Resources.ColumnName_AspirationTray].ToString() == Resources.Tray_AnalyticalSample)
            {
                setErrorProviderInGrid(row, _aspirationVialSettingsTable.Columns[Resources.ColumnName_AspirationVolume], "");
                ClearError(string.Format(_gridErrorItemFormat, "AspirationVolume", row[Resources.ColumnName_AspirationOrder].ToString()));
                return true;
            }

            // The fixed text is accepted without a range check; besides its error key, the vial
            // cell's error is cleared here, while the volume cell was already cleared by
            // validateAspirationSettings.
            if (value == Resources.CoInjection_UseSampleVolume)
            {
                setErrorProviderInGrid(row, _aspirationVialSettingsTable.Columns[Resources.ColumnName_AspirationVial], "");
                ClearError(string.Format(_gridErrorItemFormat, "AspirationVolume", row[Resources.ColumnName_AspirationOrder].ToString()));
                return true;
            }

            double? tempValue;
            string tempMessage = "";
            string errorKey = string.Format(_gridErrorItemFormat, "AspirationVolume", row[Resources.ColumnName_AspirationOrder].ToString());
            // Table volumes share the single reagent volume's range; on failure the cell message
            // states that range's min and max.
            bool result = ValidateDoubleData(errorKey, value, _reagentVolumeDesc, out tempValue, true);

            if (result == false)
            {
                tempMessage = string.Format(Resources.ErrorMessage_InvalidRange, _reagentVolumeDesc.Min, _reagentVolumeDesc.Max, 1);
            }

            if (result == true)
            {
                // The formatted text goes only to the local parameter; the committed cell is
                // reformatted by FormatValue.
                value = getReagentVolumeFormattedString(tempValue.Value);
            }

            setErrorProviderInGrid(row, column, tempMessage);

            return result;
        }

        private bool validateAspirationVialNumber(DataRow row, DataColumn column, string value)
        {
            // 「分析サンプル」の場合のみ、チェックしない
            if (row[Resources.ColumnName_AspirationTray].ToString() == Resources.Tray_AnalyticalSample)
            {
                setErrorProviderInGrid(row, _aspirationVialSettingsTable.Columns[Resources.ColumnName_AspirationVial], "");
                ClearError(string.Format(_gridErrorItemFormat, "AspirationVialNumber", row[Resources.ColumnName_AspirationOrder].ToString()));
                return true;
            }

            int? tempValue;
            string tempMessage = "";
            string errorKey = string.Format(_gridErrorItemFormat, "AspirationVialNumber", row[Resources.ColumnName_AspirationOrder].ToString());
            // Vials share _reagentVialDesc with the simple-mode vial field, so its maximum is
            // whatever updateReagentVialDesc set for the tray it saw most recently.
            bool result = ValidateIntData(errorKey, value, _reagentVialDesc, out tempValue);

            if (result == false)
            {
                tempMessage = string.Format(Resources.ErrorMessage_InvalidRange, _reagentVialDesc.Min, _reagentVialDesc.Max, 1);
            }

            setErrorProviderInGrid(row, column, tempMessage);

            return result;
        }

        private bool validateAspirationTrayNumber(DataRow row, DataColumn column, string value)
        {
            int? tempValue;
            string tempMessage = "";
            string errorKey = string.Format(_gridErrorItemFormat, "AspirationTrayNumber", row[Resources.ColumnName_AspirationOrder].ToString());
            bool result = ValidateIntData(errorKey, value, _reagentTrayDesc, out tempValue);

            if (result == false)
            {
                tempMessage = string.Format(Resources.ErrorMessage_InvalidRange, _reagentTrayDesc.Min, _reagentTrayDesc.Max, 1);
            }

            if (result == true)
            {
                // A valid tray updates the vial maximum for its rack and checks this row's vial
                // again, so a vial that no longer fits is flagged at once.
                updateReagentVialDesc(tempValue.Value);
                validateAspirationVialNumber(row, _aspirationVialSettingsTable.Columns[Resources.ColumnName_AspirationVial], row[Resources.ColumnName_AspirationVial].ToString());
            }

            setErrorProviderInGrid(row, column, tempMessage);

            return result;
        }

        /// <summary>
        /// Rebuilds the table from a stored vial-settings string. A null or empty string, or a
        /// volume that does not parse, ends in the catch branch, which leaves one analytical-sample
        /// row using the sample volume plus a blank row; exceptions of other types propagate.
        /// </summary>
        private void setTableData(string vialSettings)
        {
            try
            {
                if (string.IsNullOrEmpty(vialSettings))
                {
                    throw new InvalidCastException();
                }

                AspirationVialSettingsConverter converter = new AspirationVialSettingsConverter();
                List<AspirationVialSettingsRowData> AspirationVialSettingsList = converter.ConvertToUIData(vialSettings);
                _aspirationVialSettingsTable.Clear();
                foreach (var item in AspirationVialSettingsList)
                {
                    // Items beyond the tenth are dropped; e.g. twelve stored entries yield ten
                    // rows and no blank row.
                    if (_aspirationVialSettingsTable.Rows.Count < _maxRowCount)
                    {
                        DataRow row = _aspirationVialSettingsTable.NewRow();
                        row[Resources.ColumnName_AspirationOrder] = item.Index;
                        row[Resources.ColumnName_AspirationTray] = item.TrayNumber;
                        row[Resources.ColumnName_AspirationVial] = item.VialNumber;
                        string injectionVolume = "";
                        // The fixed sample-volume text and empty volumes are kept; numbers are
                        // reformatted, e.g. "3.456" becomes "3.5" and "12.0" becomes "12".
                        if (item.InjectionVolume == Resources.CoInjection_UseSampleVolume)
                        {
                            injectionVolume = Resources.CoInjection_UseSampleVolume;
                        }
                        else if (item.InjectionVolume != "")
                        {
                            double tempVol = 0.0;
                            if (double.TryParse(item.InjectionVolume, out tempVol) == false)
                            {
                                throw new InvalidCastException();
                            }
                            injectionVolume = getReagentVolumeFormattedString(tempVol);
                        }
                        row[Resources.ColumnName_AspirationVolume] = injectionVolume;
                        _aspirationVialSettingsTable.Rows.Add(row);
                    }
                }
                // A blank row is appended for new entries only while there is room; having no
                // order, it is skipped by validation, totals and Get.
                if (_aspirationVialSettingsTable.Rows.Count < _maxRowCount)
                {
                    _aspirationVialSettingsTable.Rows.Add();
                }

                // The rows are validated here as a whole because Set detaches the column-change
                // handlers while it loads.
                ValidateAspirationSettingsTable();
                NotifyPropertyChanged("AspirationVialSettingsTable");
            }
            catch (InvalidCastException)
            {
                _aspirationVialSettingsTable.Clear();
                DataRow newRow = _aspirationVialSettingsTable.NewRow();
                newRow[Resources.ColumnName_AspirationOrder] = "1";
                newRow[Resources.ColumnName_AspirationTray] = Resources.Tray_AnalyticalSample;
                newRow[Resources.ColumnName_AspirationVial] = "";
                newRow[Resources.ColumnName_AspirationVolume] = Resources.CoInjection_UseSampleVolume;
                _aspirationVialSettingsTable.Rows.Add(newRow);
                DataRow endRow = _aspirationVialSettingsTable.NewRow();
                _aspirationVialSettingsTable.Rows.Add(endRow);
                NotifyPropertyChanged("AspirationVialSettingsTable");
            }
        }

        /// <summary>
        /// Rounding rule shared by the reagent volume field and the table volumes: one decimal
        /// below 10, none from 10 up; negative values fall in the first branch.
        /// </summary>
        private string getReagentVolumeFormattedString(double value)
        {
            if (value < 10)
            {
                return string.Format("{0:f1}", value);
            }
            return string.Format("{0:f0}", value);
        }

        /// <summary>
        /// 計算用Element値から画面表示Text値を設定
        /// （画面表示値の妥当性確認を伴わないデータクラスへの直接設定を想定し、
        /// データ値の変更の作用はするが妥当性確認は作用しない様にした）
        /// </summary>
        private void updateTextData()
        {
            // Only non-null values are written; a null leaves the earlier text in place.
            if (_reagentTray.HasValue == true)
            {
                _reagentTrayText = _reagentTray.Value.ToString();
            }

            if (_reagentVial.HasValue == true)
            {
                _reagentVialText = _reagentVial.Value.ToString();
            }

            // With the sample-volume flag on, the fixed text set by UseSourceVolume is kept.
            if (_reagentVolume.HasValue == true && _useSourceVolume == false)
            {
                double mathValue = _reagentVolume.Value;
                _reagentVolumeText = getReagentVolumeFormattedString(mathValue);
            }

            if (_mixingCount.HasValue == true)
            {
                _mixingCountText = _mixingCount.Value.ToString();
            }

            if (_mixingVolume.HasValue == true)
            {
                // Mixing volume, wait time and air gap are always written with one decimal here,
                // e.g. 12 shows "12.0"; when Set later runs ValidateMixingVolume, that field is
                // rewritten as "12".
                _mixingVolumeText = string.Format("{0:f1}", _mixingVolume);
            }

            if (_mixingWaitTime.HasValue == true)
            {
                _mixingWaitTimeText = string.Format("{0:f1}", _mixingWaitTime);
            }

            if (_airgapVolume.HasValue == true)
            {
                _airgapVolumeText = string.Format("{0:f1}", _airgapVolume);
            }
        }

        /// <summary>
        /// データ値からUIData値に変換
        /// </summary>
        private CoInjectionTiming convertToUIData(int injectionTiming)
        {
            // Maps through the enum's own numeric values; any other stored number falls back to
            // BeforeSample, as convertToData falls back to 0.
            switch (injectionTiming)
            {
                case (int)CoInjectionTiming.BeforeSample:
                    return CoInjectionTiming.BeforeSample;
                case (int)CoInjectionTiming.AfterSample:
                    return CoInjectionTiming.AfterSample;
                case (int)CoInjectionTiming.BeforeAfterSample:
                    return CoInjectionTiming.BeforeAfterSample;
            }

            return CoInjectionTiming.BeforeSample;
        }

        public void SetInjectionSettings(InjectionSettings injectionSettings)
        {
            _injectionSettings = injectionSettings;
            // The field is written and notified directly, then the total's range is updated.
            _maxInjectionVolume = string.Format("{0:f1}", injectionSettings.MaxInjectionVolume);
            NotifyPropertyChanged("MaxInjectionVolume");
            OnSetInjectionSettings();
        }

        /// <summary>
        /// インジェクションセッティングが設定された場合の処理
        /// </summary>
        private void OnSetInjectionSettings()
        {
            // Only the range changes; the current total is checked against it the next time its
            // text changes.
            _maxInjectionVolumeDesc.Max = _injectionSettings.MaxInjectionVolume;
            _maxInjectionVolumeDesc.Min = 0;
            _maxInjectionVolumeDesc.DecimalPoint = 1;
        }
        /// <summary>
        /// 入力値の妥当性がOKであるかどうか確認します。
        /// </summary>
        /// <returns>入力値の妥当性がOKならばtrue</returns>
        public bool Validate()
        {
            // Covers both field keys and grid keys such as "AspirationVolume_2", so an invalid
            // table cell also fails here.
            if (HasError() == true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ReadOnlyプロパティに指定した値を設定する。
        /// </summary>
        public void SetReadOnly(bool readOnly)
        {
            ReadOnly = readOnly;
        }

        /// <summary>
        /// 現在のエラー状態を表す文字列を返す。
        /// </summary>
        protected override string OnGetErrorText()
        {
            return GetFirstError().Value;
        }

        public void UpdateRackSettings(List<IRackSettings> rackSettingsList, bool rackSpecified)
        {
            // The list is kept so later tray edits can look up their rack's vial count.
            _rackSettingsList = rackSettingsList;
            OnSetRackSettingsList();
        }

        private void OnSetRackSettingsList()
        {
            updateKeyDescription();

            // Only the active mode's vial entries are checked again against the new ranges.
            if (_useAdvancedSetting == true)
            {
                ValidateAspirationSettingsTable();
            }
            else
            {
                ValidateReagentVial();
            }
        }

        /// <summary>
        /// 吸引順序設定DataTableのRow数とトレイ種別の妥当性を確認します。
        /// </summary>
        /// <returns>行数条件が正の場合はtrue</returns>
        public bool CheckTableRows()
        {
            // An empty table passes; otherwise at least one row must be the analytical sample, so
            // two reagent rows plus the blank row fail. The error is cleared first so it stays
            // only while the condition fails.
            var analyticalRowCount = 0;
            if (_aspirationVialSettingsTable.Rows.Count < 1)
            {
                return true;
            }
            foreach (DataRow row in _aspirationVialSettingsTable.Rows)
            {
                if (row[Resources.ColumnName_AspirationTray].ToString() == Resources.Tray_AnalyticalSample)
                {
                    analyticalRowCount++;
                }
            }
            ClearError(_errorKeyNoAnalyticalRow);
            if (analyticalRowCount < 1)
            {
                SetError(_errorKeyNoAnalyticalRow, Resources.ErrorMessage_SetAnalyticalSample);
                NotifyPropertyChanged(_errorKeyNoAnalyticalRow);
                return false;
            }

            NotifyPropertyChanged(_errorKeyNoAnalyticalRow);
            return true;
        }

        /// <summary>
        /// Single error key that CheckTableRows uses to set, clear and notify the
        /// missing-analytical-row error.
        /// </summary>
        private static readonly string _errorKeyNoAnalyticalRow = "NoAnalyticalRow";
        /// <summary>
        /// Validates the aspiration settings table.
        /// </summary>
        public bool ValidateAspirationSettingsTable()
        {
            // Checks each numbered row's tray, vial and volume and continues past failures so
            // every bad cell gets its error, then requires an analytical-sample row.
            bool result = true;

            //テーブルの条件チェック
            foreach (DataRow row in _aspirationVialSettingsTable.Rows)
            {
                if (row[Resources.ColumnName_AspirationOrder].ToString() == "")
                {
                    //空白の行はチェックしない
                    continue;
                }
                if (validateAspirationSettings(row, _aspirationVialSettingsTable.Columns[Resources.ColumnName_AspirationTray], row[Resources.ColumnName_AspirationTray].ToString()) == false)
                {
                    result = false;
                }
                if (validateAspirationSettings(row, _aspirationVialSettingsTable.Columns[Resources.ColumnName_AspirationVial], row[Resources.ColumnName_AspirationVial].ToString()) == false)
                {
                    result = false;
                }
                if (validateAspirationSettings(row, _aspirationVialSettingsTable.Columns[Resources.ColumnName_AspirationVolume], row[Resources.ColumnName_AspirationVolume].ToString()) == false)
                {
                    result = false;
                }
            }
            if (CheckTableRows() == false)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 予約された注入量を更新し、総注入量などを再計算する
        /// </summary>
        public void UpdateInjectionVolume(double injectionVolume)
        {
            // The total depends on the sample volume in both modes, so it is recomputed at once.
            _injectionVolume = injectionVolume;
            updateTotalVolume();
        }

        /// <summary>
        /// ステータス設定などの表下指定値を元に、トレイ番号や容器番号の最小値、最大値などの値を更新する
        /// </summary>
        private void updateKeyDescription()
        {
            if (_rackSettingsList == null || _rackSettingsList.Count < 1)
            {
                return;
            }

            // The tray range spans all racks, gaps included: racks with trays {1} and {5} give 1
            // to 5. A rack with an empty tray list makes Max or Min throw
            // InvalidOperationException.
            _reagentTrayDesc.Max = _rackSettingsList.Select(i => i.GetPossibleTrayNumber().Max()).Max();
            _reagentTrayDesc.Min = _rackSettingsList.Select(i => i.GetPossibleTrayNumber().Min()).Min();
            // The vial maximum is then refreshed for the current tray.
            updateReagentVialDesc(_reagentTray.Value);
        }
    }
}
