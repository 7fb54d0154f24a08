/*
 * Turns an autosampler's configured capabilities into the value types the Chromeleon DDK needs to
 * create an inject handler. CreateDDKInjectHandler first builds a method process interface from
 * the device's CBM configuration and default method settings. It then queries that interface
 * through whichever autosampler interfaces it implements: vial positions become named integer
 * values 1..N, and the valid injection volumes give the minimum, maximum and decimal places of a
 * double type whose unit comes from the default volume. When no vial range can be found it returns
 * null; when no volume range exists it falls back to 0..float.MaxValue with one decimal place.
 * Both converter methods ignore their arguments and return a new DefaultInjectionInfoConverter.
 */
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{

    /// <summary>
    /// Factory that collects information about injectors and generates a converter.
    /// </summary>
    public class DefaultInjectHandlingInfoFactory : IInjectHandlingInfoFactory
    {
        #region IInjectHandlingInfoFactory メンバー
        /// <summary>
        /// Creates the DDK inject handler.
        /// </summary>
        /// <param name="ddk">The DDK.</param>
        /// <param name="device">The device.</param>
        /// <param name="injectorInfo">The injector info.</param>
        /// <param name="packageKey">Type of the package.</param>
        /// <param name="deviceSettings">The device settings.</param>
        /// <returns></returns>
        /// <remarks>
        /// デバイス設定のコンフィグ情報から、注入情報ハンドラを生成する
        /// </remarks>
        public IInjectHandler CreateDDKInjectHandler(IDDK ddk, IDevice device, IUCInjectorInfo injectorInfo,
            string packageKey, IDeviceSettings deviceSettings)
        {
            // Configに記述されているコンフィグを取得する
            IUCProcessIFBase processIf = GetProcessIfWithDefaultConfig(packageKey, deviceSettings);

            // Injectorのサポート情報取得
            InjectorInfoService injectorInfoService = new InjectorInfoService();
            // The injector type ID is passed to every later query, so positions, volumes and unit
            // are all read for this one injector.
            string injectorID = injectorInfoService.GetInjectorTypeID(injectorInfo);

            #region Collect Vial Information  - バイアル情報を集める
            // processIf is null when the device has no CBM configuration. Both casts inside
            // TryGetVialRange then fail, the key comes back false, and this method returns null.
            KeyValuePair<bool, List<string>> tryGetVialRange = TryGetVialRange(injectorID, processIf);
            if (!tryGetVialRange.Key)
            {
                // With no vial information no DDK handler is created, and the volume information
                // below is never gathered.
                return null;
            }
            List<string> vialRange = tryGetVialRange.Value;
            // Each position string is named by its 1-based index. For example, positions A1, A2,
            // A3 give the range 1..3 with A1=1, A2=2, A3=3; an empty list passes CreateInt(1, 0).
            ITypeInt vialTypeInt = ddk.CreateInt(1, vialRange.Count);
            for (int i = 0; i < vialRange.Count(); i++)
            {
                vialTypeInt.AddNamedValue(vialRange[i], i + 1);
            }
            #endregion

            #region Collect Volume Infomraiton  - 注入量情報を集める
            KeyValuePair<bool, string> tryGetVolumeUnit = TryGetVolumeUnit(injectorID, processIf);
            // When the process interface is not an IUCProcessIFAutosampler, no unit is read and
            // the unit stays empty.
            string volumeUnit = tryGetVolumeUnit.Key ? tryGetVolumeUnit.Value : string.Empty;

            double injectionVolumeMinValue;
            double injectionVolumeMaxValue;
            int decimalPlaces;
            bool tryGetVolumeRange = TryGetVolumeRange(injectorID, processIf,
                out injectionVolumeMinValue, out injectionVolumeMaxValue, out decimalPlaces);
            if (!tryGetVolumeRange)
            {
                //バイアル変更の場合は注入量の設定がないのでこうなる。
                injectionVolumeMinValue = 0;
                // float.MaxValue is widened to double here, so the upper bound is about 3.4e38
                // rather than double.MaxValue.
                injectionVolumeMaxValue = float.MaxValue;
                decimalPlaces = 1;
            }

            // 注入量情報 - 桁数を考慮したタイプ情報を作る
            ITypeDouble amountTypeDouble = ddk.CreateDouble(injectionVolumeMinValue, injectionVolumeMaxValue, decimalPlaces);
            amountTypeDouble.Unit = volumeUnit;
            #endregion

            // ハンドラ作成
            return device.CreateInjectHandler(amountTypeDouble, vialTypeInt);
        }
        /// <summary>
        /// Creates the position name converter.
        /// </summary>
        /// <param name="deviceSettings">The device settings.</param>
        /// <returns></returns>
        public IInjectionInfoConverter CreatePositionNameConverter(IDeviceSettings deviceSettings)
        {
            // A fresh converter is returned on every call, so converters are never shared between
            // handlers.
            return new DefaultInjectionInfoConverter();
        }
        /// <summary>
        /// 位置名変換クラスを生成する
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="ucInjectorID">The UC injector ID.</param>
        /// <returns></returns>
        public IInjectionInfoConverter CreatePositionNameConverter(IConfiguration configuration, string ucInjectorID)
        {
            // Same as the other overload: the configuration and injector ID are not used.
            return new DefaultInjectionInfoConverter();
        }
        #endregion
        #region IInjectHandlingInfoFactory メソッド(public)

        /// <summary>  
        /// Gets the process if.
        /// </summary>
        /// <param name="packageKey">Type of the package.</param>
        /// <param name="deviceSettings">The device settings.</param>
        /// <returns></returns>
        public IUCProcessIFMethod GetProcessIfWithDefaultConfig(string packageKey, IDeviceSettings deviceSettings)
        {
            //configを取得する
            string deviceConfig = deviceSettings.CBMConfiguration;
            // A missing or empty configuration returns null before any process interface is
            // created. The interface casts in the Try methods then treat the device as having no
            // injector capabilities.
            if (string.IsNullOrEmpty(deviceConfig))
            {
                return null;
            }

            //メソッド用processIFのインスタンス化
            UCCreator ucCreator = new UCCreator(packageKey);
            IUCProcessIFMethod processIf = ucCreator.CreateProcessIF(deviceSettings.ModuleID) as IUCProcessIFMethod;

            //コンフィグ、デフォルトメソッドを登録
            processIf.SetConfigSettings(deviceConfig);
            string defaultMethodSettings;
            // The default method is read only after SetConfigSettings and is then applied as the
            // method settings, so the returned interface carries both this device's configuration
            // and its default method.
            processIf.GetDefaultMethodSettings(out defaultMethodSettings);
            processIf.SetMethodSettings(defaultMethodSettings);

            return processIf;
        }


        /// <summary>
        /// Injectorの注入量設定の取得
        /// </summary>
        /// <param name="injectorID">The injector ID.</param>
        /// <param name="processIF">The process IF.</param>
        /// <param name="minValue">The min value.</param>
        /// <param name="maxValue">The max value.</param>
        /// <param name="decimalPlaces">The decimal places.</param>
        /// <returns></returns>
        public bool TryGetVolumeRange(string injectorID, IUCProcessIFBase processIF, out double minValue, out double maxValue,
            out int decimalPlaces)
        {
            // Only interfaces implementing IUCProcessIFAutosamplerInjectionVolumes give a real
            // range. Every other path, including a null processIF, writes 0..float.MaxValue with
            // one decimal place and returns false.
            IUCProcessIFAutosamplerInjectionVolumes injectorIf = processIF as IUCProcessIFAutosamplerInjectionVolumes;

            //注入量情報を収集するインターフェースか？
            if (injectorIf != null)
            {
                // インジェクションボリュームモード情報を取得
                IUCInjectionVolumeEntry[] injectionVolumes;
                injectorIf.GetValidInjectionVolumes(injectorID, out injectionVolumes);

                //ハンドラに登録可能な注入量はないか？
                if (injectionVolumes.Count() == 0)
                {
                    //注入量調整できない
                    maxValue = float.MaxValue;
                    minValue = 0;
                    decimalPlaces = 1;
                    return false;
                }

                // Sorting by volume makes the first and last entries the minimum and maximum,
                // whatever order the interface reports them in.
                List<IUCInjectionVolumeEntry> sortedInjectionVolumes =
                    injectionVolumes.OrderBy(one => one.InjectionVolume).ToList();

                minValue = sortedInjectionVolumes.First().InjectionVolume;
                maxValue = sortedInjectionVolumes.Last().InjectionVolume;

                var getter = new DecimalPlacesGetService();
                // Precision comes from the step between the two smallest volumes, or from the
                // volume itself when there is only one. For example, volumes 2.0, 0.5, 1.0 sort to
                // 0.5, 1.0, 2.0, giving a step of 0.5, so the service is asked about 0.5; a single
                // volume of 2.5 is asked about directly. Two equal smallest volumes give a step of
                // 0.
                decimalPlaces = sortedInjectionVolumes.Count() < 2
                    ? getter.GetDecimalPlaces(sortedInjectionVolumes[0].InjectionVolume)
                    : getter.GetDecimalPlaces(sortedInjectionVolumes[1].InjectionVolume - sortedInjectionVolumes[0].InjectionVolume);
                return true;
            }

            // 対象外のため、常識的な値を出力
            maxValue = float.MaxValue;
            minValue = 0;
            decimalPlaces = 1;
            return false;
        }

        /// <summary>
        /// 対象Injectorのバイアル位置文字列取得
        /// </summary>
        /// <param name="injectorID">The injector ID.</param>
        /// <param name="processIF">The process IF.</param>
        /// <returns></returns>
        public KeyValuePair<bool, List<string>> TryGetVialRange(string injectorID, IUCProcessIFBase processIF)
        {
            // Two strategies are tried in turn. An interface that lists valid positions is used
            // directly; otherwise a plain autosampler is walked position by position. The key is
            // false only when processIF implements neither, and then the list is empty.
            IUCProcessIFAutosamplerVialPositions injectorIf = processIF as IUCProcessIFAutosamplerVialPositions;

            //バイアルポジション情報を収集するインターフェースか？
            if (injectorIf != null)
            {
                // 有効なバイアルポジション情報を取得
                IUCVialPositionEntry[] vialPositions;
                injectorIf.GetValidVialPositions(injectorID, out vialPositions);

                List<string> vialPositionStrings = new List<string>();
                // Positions keep the order the interface returns them in, and that order fixes
                // their 1-based numbers in CreateDDKInjectHandler.
                foreach (var vialPosition in vialPositions)
                {
                    vialPositionStrings.Add(vialPosition.VialPosition);
                }
                return new KeyValuePair<bool, List<string>>(true, vialPositionStrings);
            }

            IUCProcessIFAutosampler injectorIfForPlate = processIF as IUCProcessIFAutosampler;

            //全てのバイアルのデフォルト値を探して、前後に広げて行って、変化が無くなったら終了
            if (injectorIfForPlate != null)
            {
                List<string> vialPositionStrings = new List<string>();

                string defaultVialPosition;
                // The walk starts from the injector's default vial and first moves backwards to
                // find the first position.
                injectorIfForPlate.GetDefaultVial(injectorID, out defaultVialPosition);

                //前方向
                for (int i = int.MaxValue; 0 < i; i--)
                {
                    string nextVialPosition = string.Empty;
                    //変化が無くなったら終わり
                    injectorIfForPlate.IncrementVial(injectorID, defaultVialPosition, -1, out nextVialPosition);
                    // IncrementVial returning the same position is taken as the first vial being
                    // reached. The int.MaxValue counter only caps the number of steps.
                    if (defaultVialPosition == nextVialPosition)
                    {
                        //ループ回数オーバーで抜けたのと同じ意味。（今回のケースでは）
                        break;
                    }
                    // When this loop ends, defaultVialPosition holds the first position, which is
                    // where the forward walk starts.
                    defaultVialPosition = nextVialPosition;
                }

                //後ろ方向
                for (int i = int.MaxValue; 0 < i; i--)
                {
                    string nextVialPosition = string.Empty;
                    //変化が無くなったら終わり
                    injectorIfForPlate.IncrementVial(injectorID, defaultVialPosition, 1, out nextVialPosition);

                    // Each position is added before the end test, so the last position, the one
                    // IncrementVial does not move past, is still included. Example: with positions
                    // 1, 2, 3 and default 2, the backward walk reaches 1; the forward walk then
                    // adds 1, 2 and 3, and stops when incrementing 3 returns 3.
                    vialPositionStrings.Add(defaultVialPosition);
                    if (defaultVialPosition == nextVialPosition)
                    {
                        //ループ回数オーバーで抜けたのと同じ意味。（今回のケースでは）
                        break;
                    }

                    defaultVialPosition = nextVialPosition;
                }
                return new KeyValuePair<bool, List<string>>(true, vialPositionStrings);
            }
            return new KeyValuePair<bool, List<string>>(false, new List<string>());
        }

        /// <summary>
        /// 注入量単位取得
        /// </summary>
        /// <param name="injectorID">The injector ID.</param>
        /// <param name="processIF">The process IF.</param>
        public KeyValuePair<bool, string> TryGetVolumeUnit(string injectorID, IUCProcessIFBase processIF)
        {
            IUCProcessIFAutosampler injectorIf = processIF as IUCProcessIFAutosampler;
            if (injectorIf == null)
            {
                return new KeyValuePair<bool, string>(false, string.Empty);
            }
            // Only the unit from GetDefaultVolume is used; the default volume value itself is
            // discarded.
            double dummy;
            string volumeUnit;
            injectorIf.GetDefaultVolume(injectorID, out dummy, out volumeUnit);
            return new KeyValuePair<bool, string>(true, volumeUnit);
        }
        #endregion
    }
}
