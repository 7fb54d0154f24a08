/*
 * Checks an autosampler's pretreatment settings before they are accepted. The selected mode
 * decides what is checked: dilution vials, up to three reagent vials, or co-injection vials and
 * volumes. The constructor builds the list of property IDs this validator asks for and reads the
 * rack order and maximum injection volume from the module configuration; later checks use both
 * values. ValidateValues reads the mode from the supplied property collection and hands off to one
 * mode-specific routine, which reads further values through the shared TryGetValue helper and
 * records every problem on one ValidateResult. Vial numbers are checked against the capacity of
 * the left or right rack plate, chosen from the tray number and rack order, and only when the
 * plate check property is on.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Collections.Generic;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources;


namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
    /// <summary>
    /// LCiS30のプレトリートのValidator
    /// </summary>
    public class SamplerPretreatValidator : IPropertyValidator
    {
        #region DataDictID

        /// <summary>
        /// プレトリートモードのID
        /// </summary>
        private static readonly string _ddkIDMode = "Pretreat_Mode";

        /// <summary>
        /// プレートチェック
        /// </summary>
        private static readonly string _ddkIDCheckRack = "CheckRackInAnalysis";

        /// <summary>
        /// SamplerRack_L
        /// </summary>
        private static readonly string _ddkIDSamplerRackL = "RackPlateL";

        /// <summary>
        /// SamplerRack_R
        /// </summary>
        private static readonly string _ddkIDSamplerRackR = "RackPlateR";

        /// <summary>
        /// バイアルモードフォーマット
        /// </summary>
        private static readonly string _modeNumberFormat = "{0}Vial";

        /// <summary>
        /// トレイ番号フォーマット
        /// </summary>
        private static readonly string _trayNumberFormat = "{0}VialTrayNumber";

        /// <summary>
        /// バイアル番号フォーマット
        /// </summary>
        private static readonly string _vialNumberFormat = "{0}VialNumber";

        /// <summary>
        /// 溶媒バイアルオフセットフォーマット
        /// </summary>
        private static readonly string _vialOffsetFormat = "{0}VialOffset";

        /// <summary>
        /// Dilution溶媒バイアルID
        /// </summary>
        private static readonly string _ddkIDDilutionSource = "Pretreat_Dilution.Source";

        /// <summary>
        /// Dilution希釈液バイアルID
        /// </summary>
        private static readonly string _ddkIDDilutionDiluent = "Pretreat_Dilution.Diluent";

        /// <summary>
        /// 試薬添加の溶媒バイア
        /// </summary>
        private static readonly string _ddkIDReagentSource = "Pretreat_Reagent.Source";

        /// <summary>
        /// 試薬添加の試薬使用のフォーマット
        /// </summary>
        private static readonly string _reagentUseFormat = "Pretreat_Reagent.Reagent{0}Use";

        /// <summary>
        /// 試薬添加の試薬バイアルトレイ番号のフォーマット
        /// </summary>
        private static readonly string _reagentTrayNumberFormat = "Pretreat_Reagent.Reagent{0}TrayNumber";

        /// <summary>
        /// 試薬添加の試薬バイアルバイアル番号のフォーマット
        /// </summary>
        private static readonly string _reagentVialNumberFormat = "Pretreat_Reagent.Reagent{0}VialNumber";

        /// <summary>
        /// 試薬添加の試薬バイアル量のフォーマット
        /// </summary>
        private static readonly string _reagentVolumeFormat = "Pretreat_Reagent.Reagent{0}Volume";

        /// <summary>
        /// 共注入エアギャップ量
        /// </summary>
        private static readonly string _coInjectAirGap = "Pretreat_CoInjection.AirGapVolume";

        /// <summary>
        /// 共注入の混合回数
        /// </summary>
        private static readonly string _coInjectMixingCount = "Pretreat_CoInjection.MixingCount";

        /// <summary>
        /// 共注入の混合量
        /// </summary>
        private static readonly string _coInjectMixingVolume = "Pretreat_CoInjection.MixingVolume";

        /// <summary>
        /// 共注入の共注入モード
        /// </summary>
        private static readonly string _coInjectUseAdvance = "Pretreat_CoInjection.Mode";

        /// <summary>
        /// 共注入の試薬バイアルトレイ番号
        /// </summary>
        private static readonly string _coInjectRegantTray = "Pretreat_CoInjection.ReagentTrayNumber";

        /// <summary>
        /// 共注入の試薬バイアル番号
        /// </summary>
        private static readonly string _coInjectRegantVial = "Pretreat_CoInjection.ReagentVialNumber";

        /// <summary>
        /// 共注入の試薬量
        /// </summary>
        private static readonly string _coInjectRegantVolume = "Pretreat_CoInjection.ReagentVolume";

        /// <summary>
        /// 共注入の試薬量のタイミング
        /// </summary>
        private static readonly string _coInjectRegantTiming = "Pretreat_CoInjection.ReagentTiming";

        /// <summary>
        /// 共注入の吸引設定
        /// </summary>
        private static readonly string _coInjectVialSettings = "Pretreat_CoInjection.Aspiration";

        #endregion

        #region enumulation

        /// <summary>
        /// ISeriesのログにある ラックオーダー
        /// </summary>
        private enum ISeriesRackOrder
        {
            /// <summary>
            /// MTP96
            /// </summary>
            MTP96 = 0,

            /// <summary>
            /// DWP96
            /// </summary>
            DWP96 = 1,

            /// <summary>
            /// Rack1.5ml
            /// </summary>
            Rack1p5ml = 2,

            /// <summary>
            /// MTP384
            /// </summary>
            MTP384 = 3,

            /// <summary>
            /// DWP384
            /// </summary>
            DWP384 = 4,

            /// <summary>
            /// Rack1ml
            /// </summary>
            Rack1ml = 5,

            /// <summary>
            /// Rack4ml
            /// </summary>
            Rack4ml = 6,
        }


        /// <summary>待機モード。</summary>
        private static readonly int StandardMode = 0;

        /// <summary>モードDilution。</summary>
        private static readonly int DilutionMode = 1;

        /// <summary>モードReagent。</summary>
        private static readonly int ReagentMode = 2;

        /// <summary>モードCoinject。</summary>
        private static readonly int CoinjectMode = 3;



        /// <summary>オフセットで使用するバイアル。</summary>
        private static readonly int _vial_AutoSetting = 0;

        /// <summary>オフセットで使用するバイアル最小値。</summary>
        private static readonly int _offsetMin = 1;

        /// <summary>バイアル最小値。</summary>
        private static readonly int MinVial = 1;

        #endregion

        /// <summary>垂直順の順序があるか。</summary>
        private bool _columnMajor = true;

        /// <summary>シリンジの最大注入量。</summary>
        private int _maxInjectionVolume;

        /// <summary>共注入前後にサンプル注入。</summary>
        private readonly int UseCoinjSimpleSettings;

        /// <summary>共注入タイミングBefore and After</summary>
        private readonly int InjectBeforeAndAfter = 2;

        /// <summary>バイアル最大数。</summary>
        private readonly int MaxCoInjectVials = 10;

        /// <summary>サンプルと同じ量。</summary>
        private readonly double SameAsSample = -0.1;

        /// <summary>装置に表示される最大注入量はオフセットを渡した値。</summary>
        private readonly double InjectionVolumeOffset = 5;

        /// <summary>行の区切り。</summary>
        private readonly char LineSeparator = ';';

        /// <summary>設定の区切り。</summary>
        private readonly char SettingsSeparator = ',';

        /// <summary>トレイ番号の区切り。</summary>
        private readonly char TrayNumberSeparator = ':';

        /// <summary>分析用サンプル表記。</summary>
        private readonly string AnalyticalSampleSymbol = "S";

        /// <summary>注入量になじかす表記。</summary>
        private readonly string SameAsInjectionVolumeSymbol = "V";

        /// <summary>IDCreator</summary>
        private readonly PropertyIDCreator _idCreator;

        /// <summary>デバイス情報</summary>
        private readonly IDeviceSettings _deviceSettings;

        /// <summary>Validateを行うID</summary>
        private List<string> _ddkIDs;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="packageKey">パッケージキー</param>
        /// <param name="deviceSettings">デバイス設定</param>
        public SamplerPretreatValidator(string packageKey, IDeviceSettings deviceSettings)
        {
            // The settings are stored first because InitializeRackTrayNumber, called at the end of
            // the constructor, reads the module ID and CBM configuration from them.
            this._deviceSettings = deviceSettings;
            // The creator is built from the unit ID and device order, so each short ID expands to
            // the full property ID of this device; TryGetValue expands with this same instance, so
            // the IDs requested here and the IDs searched for later match.
            this._idCreator = new PropertyIDCreator(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            // These are the properties this validator asks for, each expanded through the creator.
            // Source IDs are combined with the format strings, so the dilution source tray becomes
            // "Pretreat_Dilution.SourceVialTrayNumber" before expansion, and the three reagents
            // use the numbered formats with 1, 2 and 3.
            this._ddkIDs = new List<string>()
            {
                this._idCreator.CreateDDKID(_ddkIDMode, false),
                this._idCreator.CreateDDKID(_ddkIDCheckRack, false),
                this._idCreator.CreateDDKID(_ddkIDSamplerRackL, false),
                this._idCreator.CreateDDKID(_ddkIDSamplerRackR, false),

                this._idCreator.CreateDDKID(string.Format(_modeNumberFormat, _ddkIDDilutionSource), false),
                this._idCreator.CreateDDKID(string.Format(_trayNumberFormat, _ddkIDDilutionSource), false),
                this._idCreator.CreateDDKID(string.Format(_vialNumberFormat, _ddkIDDilutionSource), false),
                this._idCreator.CreateDDKID(string.Format(_vialOffsetFormat, _ddkIDDilutionSource), false),

                this._idCreator.CreateDDKID(string.Format(_trayNumberFormat, _ddkIDDilutionDiluent), false),
                this._idCreator.CreateDDKID(string.Format(_vialNumberFormat, _ddkIDDilutionDiluent), false),

                this._idCreator.CreateDDKID(string.Format(_modeNumberFormat, _ddkIDReagentSource), false),
                this._idCreator.CreateDDKID(string.Format(_trayNumberFormat, _ddkIDReagentSource), false),
                this._idCreator.CreateDDKID(string.Format(_vialNumberFormat, _ddkIDReagentSource), false),
                this._idCreator.CreateDDKID(string.Format(_vialOffsetFormat, _ddkIDReagentSource), false),

                this._idCreator.CreateDDKID(string.Format(_reagentUseFormat, 1), false),
                this._idCreator.CreateDDKID(string.Format(_reagentTrayNumberFormat, 1), false),
                this._idCreator.CreateDDKID(string.Format(_reagentVialNumberFormat, 1), false),
                this._idCreator.CreateDDKID(string.Format(_reagentVolumeFormat, 1), false),
                this._idCreator.CreateDDKID(string.Format(_reagentUseFormat, 2), false),
                this._idCreator.CreateDDKID(string.Format(_reagentTrayNumberFormat, 2), false),
                this._idCreator.CreateDDKID(string.Format(_reagentVialNumberFormat, 2), false),
                this._idCreator.CreateDDKID(string.Format(_reagentVolumeFormat, 2), false),
                this._idCreator.CreateDDKID(string.Format(_reagentUseFormat, 3), false),
                this._idCreator.CreateDDKID(string.Format(_reagentTrayNumberFormat, 3), false),
                this._idCreator.CreateDDKID(string.Format(_reagentVialNumberFormat, 3), false),
                this._idCreator.CreateDDKID(string.Format(_reagentVolumeFormat, 3), false),

                this._idCreator.CreateDDKID(_coInjectAirGap, false),
                this._idCreator.CreateDDKID(_coInjectMixingCount, false),
                this._idCreator.CreateDDKID(_coInjectMixingVolume, false),

                this._idCreator.CreateDDKID(_coInjectRegantTray, false),
                this._idCreator.CreateDDKID(_coInjectRegantVial, false),
                this._idCreator.CreateDDKID(_coInjectRegantVolume, false),
                this._idCreator.CreateDDKID(_coInjectRegantTiming, false),
                this._idCreator.CreateDDKID(_coInjectUseAdvance, false),
                this._idCreator.CreateDDKID(_coInjectVialSettings, false),

            };

            // Runs last so the device settings field is already set; it fills _columnMajor and
            // _maxInjectionVolume, which keep their field values (column-major and 0) if the
            // configuration does not supply them.
            this.InitializeRackTrayNumber(packageKey);
        }


        /// <summary>
        /// 垂直順序が、サンプルラックに依存する為、サンプルラックの初期化処理
        /// </summary>
        /// <param name="packageKey"></param>
        private void InitializeRackTrayNumber(string packageKey)
        {
            // A configuration interface is created for this device's module from the package key,
            // and the device's CBM configuration is applied before any resource is read, so the
            // values below reflect the configured module.
            var ufc = new UCCreator(packageKey);
            var configIF = ufc.CreateConfigIF(this._deviceSettings.ModuleID) as IUCConfigIFBase;
            configIF.SetConfigSettings(this._deviceSettings.CBMConfiguration);

            var resourcesProvider = configIF as IUCResourcesProvider;
            // Both properties below are read from the resource identified by the Config resource
            // identifier.
            resourcesProvider.GetResourceInterface(UCResourceIdentifier.Config.ToStringExt(), out IUCResources resource);
            resource.GetResourceProperty("RackOrder", out IUCKeyValue tray);

            if (tray is IUCKeyValueInt rackOrder)
            {
                // The module gives the rack order as a number: 0 is ColumnMajor, any other value row-major.
                // If the property is absent, the default of column-major is kept.
                this._columnMajor = rackOrder.Value == 0;
            }

            // This maximum is used by the per-vial limit of the advanced co-injection settings and
            // by the total-volume check.
            resource.GetResourceProperty("MaximumInjectionVolume", out IUCKeyValue vol);
            if (vol is IUCKeyValueDouble maxVol)
            {
                // The cast drops the fractional part, so a configured 100.9 becomes 100; if the
                // property is missing or not a double, the field stays 0.
                this._maxInjectionVolume = (int)maxVol.Value;
            }
        }

        /// <summary>
        /// bバリデータID
        /// </summary>
        public string ValidatorID => "SamplerPretreatValidator";

        /// <summary>
        /// DDKIDの取得
        /// </summary>
        /// <returns></returns>
        public List<string> GetTargetPropertyIDs()
        {
            // Returns the list built in the constructor itself, not a copy.
            return _ddkIDs;
        }

        /// <summary>
        /// 値のバリデート
        /// </summary>
        /// <param name="targetCollection">バリデート対象のプロパティ値コレクション</param>
        /// <returns>バリデートの結果情報</returns>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            // One result object is shared by every check below, so messages from all failing
            // properties accumulate instead of stopping at the first.
            var result = new ValidateResult();

            // 待機モードは確認不要
            if (!this.TryGetValue(targetCollection, _ddkIDMode, result, out int mode))
            {
                // The mode could not be read; the result already holds the missing or type error
                // recorded by TryGetValue.
                return result;
            }

            if (mode == StandardMode)
            {
                // Mode 0 needs no further checks.
                return ValidateResult.OK();
            }
            else
            {
                // At most one of the three branches runs for a given mode; a mode outside 0 to 3
                // runs none of them, adds no error and ends in the OK return below.
                if (mode == DilutionMode)
                {
                    this.ValidateForDilution(targetCollection, result);
                }

                if (mode == ReagentMode)
                {
                    this.ValidateForReagent(targetCollection, result);
                }

                if (mode == CoinjectMode)
                {
                    this.ValidateForCoInject(targetCollection, result);
                }
            }

            // Returning the shared result keeps every message added by the mode-specific checks.
            if (!result.IsOK())
            {
                return result;
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// 希釈モードでのチェック
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="result"></param>
        private void ValidateForDilution(List<IPropertyValueInternal> targetCollection, ValidateResult result)
        {
            // 希釈元
            this.ValidateSourceVial(targetCollection, _ddkIDDilutionSource, result);

            // 希釈液はオフセットなし
            this.ValidateVial(targetCollection, string.Format(_trayNumberFormat, _ddkIDDilutionDiluent), string.Format(_vialNumberFormat, _ddkIDDilutionDiluent), result);
        }

        /// <summary>
        /// 溶媒source確認
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="key"></param>
        /// <param name="result"></param>
        private void ValidateSourceVial(List<IPropertyValueInternal> targetCollection, string key, ValidateResult result)
        {
            // The source mode property, such as "Pretreat_Dilution.SourceVial", picks how the
            // source vial is given; if it cannot be read, neither the offset nor the vial is
            // checked.
            if (!this.TryGetValue(targetCollection, string.Format(_modeNumberFormat, key), result, out int mode))
            {
                return;
            }

            // Mode 0 means the vial is chosen automatically and only an offset is entered, so the
            // offset is range checked; any other mode means an explicit tray and vial number,
            // which are checked against the rack.
            if (mode == _vial_AutoSetting)
            {
                this.ValidateOffset(targetCollection, string.Format(_vialOffsetFormat, key), result);
            }
            else
            {
                this.ValidateVial(targetCollection, string.Format(_trayNumberFormat, key), string.Format(_vialNumberFormat, key), result);
            }
        }

        /// <summary>
        /// 共注入の確認
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="result"></param>
        private void ValidateForCoInject(List<IPropertyValueInternal> targetCollection, ValidateResult result)
        {
            // シンプルか、アドバンスか
            int mode = 0;
            // The mode selects simple or advanced co-injection settings; if it cannot be read,
            // neither the vial checks nor the total-volume check run.
            if (!this.TryGetValue(targetCollection, _coInjectUseAdvance, result, out mode))
            {
                return;
            }

            double volume;
            // UseCoinjSimpleSettings is never assigned and keeps the int default 0, so mode 0
            // selects the simple settings and every other value selects the advanced settings
            // string.
            if (mode == UseCoinjSimpleSettings)
            {
                volume = this.ValidateAndGetVolume_SimpleSettings(targetCollection, result);
            }
            else
            {
                // Each branch returns the reagent volume that goes into the total, even when it
                // has already recorded errors.
                volume = this.ValidateAndGetVolume_AdvanceSettings(targetCollection, result);
            }

            // 注入量は必ず入っているから。
            this.VaildateTotalVolume(targetCollection, volume, result);
        }



        /// <summary>
        /// 試薬添加の場合のチェック
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="result"></param>
        private void ValidateForReagent(List<IPropertyValueInternal> targetCollection, ValidateResult result)
        {
            // 試薬希釈液用の溶媒vial
            this.ValidateSourceVial(targetCollection, _ddkIDReagentSource, result);

            // それぞれの試薬
            for (int reagentNumber = 1; reagentNumber < 4; reagentNumber++)
            {
                // Reagents 1 to 3 are checked independently, so an error in one does not stop the
                // checks of the others.
                this.ValidateReagent(targetCollection, reagentNumber, result);
            }
        }


        /// <summary>
        /// 試薬源のチェック
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="reagentNumber"></param>
        /// <param name="result"></param>
        private void ValidateReagent(List<IPropertyValueInternal> targetCollection, int reagentNumber, ValidateResult result)
        {
            // 使用しなければ確認不要
            if (!this.TryGetValue(targetCollection, string.Format(_reagentUseFormat, reagentNumber), result, out bool isUse))
            {
                // A missing or mistyped use flag has already been recorded as an error, and that
                // reagent's vial is then not checked.
                return;
            }

            if (!isUse)
            {
                // An unused reagent's tray and vial values are ignored whatever they contain.
                return;
            }

            // The IDs carry the reagent number, so reagent 2 reads
            // "Pretreat_Reagent.Reagent2TrayNumber" and "Pretreat_Reagent.Reagent2VialNumber".
            this.ValidateVial(targetCollection, string.Format(_reagentTrayNumberFormat, reagentNumber), string.Format(_reagentVialNumberFormat, reagentNumber), result);
        }

        /// <summary>
        /// オフセットのチェック
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="id"></param>
        /// <param name="result"></param>
        private void ValidateOffset(List<IPropertyValueInternal> targetCollection, string id, ValidateResult result)
        {
            // The offset is checked only when the plate check property reads true.
            if (!this.TryGetValue(targetCollection, _ddkIDCheckRack, result, out bool isCheckEnable))
            {
                return;
            }

            // チェックプレートがOFFならチェックしない
            if (!isCheckEnable)
            {
                return;
            }

            // The offset is not tied to one tray, so the larger capacity of the two plates is used
            // as the limit.
            if (!this.TryGetMaxVials(targetCollection, result, out int maxVial))
            {
                return;
            }

            if (!this.TryGetValue(targetCollection, id, result, out int cheakValue))
            {
                return;
            }

            // Valid offsets run from 1 to one less than the larger plate capacity. With a 96-well
            // plate on the left and a 28-vial 4 ml rack on the right, maxVial is 96, so 1 to 95
            // pass and 0 or 96 fail.
            if (cheakValue < _offsetMin || maxVial <= cheakValue)
            {
                // The first format argument is the text {0}, so a {0} in the message comes out
                // unchanged, followed by the lower and upper bounds of the range.
                var message = string.Format(ValidateMessage.Sampler_PretreatInvalidRange, "{0}", _offsetMin, maxVial - 1);
                // The error is attached to the offset ID passed in, not to the plate properties.
                result.AddErrorMessage(id, message, true);
            }
        }

        /// <summary>
        /// バイアルのスロット確認
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="trayID"></param>
        /// <param name="vialID"></param>
        /// <param name="result"></param>
        private void ValidateVial(List<IPropertyValueInternal> targetCollection, string trayID, string vialID, ValidateResult result)
        {
            if (!this.TryGetValue(targetCollection, trayID, result, out int tray))
            {
                // If the tray cannot be read, the vial is not read or checked; the read error is
                // already in the result.
                return;
            }

            if (!this.TryGetValue(targetCollection, vialID, result, out int vial))
            {
                return;
            }

            // CheckVialRangeAtTray returns false both for an out-of-range vial and when a property
            // it needs cannot be read, and in each false case the range message below is added
            // with the maxVial value it set.
            if (!this.CheckVialRangeAtTray(targetCollection, tray, vial, result, out int maxVial))
            {
                var message = string.Format(ValidateMessage.Sampler_PretreatInvalidRange, "{0}", MinVial, maxVial);
                // The error is keyed to the vial ID, not the tray ID.
                result.AddErrorMessage(vialID, message, true);
            }
        }

        /// <summary>
        /// トレイの範囲内か
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="tray"></param>
        /// <param name="vial"></param>
        /// <param name="result"></param>
        /// <param name="maxVial"></param>
        /// <returns></returns>
        private bool CheckVialRangeAtTray(List<IPropertyValueInternal> targetCollection, int tray, int vial, ValidateResult result, out int maxVial)
        {
            // maxVial stays 0 on every return that happens before the rack capacity is known.
            maxVial = 0;

            // チェックプレートの確認
            if (!this.TryGetValue(targetCollection, _ddkIDCheckRack, result, out bool isCheckEnable))
            {
                // The plate check flag could not be read; its error is already recorded.
                return false;
            }

            // チェックプレートがOFFならチェックしない
            if (!isCheckEnable)
            {
                // With plate check off, any vial number is accepted here, including 0 or negative
                // values.
                return true;
            }

            // 垂直順か水平順かで、左右のチェック先を変える
            List<int> trayLeftRanges;
            // Row-major order puts trays 1 and 3 on the left plate, column-major order trays 1 and
            // 2. Any tray not in the left list, whatever its number, is checked against the right
            // plate.
            if (!this._columnMajor)
            {
                // 水平順の左側
                trayLeftRanges = new List<int>() { 1, 3 };
            }
            else
            {
                // 垂直順の左側
                trayLeftRanges = new List<int>() { 1, 2 };
            }

            // For example, tray 3 is checked against RackPlateR in column-major order and against
            // RackPlateL in row-major order.
            string rackID = trayLeftRanges.Contains(tray) ? _ddkIDSamplerRackL : _ddkIDSamplerRackR;

            if (!this.TryGetValue(targetCollection, rackID, result, out int rackValue))
            {
                return false;
            }

            // Capacity comes from the plate's rack code; code 2, the 1.5 ml rack, gives 54, so
            // vials 1 to 54 pass and 55 fails.
            maxVial = this.GetNumberOfVials(rackValue);
            if (vial < MinVial || maxVial < vial)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 最大のウェル数の取得
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private bool TryGetMaxVials(List<IPropertyValueInternal> targetCollection, ValidateResult result, out int maxVial)
        {
            // maxVial is 1 on each false return; callers stop on false and do not read it.
            maxVial = 1;

            // Both plates must be readable; either failure returns false with its error already
            // recorded.
            if (!this.TryGetValue(targetCollection, _ddkIDSamplerRackL, result, out int rackValueL))
            {
                return false;
            }

            if (!this.TryGetValue(targetCollection, _ddkIDSamplerRackR, result, out int rackValueR))
            {
                return false;
            }

            int vialL = this.GetNumberOfVials(rackValueL);
            int vialR = this.GetNumberOfVials(rackValueR);

            // The larger capacity wins: a 384-well plate on the left and a 54-vial rack on the
            // right give 384.
            maxVial = vialL > vialR ? vialL : vialR;

            return true;
        }



        /// <summary>
        /// バリデートターゲットからの値取得処理
        /// </summary>
        /// <typeparam name="T">対象プロパティの型</typeparam>
        /// <param name="targetCollection">バリデート対象のプロパティ値コレクション</param>
        /// <param name="targetID">対象プロパティID</param>
        /// <param name="result">チェック結果</param>
        /// <param name="value">対象プロパティ値</param>
        /// <returns>値が正常取得できたかどうか</returns>
        private bool TryGetValue<T>(List<IPropertyValueInternal> targetCollection, string targetID, ValidateResult result, out T value)
        {
            // The short ID passed in is expanded with the same creator used in the constructor
            // before the collection is searched.
            string id = this._idCreator.CreateDDKID(targetID, false);
            // value is default(T) on every false return: 0, false or null for the types read in
            // this class.
            value = default(T);

            // If the collection holds several entries with this ID, only the first is used.
            IPropertyValueInternal propertyValue = targetCollection.FirstOrDefault(x => x.ID == id);
            if (propertyValue == null)
            {
                // プロパティが取得できないのは装置状態異常
                result.AddErrorMessage(id, ValidateMessage.ValidateMessage_Missing, true);
                // A missing property is recorded against the expanded ID; since several checks can
                // read the same property, one validation can report the same missing ID more than
                // once, for example the plate check flag read for several vials.
                return false;
            }

            if (!propertyValue.TryGetValue(out value))
            {
                // プロパティ取得時に値の型が違うのも装置状態異常
                result.AddErrorMessage(id, ValidateMessage.ValidateMessage_Error, true);
                // The property exists but its value cannot be read as T, such as a string where an
                // int is expected.
                return false;
            }

            return true;
        }



        /// <summary>
        /// シンプル設定
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private double ValidateAndGetVolume_SimpleSettings(List<IPropertyValueInternal> targetCollection, ValidateResult result)
        {
            // The reagent vial check only records errors; the volume below is worked out whatever
            // its outcome.
            this.ValidateVial(targetCollection, _coInjectRegantTray, _coInjectRegantVial, result);

            int timing = 0;
            double regantVolume = 0;
            if (!this.TryGetValue(targetCollection, _coInjectRegantVolume, result, out regantVolume))
            {
                // A read failure puts 0 into the total volume; the error is already recorded.
                return 0;
            }

            if (!this.TryGetValue(targetCollection, _coInjectRegantTiming, result, out timing))
            {
                // A timing read failure also puts 0 into the total volume.
                return 0;
            }

            // A volume of exactly -0.1 marks "same as sample" and puts 0 into the total.
            if (regantVolume != this.SameAsSample)
            {
                if (timing != this.InjectBeforeAndAfter)
                {
                    return regantVolume;
                }

                // Timing 2 counts the reagent twice: a volume of 3.0 adds 6.0, while any other
                // timing adds 3.0.
                return regantVolume * 2;
            }

            return 0;
        }

        /// <summary>
        /// アドバンス設定
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private double ValidateAndGetVolume_AdvanceSettings(List<IPropertyValueInternal> targetCollection, ValidateResult result)
        {
            double regantVolume = 0;
            string adcanceSettings = string.Empty;
            // The advanced settings are one string of lines separated by ';', each line either
            // "tray:vial,volume" or starting with "S" for the analytical sample, where a volume of
            // "V" means the injection volume; "1:5,10.5;S,V;2:12,V" has three lines.
            if (!this.TryGetValue(targetCollection, _coInjectVialSettings, result, out adcanceSettings))
            {
                return regantVolume;
            }

            // A null or empty string is reported as a format error, and the check ends with volume
            // 0.
            if (string.IsNullOrEmpty(adcanceSettings))
            {
                result.AddErrorMessage(_coInjectVialSettings, ValidateMessage.ValidateMessage_SamplerCoInjectionAdvanceInvalidFormat, true);
                return regantVolume;
            }

            var lines = adcanceSettings.Split(this.LineSeparator);
            // More than ten lines is an error, but checking still goes on over the first ten
            // lines.
            if (lines.Length > this.MaxCoInjectVials)
            {
                result.AddErrorMessage(_coInjectVialSettings, ValidateMessage.ValidateMessage_SamplerCoInjectionAdvanceOverLines, true);
            }

            bool isIncludeAnalyticalSample = false;
            // The line count is capped at ten; with exactly ten lines no over-lines error is added
            // and all ten are checked.
            int checkCount = lines.Length >= this.MaxCoInjectVials ? this.MaxCoInjectVials : lines.Length;
            for (int i = 0; i < checkCount; i++)
            {
                bool isSample;
                int tray, vial;
                double value;
                if (!this.TryGetLineSettings(i + 1, lines[i], out isSample, out tray, out vial, out value))
                {
                    // Any line that cannot be parsed ends the check at once with volume 0, so
                    // later lines and the sample presence check are skipped; a trailing ';' leaves
                    // an empty last line that fails in this way.
                    result.AddErrorMessage(_coInjectVialSettings, ValidateMessage.ValidateMessage_SamplerCoInjectionAdvanceInvalidFormat, true);
                    return 0;
                }

                // サンプルならチェック不要
                if (isSample)
                {
                    // A sample line has no tray or vial to check and adds nothing to the volume
                    // sum.
                    isIncludeAnalyticalSample = isSample;
                }
                else
                {
                    int maxVial;
                    // Each vial is checked against the plate of its tray by the same rule as
                    // single vials.
                    if (!this.CheckVialRangeAtTray(targetCollection, tray, vial, result, out maxVial))
                    {
                        // The error is reported against the whole settings property, with i + 1 as
                        // the 1-based line number.
                        result.AddErrorMessage(_coInjectVialSettings, string.Format(ValidateMessage.ValidateMessage_SamplerCoInjectionAdvanceVialError, "{0}", i + 1), true);
                    }

                    // Each vial volume may be at most the maximum injection volume less 5. With a
                    // maximum of 50 the limit is 45: 45 is accepted and added, while 46 is
                    // reported and left out of the sum.
                    if (value > this._maxInjectionVolume - this.InjectionVolumeOffset)
                    {
                        result.AddErrorMessage(_coInjectVialSettings, string.Format(ValidateMessage.ValidateMessage_SamplerCoInjectionAdvanceVolumeError, "{0}", i + 1), true);
                    }
                    else
                    {
                        regantVolume += value;
                    }
                }
            }

            // At least one line must be the sample; "1:5,10;2:6,V" has no "S" line, so this error
            // is added.
            if (!isIncludeAnalyticalSample)
            {
                // 分析用のサンプルはどこかに含まれている必要がある
                result.AddErrorMessage(_coInjectVialSettings, ValidateMessage.ValidateMessage_SamplerCoInjectionAdvanceNoneAnalyticalSample, true);
            }

            // For "1:5,10.5;S,V;2:12,V" the sum is 10.5, because the second vial's "V" counts as
            // 0.
            return regantVolume;
        }

        /// <summary>
        /// 各行の設定情報を取得
        /// </summary>
        /// <param name="index"></param>
        /// <param name="lineString"></param>
        /// <param name="isAnalyticalSample"></param>
        /// <param name="tray"></param>
        /// <param name="vial"></param>
        /// <param name="volume"></param>
        /// <returns></returns>
        private bool TryGetLineSettings(int index, string lineString, out bool isAnalyticalSample, out int tray, out int vial, out double volume)
        {
            // All outputs are set first, so each false return leaves them defined.
            isAnalyticalSample = false;
            tray = 0;
            vial = 0;
            volume = 0;

            // 分析サンプル
            var setting = lineString.Split(this.SettingsSeparator);
            // Every line needs at least two comma-separated parts, so a bare "S" or "1:5" fails;
            // parts after the second are ignored.
            if (setting.Count() < 2)
            {
                return false;
            }

            // A first part of exactly "S" marks the sample, and its second part is not examined.
            if (setting[0] == this.AnalyticalSampleSymbol)
            {
                isAnalyticalSample = true;
                return true;
            }

            // Tray and vial are the first two ':' parts of the first field: "1:5" gives tray 1 and
            // vial 5, while "15" fails for lacking the separator.
            var trayVial = setting[0].Split(this.TrayNumberSeparator);
            if (trayVial.Count() < 2)
            {
                return false;
            }

            if (!int.TryParse(trayVial[0], out tray))
            {
                return false;
            }

            if (!int.TryParse(trayVial[1], out vial))
            {
                return false;
            }

            // A "V" volume stays 0; any other text must parse as a number.
            if (setting[1] != this.SameAsInjectionVolumeSymbol)
            {
                // The invariant culture is used, so "10.5" reads as 10.5 whatever the machine's
                // locale.
                if (!double.TryParse(setting[1], NumberStyles.Float, CultureInfo.InvariantCulture, out volume))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 合計量の確認
        /// </summary>
        /// <param name="targetCollection"></param>
        /// <param name="regantVolume"></param>
        /// <param name="result"></param>
        private void VaildateTotalVolume(List<IPropertyValueInternal> targetCollection, double regantVolume, ValidateResult result)
        {
            int mixingCount = 0;
            double mixingVolume = 0;
            // If the mixing count cannot be read, the total check is skipped; the error is already
            // recorded.
            if (!this.TryGetValue(targetCollection, _coInjectMixingCount, result, out mixingCount))
            {
                return;
            }

            // If the mixing volume cannot be read, the total check is skipped in the same way.
            if (!this.TryGetValue(targetCollection, _coInjectMixingVolume, result, out mixingVolume))
            {
                return;
            }

            // The mixing volume counts only when the mixing count is above 0; with count 0, a
            // mixing volume of 10 adds nothing.
            mixingVolume = mixingCount > 0 ? mixingVolume : 0;
            double airGap = 0;
            if (!this.TryGetValue(targetCollection, _coInjectAirGap, result, out airGap))
            {
                return;
            }

            // The air gap counts twice. With a maximum of 50, air gap 2, mixing count 3 with
            // volume 10, and reagent 20, the total is 2 × 2 + 10 + 20 = 34, which passes; a
            // reagent volume of 40 makes 54 and fails.
            if (this._maxInjectionVolume < (airGap * 2) + mixingVolume + regantVolume)
            {
                // This error is added without a property ID, since the total spans several
                // properties.
                result.AddErrorMessage(ValidateMessage.ValidateMessage_SamplerCoInjectionOverTotalVolumeError, true);
            }
        }

        /// <summary>
        /// 値のバリデート。非通信時用のバリデーション
        /// </summary>
        /// <param name="targetCollection">
        /// バリデート対象のプロパティ値コレクション
        /// </param>
        /// <returns>
        /// バリデートの結果情報
        /// </returns>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            // Offline validation runs exactly the same checks as online validation.
            return this.ValidateValues(targetCollection);
        }

        /// <summary>
        /// フローバリデータか
        /// </summary>
        /// <returns></returns>
        public bool IsFlowDeviceValidator()
        {
            // Returning false marks this as not a flow device validator.
            return false;
        }

        /// <summary>
        /// バイアルウェル数を取得
        /// </summary>
        /// <param name="rackValue"></param>
        /// <returns></returns>
        private int GetNumberOfVials(int rackValue)
        {
            // The plate value is cast to the rack code enum; the cast does not check that the
            // value is a defined code.
            ISeriesRackOrder rackOrder = (ISeriesRackOrder)rackValue;

            switch (rackOrder)
            {
                case ISeriesRackOrder.MTP96:
                case ISeriesRackOrder.DWP96:
                    // Both 96-well plate types hold 96 positions.
                    return 96;

                case ISeriesRackOrder.MTP384:
                case ISeriesRackOrder.DWP384:
                    // Both 384-well plate types hold 384 positions.
                    return 384;

                case ISeriesRackOrder.Rack1p5ml:
                    return 54;

                case ISeriesRackOrder.Rack1ml:
                    return 84;

                case ISeriesRackOrder.Rack4ml:
                    return 28;

                default:
                    // Any code outside 0 to 6 falls back to 384, the largest capacity, so an
                    // unknown plate accepts vial numbers up to 384.
                    return 384;
            }
        }
    }
}
