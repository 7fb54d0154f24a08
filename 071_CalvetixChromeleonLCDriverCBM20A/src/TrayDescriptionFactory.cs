/*
 * Builds the autosampler tray status text from the device settings and the driver's property list.
 * CreateDescription first classifies the sampler as multiplate (MP), rack changer or normal, then
 * hands off to one builder per class. Each builder takes tray types from the configured rack
 * positions or, when auto detection is on, from device properties whose integer rack codes are
 * mapped to tray types through _rackToTrayMap. The MP and changer builders fill one template per
 * tray slot with its number, x;y position and sampling direction, then append a work tray; the
 * normal builder returns a single template. A missing or unmapped auto-detected rack code makes
 * the result an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Property;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    internal class TrayDescriptionFactory : ITrayDescriptionFactory
    {
        #region ◆ITrayDescriptionFactory メソッド

        /// <summary>
        ///     トレイステータス 一文字数取得
        /// </summary>
        /// <returns>トレイステータス 一文字数</returns>
        public int GetTrayStatusTextLength()
        {
            // The same fixed length is returned whatever the settings or sampler type.
            return 2500;
        }

        /// <summary>
        ///     トレイステータス生成
        /// </summary>
        /// <param name="deviceSettings">デバイス設定</param>
        /// <param name="properties">ICMPropertyリスト</param>
        /// <returns>参考CBMのオートサンプラstmDatファイル 一部コピー</returns>
        public string CreateDescription(IDeviceSettings deviceSettings, List<ICMProperty> properties)
        {
            // サンプラーの種類を取得する
            SamplerType samplerType = GetSamplerType(deviceSettings);

            // The settings must also be rack settings with a non-null RackSetting. Otherwise no
            // description is built, even for a model that GetSamplerType classed as MP from its
            // name alone.
            IRackSettings setting;
            if (deviceSettings is IRackSettings == false ||
                (setting = (IRackSettings)deviceSettings).RackSetting == null)
            {
                return string.Empty;
            }

            // Each builder is given the sampler type so that GetSingleTrayDescription can pick the
            // matching position grid.
            switch (samplerType)
            {
                case SamplerType.MP:
                    return CreateDescriptionMP(setting, properties, samplerType);
                case SamplerType.Changer:
                    return CreateDescriptionChanger(setting, properties, samplerType);
                case SamplerType.Normal:
                    return CreateDescriptionNormal(setting, properties, samplerType);
            }
            
            // Reached only for a sampler type outside the three handled cases.
            return string.Empty;
        }

        /// <summary>
        ///     サンプラーの種類を取得する
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <returns></returns>
        public static SamplerType GetSamplerType(IDeviceSettings deviceSettings)
        {
            // デバイス名にMPが含まれていたらMP
            if (deviceSettings.ModelName.Contains("MP"))
            {
                // The name check is a case-sensitive substring match that runs before any rack
                // settings are read. Any model name containing MP is therefore MP, whatever the
                // changer flags say.
                return SamplerType.MP;
            }

            // Without rack settings the changer flags cannot be read, so the sampler counts as
            // normal.
            IRackSettings setting;
            if (deviceSettings is IRackSettings == false ||
                (setting = (IRackSettings)deviceSettings).RackSetting == null)
            {
                return SamplerType.Normal;
            }

            // チェンジャー機能を使う場合
            if (setting.RackSetting.EnableRackChanger)
            {
                // 自動検知する場合
                if (setting.RackSetting.EnableAutoDetection)
                {
                    // With auto detection, enabling the changer feature is enough to choose the
                    // changer.
                    return SamplerType.Changer;
                }
                // 自動検知しない場合
                else
                {
                    // トレイタイプを確認する
                    if (setting.RackSetting.RackTypeMap[RackPositionID.Normal] ==
                        TrayType.ChangerRack.ToStringExt())
                    {
                        // Without auto detection, the changer is chosen only when the tray
                        // configured at the normal position equals the changer rack's ToStringExt
                        // text. Every other case falls through to normal.
                        return SamplerType.Changer;
                    }
                }
            }

            // 上記以外
            return SamplerType.Normal;
        }

        /// <summary>
        ///     トレイステータス生成（MP）
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="properties"></param>
        /// <param name="samplerType"></param>
        /// <returns></returns>
        private string CreateDescriptionMP(IRackSettings setting, List<ICMProperty> properties, SamplerType samplerType)
        {
            // ElementAutoトレイステータス文字列を作成する

            // 設定値
            bool autoDetection = setting.RackSetting.EnableAutoDetection;
            // Each of the positions L, M and R fills two of the six slots. Which slots depends on
            // the rack order read below.
            string trayTypeL = setting.RackSetting.RackTypeMap[RackPositionID.MP_L];
            string trayTypeM = setting.RackSetting.RackTypeMap[RackPositionID.MP_M];
            string trayTypeR = setting.RackSetting.RackTypeMap[RackPositionID.MP_R];
            MTPOrderType manualSamplingOrder = setting.RackSetting.MTPOrder;

            // オートサンプラ自動検出の場合はCBMを参照して取得する
            if (autoDetection)
            {
                // With auto detection the device's rack codes replace the configured types. The
                // first one that is missing, not an integer or not in _rackToTrayMap ends the
                // build with an empty string, and the sampling order is then fixed to column
                // major.
                trayTypeL = GetTrayType("RackType_L", properties);
                if (string.IsNullOrEmpty(trayTypeL))
                {
                    return string.Empty;
                }

                trayTypeM = GetTrayType("RackType_M", properties);
                if (string.IsNullOrEmpty(trayTypeM))
                {
                    return string.Empty;
                }

                trayTypeR = GetTrayType("RackType_R", properties);
                if (string.IsNullOrEmpty(trayTypeR))
                {
                    return string.Empty;
                }

                // サンプリングオーダーは自動検知の場合は固定
                manualSamplingOrder = MTPOrderType.ColumnMajor;
            }

            // サンプリング方向
            int rackOrder = 0;
            StringBuilder tray = new StringBuilder();
            // RackOrder is optional. When it is absent or has no value the order stays 0, which
            // selects the vertical layout.
            if (properties.Exists(m => m.Name == "RackOrder"))
            {
                // サンプリング方向取得
                rackOrder = (properties.First(x => x.Name == "RackOrder").Symbol as IIntProperty).Value.GetValueOrDefault();
            }
            // The vertical order gives consecutive slot pairs to one position: slots 1-2 get L,
            // 3-4 get M and 5-6 get R.
            if (rackOrder == 0)
            {
                // 縦
                tray.Append(GetSingleTrayDescription(1, trayTypeL, autoDetection, manualSamplingOrder, rackOrder, samplerType));
                tray.Append(GetSingleTrayDescription(2, trayTypeL, autoDetection, manualSamplingOrder, rackOrder, samplerType));
                tray.Append(GetSingleTrayDescription(3, trayTypeM, autoDetection, manualSamplingOrder, rackOrder, samplerType));
                tray.Append(GetSingleTrayDescription(4, trayTypeM, autoDetection, manualSamplingOrder, rackOrder, samplerType));
                tray.Append(GetSingleTrayDescription(5, trayTypeR, autoDetection, manualSamplingOrder, rackOrder, samplerType));
                tray.Append(GetSingleTrayDescription(6, trayTypeR, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            }
            else
            {
                // 横
                tray.Append(GetSingleTrayDescription(1, trayTypeL, autoDetection, manualSamplingOrder, rackOrder, samplerType));
                // The horizontal order cycles through the positions: slots 1 to 3 get L, M, R and
                // slots 4 to 6 repeat them. This matches the row-first grid in
                // GetSingleTrayDescription.
                tray.Append(GetSingleTrayDescription(2, trayTypeM, autoDetection, manualSamplingOrder, rackOrder, samplerType));
                tray.Append(GetSingleTrayDescription(3, trayTypeR, autoDetection, manualSamplingOrder, rackOrder, samplerType));
                tray.Append(GetSingleTrayDescription(4, trayTypeL, autoDetection, manualSamplingOrder, rackOrder, samplerType));
                tray.Append(GetSingleTrayDescription(5, trayTypeM, autoDetection, manualSamplingOrder, rackOrder, samplerType));
                tray.Append(GetSingleTrayDescription(6, trayTypeR, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            }


            // ワークトレイ
            RackDefinitions define = new RackDefinitions();
            // The work tray is always appended last and is requested with auto set to true. Its
            // number, position and direction placeholders are not substituted.
            tray.Append(define.GetTrayDescription(TrayType.DummyTray.ToStringExt(), true));
            return tray.ToString();
        }

        /// <summary>
        ///     CBMのラックコードからトレイタイプを取得する
        /// </summary>
        /// <param name="cbmName"></param>
        /// <param name="properties"></param>
        /// <returns></returns>
        private string GetTrayType(string cbmName, List<ICMProperty> properties)
        {
            // Only the first property with the given name is used.
            ICMProperty cbmProperty = properties.FirstOrDefault(x => x.Name == cbmName);
            if (cbmProperty == null)
            {
                return string.Empty;
            }

            IIntProperty cbmIntProperty = cbmProperty.Symbol as IIntProperty;
            if (cbmIntProperty == null || !cbmIntProperty.Value.HasValue)
            {
                return string.Empty;
            }

            // Any integer casts to RackCode without error, so an unknown code is caught only by
            // the table lookup below. A code that is absent from _rackToTrayMap returns an empty
            // string.
            var rackCode = (RackCode)cbmIntProperty.Value.Value;
            TrayType trayType;
            if (!_rackToTrayMap.TryGetValue(rackCode, out trayType))
            {
                return string.Empty;
            }

            // The result is in ToStringExt form, the same form that GetSamplerType compares
            // configured RackTypeMap values against.
            return trayType.ToStringExt();
        }

        /// <summary>
        ///     1つのトレイの定義を作成
        /// </summary>
        /// <returns></returns>
        private string GetSingleTrayDescription(int num, string trayType, bool auto, MTPOrderType mtpOrder, int rackOrder, SamplerType samplerType)
        {
            int x;
            int y;

            // The direction defaults to SawV. Only tray types accepted by NeedsMTPOrder follow the
            // requested order, and all other trays keep SawV.
            string sawEnum = "SawV";
            if (NeedsMTPOrder(trayType))
            {
                // mtp_order（垂直/水平）はトレイによらず変更可能
                if (mtpOrder == MTPOrderType.ColumnMajor)
                {
                    sawEnum = "SawV";
                }
                else
                {
                    sawEnum = "SawH";
                }
            }
            
            // Slots sit on a grid with steps of 420 in x and -620 in y, and the rightmost column
            // is at x = 0. The vertical order fills columns of two, e.g. slot 1 is (-840;0), slot
            // 2 (-840;-620), slot 3 (-420;0) and slot 6 (0;-620).
            if (rackOrder == 0)
            {
                // 縦
                x = ((num - 1) / 2 - 2) * 420;
                y = (num - 1) % 2 * -620;
            }
            else
            {
                // 横
                x = ((num - 1) % 3 - 2) * 420;
                // The horizontal order fills rows of three, e.g. slot 1 is (-840;0), slot 3 (0;0),
                // slot 4 (-840;-620) and slot 6 (0;-620).
                y = (num - 1) / 3 * -620;
            }

            switch(samplerType)
            {
                // MP keeps the grid chosen by the rack order above.
                case SamplerType.MP:
                    // 何もしない
                    break;
                // The changer ignores the rack order and overwrites the position with four columns
                // of three, e.g. slot 1 is (-1260;0), slot 3 (-1260;-1240), slot 4 (-840;0) and
                // slot 12 (0;-1240).
                case SamplerType.Changer:
                    x = ((num - 1) / 3 - 3) * 420;
                    y = (num - 1) % 3 * -620;
                    break;
                // A normal sampler has no per-slot layout here, so every other sampler type
                // produces no text for the slot.
                default:
                    return string.Empty;
            }

            RackDefinitions define = new RackDefinitions();
            // A new RackDefinitions supplies the template for this tray type. Its [num], [pos] (as
            // "x;y") and [enum] placeholders are then filled in.
            return define.GetTrayDescription(trayType, auto).Replace("[num]", num.ToString()).Replace("[pos]", x + ";" + y).Replace("[enum]", sawEnum);
        }

        /// <summary>
        ///     トレイステータス生成（ラックチェンジャー）
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="properties"></param>
        /// <param name="samplerType"></param>
        /// <returns></returns>
        private string CreateDescriptionChanger(IRackSettings setting, List<ICMProperty> properties, SamplerType samplerType)
        {
            // First throws when no property named RackType is in the list, so this builder
            // requires that property.
            IIntProperty rackTypeDdk = properties.First(x => x.Name == "RackType").Symbol as IIntProperty;
            // A present RackType value other than 0 and 0x48 passes the work to the normal
            // builder, still with the changer sampler type. A missing value, or either of those
            // two values, builds the twelve-slot changer layout.
            if (rackTypeDdk != null && rackTypeDdk.Value.HasValue && (rackTypeDdk.Value.Value != 0 && rackTypeDdk.Value.Value != 0x48))
            {
                return CreateDescriptionNormal(setting, properties, samplerType);
            }

            // ラックチェンジャーでトレイが取れた時

            // ラックホルダー1
            // ラックホルダー2
            // ラックホルダー3
            // ラックホルダー4
            // WorkTray

            //ElementAutoトレイステータス文字列を作成する（TRAY_NUMBER: 12）
            //Stack_A（ラックホルダー1）
            //Stack_B（ラックホルダー2）
            //Stack_C（ラックホルダー3）
            //Stack_D（ラックホルダー4）

            // 設定値
            bool autoDetection = setting.RackSetting.EnableAutoDetection;
            // Each of stacks A to D takes three consecutive slots: A gets 1-3, B 4-6, C 7-9 and D
            // 10-12.
            string trayTypeL = setting.RackSetting.RackTypeMap[RackPositionID.Changer_A];
            string trayTypeM = setting.RackSetting.RackTypeMap[RackPositionID.Changer_B];
            string trayTypeR = setting.RackSetting.RackTypeMap[RackPositionID.Changer_C];
            string trayType4 = setting.RackSetting.RackTypeMap[RackPositionID.Changer_D];
            MTPOrderType manualSamplingOrder = setting.RackSetting.MTPOrder;

            // オートサンプラ自動検出の場合はCBMを参照して取得する
            if (autoDetection)
            {
                // With auto detection each stack's rack code is read from the device in the order
                // A, B, C, D. The first failure returns an empty string, and on success the order
                // is fixed to column major.
                trayTypeL = GetTrayType("RackChangerStack_A", properties);
                if (string.IsNullOrEmpty(trayTypeL))
                {
                    return string.Empty;
                }

                trayTypeM = GetTrayType("RackChangerStack_B", properties);
                if (string.IsNullOrEmpty(trayTypeM))
                {
                    return string.Empty;
                }

                trayTypeR = GetTrayType("RackChangerStack_C", properties);
                if (string.IsNullOrEmpty(trayTypeR))
                {
                    return string.Empty;
                }

                trayType4 = GetTrayType("RackChangerStack_D", properties);
                if (string.IsNullOrEmpty(trayType4))
                {
                    return string.Empty;
                }

                // サンプリングオーダーは自動検知の場合は固定
                manualSamplingOrder = MTPOrderType.ColumnMajor;
            }

            // サンプリング方向
            int rackOrder = 0;
            StringBuilder tray = new StringBuilder();
            // The rack order is read as in the MP builder but only passed through, because the
            // changer grid in GetSingleTrayDescription does not use it.
            if (properties.Exists(m => m.Name == "RackOrder"))
            {
                // サンプリング方向取得
                rackOrder = (properties.First(x => x.Name == "RackOrder").Symbol as IIntProperty).Value.GetValueOrDefault();
            }
            tray.Append(GetSingleTrayDescription(1, trayTypeL, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            tray.Append(GetSingleTrayDescription(2, trayTypeL, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            tray.Append(GetSingleTrayDescription(3, trayTypeL, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            tray.Append(GetSingleTrayDescription(4, trayTypeM, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            tray.Append(GetSingleTrayDescription(5, trayTypeM, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            tray.Append(GetSingleTrayDescription(6, trayTypeM, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            tray.Append(GetSingleTrayDescription(7, trayTypeR, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            tray.Append(GetSingleTrayDescription(8, trayTypeR, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            tray.Append(GetSingleTrayDescription(9, trayTypeR, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            tray.Append(GetSingleTrayDescription(10, trayType4, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            tray.Append(GetSingleTrayDescription(11, trayType4, autoDetection, manualSamplingOrder, rackOrder, samplerType));
            tray.Append(GetSingleTrayDescription(12, trayType4, autoDetection, manualSamplingOrder, rackOrder, samplerType));

            // ワークトレイ
            RackDefinitions define = new RackDefinitions();
            // As in the MP builder, the work tray closes the list.
            tray.Append(define.GetTrayDescription(TrayType.DummyTray.ToStringExt(), true));
            return tray.ToString();
        }

        /// <summary>
        ///     トレイステータス生成（通常）
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="properties"></param>
        /// <param name="samplerType"></param>
        /// <returns></returns>
        private string CreateDescriptionNormal(IRackSettings setting, List<ICMProperty> properties, SamplerType samplerType)
        {
            /*モデル・トレイ切り替え
                ・自動検知の場合の判断方針
                  -RackTypeがDDKに定義が登録されている場合                   ⇒DDKのキーを参照しトレイ種類を判断
                  -値の取得に失敗している場合                                     ⇒エラー
             */
            string trayType = setting.RackSetting.RackTypeMap[RackPositionID.Normal];
            // With auto detection the device's RackType code replaces the configured type, and a
            // failed lookup returns an empty string.
            if (setting.RackSetting.EnableAutoDetection)
            {
                trayType = GetTrayType("RackType", properties);
                if (string.IsNullOrEmpty(trayType))
                {
                    return string.Empty;
                }
            }
            
            //ElementAutoトレイステータス文字列を作成する

            RackDefinitions define = new RackDefinitions();
            // No slot number or position is filled in here. Only the direction placeholder is
            // replaced below, and only for tray types accepted by NeedsMTPOrder.
            string tray = define.GetTrayDescription(trayType, setting.RackSetting.EnableAutoDetection);
            if (NeedsMTPOrder(trayType))
            {
                // mtp_order（垂直/水平）はトレイによらず変更可能
                if (setting.RackSetting.MTPOrder == MTPOrderType.ColumnMajor)
                {
                    // Unlike the MP and changer builders, this uses the configured MTPOrder even
                    // when auto detection is on.
                    tray = tray.Replace("[enum]", "SawV");
                }
                else
                {
                    tray = tray.Replace("[enum]", "SawH");
                }

                // MTP定義の場合は出来合いを使う
                if (trayType == TrayType.DummyTray.ToString())
                {
                    // A tray type equal to DummyTray's ToString text gives an empty result instead
                    // of a template.
                    return string.Empty;
                }
            }
            return tray;
        }

        /// <summary>
        ///     一部のトレイで設定可能なMTPオーダー
        /// </summary>
        private static bool NeedsMTPOrder(string trayType)
        { 
	        // Matching is exact, case-sensitive string equality against each enum's ToString text.
	        // DummyTray counts as a type whose order can be set.
	        if (trayType == TrayType.Plate_MTP96.ToString()
		        || trayType == TrayType.Plate_DWP96.ToString()
		        || trayType == TrayType.Plate_MTP384.ToString()
		        || trayType == TrayType.Plate_DWP384.ToString()
		        || trayType == TrayType.Rack_DeepWell384_Cool.ToString()
		        || trayType == TrayType.Rack_DeepWell96_Cool.ToString()
		        || trayType == TrayType.Rack_MTP384_Cool.ToString()
		        || trayType == TrayType.Rack_MTP96_Cool.ToString()
		        || trayType == TrayType.DummyTray.ToString())
	        {
		        return true ;
	        }

	        return false;
        }
        #endregion

        #region ◆Dictionary
        /// <summary>
        /// Several rack codes share one tray type, for example the changer and multiplate plates, and
        /// both ChangerRack and MPNone map to the work tray (DummyTray). Lookup is by code, so duplicate keys
        /// would throw when the instance is created.
        /// </summary>
        private readonly Dictionary<RackCode, TrayType> _rackToTrayMap = new Dictionary<RackCode, TrayType>()
        {
            { RackCode.ChangerNone, TrayType.DummyRack },
            { RackCode.Rack1p5ml_105, TrayType.Rack_1p5ml_105 },
            { RackCode.Rack1p5ml_70, TrayType.Rack_1p5ml_70 },
            { RackCode.Control, TrayType.Control },
            { RackCode.RackMTP96_Cool, TrayType.Rack_MTP96_Cool },
            { RackCode.RackMTP384_Cool, TrayType.Rack_MTP384_Cool },
            { RackCode.RackDeepWell96_Cool, TrayType.Rack_DeepWell96_Cool },
            { RackCode.RackDeepWell384_Cool, TrayType.Rack_DeepWell384_Cool },
            { RackCode.ChangerMTP384, TrayType.Plate_MTP384 },
            { RackCode.ChangerMTP96, TrayType.Plate_MTP96 },
            { RackCode.Changer1p5ml, TrayType.Plate_1p5ml },
            { RackCode.ChangerDWP384, TrayType.Plate_DWP384 },
            { RackCode.ChangerDWP96, TrayType.Plate_DWP96 },
            { RackCode.MP1p5ml, TrayType.Plate_1p5ml },
            { RackCode.MPDWP96, TrayType.Plate_DWP96 },
            { RackCode.MPMTP96, TrayType.Plate_MTP96 },
            { RackCode.MPDWP384, TrayType.Plate_DWP384 },
            { RackCode.MPMTP384, TrayType.Plate_MTP384 },
            { RackCode.ChangerRack, TrayType.DummyTray },
            { RackCode.MPNone, TrayType.DummyTray },
            { RackCode.RackNone, TrayType.DummyRack },
        };
        #endregion

        #region ◆プロパティ取得
        /// <summary>
        ///     プロパティ取得
        /// </summary>
        /// <param name="type">CmDDKのプロパティタイプ</param>
        /// <param name="ddkKey">対応するDDKのID</param>
        /// <param name="property">プロパティ</param>
        /// <param name="ucKey">UCキー</param>
        /// <param name="updator">プロパティを更新可能かどうかを決めるクラス</param>
        /// <param name="deviceSettings">CmDDKデバイス設定</param>
        /// <param name="properties">ドライバープロパティリスト</param>
        /// <returns></returns>
        public ICMProperty GetTrayDescriptionProperty(PropertyType type, string ddkKey, IProperty property, string ucKey, IPropertyUpdator updator, IDeviceSettings deviceSettings, List<ICMProperty> properties)
        {
            // Every call creates a new TrayStatusProperty, and this factory is passed to it as the
            // last argument.
            return new TrayStatusProperty(type, ddkKey, property, ucKey, updator, deviceSettings, properties, this);
        }
        #endregion
    }
}
