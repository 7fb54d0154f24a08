/*
 * Declares the shared enums and the pluggable interfaces that the Chromeleon driver layer calls
 * into. These cover method pre-validation, inject handling and position or volume conversion, PDA
 * property types, default value filling, property updates, sample entries, preflight actions,
 * solvent recalculation and tray descriptions. The inject handler factory and the PDA type factory
 * creator both build their products from the DDK handle, a package key and the device settings.
 * Results come back as plain values, bool flags, or wrapper types such as InjInfoConvertResult and
 * OverallValidateResult.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using UCSystemConfiguration = Calvetix.ChromeleonGCDriver.AbstructInstrument.IConfiguration;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// メソッド切り替えをOverlapさせるかどうかの列挙型です。
    /// </summary>
    public enum MethodOverlapModes
    {
        /// <summary>
        /// 設定が存在しない場合。
        /// </summary>
        None,

        /// <summary>
        /// Overlapの設定を明示的に行った場合の設定です。
        /// </summary>
        Enabled,

        /// <summary>
        /// Overlapによる否定の設定を行った場合の設定です。
        /// </summary>
        Disabled,
    }

    /// <summary>
    /// Bit flags, so options combine with bitwise OR: NeedsMonitoring | Executable is 0x2 | 0x8 =
    /// 0xA, and each bit can still be tested on its own.
    /// </summary>
    [Flags]
    public enum PropertyOption
    {
        /// <summary>
        /// None is zero, so HasFlag(None) is true for every value; test for "no options" with
        /// equality instead.
        /// </summary>
        None = 0x0,

        IsInvalid = 0x1,
        // Propertyを毎回Updateする
        NeedsMonitoring = 0x2,

        IsSystemCehckProperty = 0x4,

        Executable = 0x8,
    }

    /// <summary>
    /// Propertyのカテゴリーを表す列挙型です。
    /// </summary>
    public enum PropertyCategory
    {
        /// <summary>
        /// 設定されていない場合。
        /// </summary>
        None,

        /// <summary>
        /// 装置の構成に関するもの。
        /// </summary>
        Config,

        /// <summary>
        /// 分析方法に関するもの。
        /// </summary>
        Method,

        /// <summary>
        /// 装置の状態を表すもの。
        /// </summary>
        Status,

        /// <summary>
        /// 装置にコマンド、アクションを送信する場合に該当するPropertyのこと。
        /// </summary>
        Action,

        /// <summary>
        /// 装置の診断機能を実行するための制御のPropertyのこと。
        /// </summary>
        SystemCheck,

        /// <summary>
        /// 上記以外のこと。
        /// </summary>
        Other,
    }

    /// <summary>
    /// Values number up from None = 0 in declaration order, so a default-initialised field reads as
    /// None and comparisons such as state &gt;= Executing follow this order.
    /// </summary>
    public enum SequenceState
    {
        None,

        Scheduled,

        PreSequence,

        Executing,

        PostSequence,

        Complete,
    }

    /// <summary>
    /// The device settings, the whole CM property list and the run context are checked together,
    /// and the outcome comes back as one OverallValidateResult.
    /// </summary>
    public interface IDriverMethodPreValidator
    {
        OverallValidateResult Validate(IDeviceSettings deviecSettings, List<ICMProperty> cmProeprties, IRunContext runContext);
    }

    /// <summary>
    /// The two CreatePositionNameConverter overloads differ in their source: one uses Chromeleon
    /// device settings, the other the UC system configuration plus a UC injector ID.
    /// </summary>
    public interface IInjectHandlingInfoFactory
    {
        /// <summary>
        /// Builds the DDK-side inject handler from the Chromeleon device, the UC injector
        /// description, the package key and the settings.
        /// </summary>
        IInjectHandler CreateDDKInjectHandler(IDDK ddk, IDevice device, IUCInjectorInfo injectorInfo, string packageKey, IDeviceSettings deviceSettings);
        /// <summary>
        /// UC Injectorに複数のPositionが存在する場合、Chromeleonで登録されているPositionのPosition名に対して、UCに渡すPosition名に変換処理を行うConverterを作成します。
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <returns></returns>
        IInjectionInfoConverter CreatePositionNameConverter(IDeviceSettings deviceSettings);
        /// <summary>
        /// UCから受け取った情報をDDKへ渡すときにConverterを利用することを許容します
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="ucInjectorID"></param>
        /// <returns></returns>
        IInjectionInfoConverter CreatePositionNameConverter(UCSystemConfiguration configuration, string ucInjectorID);
    }

    /// <summary>
    /// Chromeleon上の表示と、UC側の変換を行うクラスのインターフェース。
    /// </summary>
    public interface IInjectionInfoConverter
    {
        /// <summary>
        /// The sample type is an input, so the same Chromeleon volume may convert to different UC
        /// values for different sample types; the result comes wrapped rather than as a bare
        /// double.
        /// </summary>
        InjInfoConvertResult<double> ToUCVolume(double ddkVolume, SampleType ddkSampleType);

        /// <summary>
        /// Converts a Chromeleon position name for the given sample type into the UC position name,
        /// again wrapped in a conversion result.
        /// </summary>
        InjInfoConvertResult<string> ToUCPosition(string ddkPosition, SampleType ddkSampleType);
    }

    /// <summary>
    /// Error response時にLostConnectionモードへ移行を行うクラス。
    /// </summary>
    public interface ILostConnectionHandler
    {
        void NotifyLostCommunication();
    }

    /// <summary>
    /// PDAの波長情報PropertyのTypeを生成するクラスです。
    /// </summary>
    public interface IPDAChannelPropertyTypeFactory
    {
        /// <summary>
        /// 波長情報出力用のPropertyを作成する時に利用するTypeを生成する。
        /// </summary>
        /// <returns></returns>
        ITypeDouble CreateWavelengthType();

        /// <summary>
        /// バンド幅情報出力用のPropertyを作成する時に利用するTypeを生成する。
        /// </summary>
        /// <returns></returns>
        ITypeDouble CreateBunchWidthType();

        /// <summary>
        /// These update methods return void and take an existing IDoubleProperty, so they change
        /// that property's defaults in place instead of building a new type.
        /// </summary>
        void UpdateDefaultValueFromWavelength(IDoubleProperty property);

        void UpdateDefaultValueToWavelength(IDoubleProperty property);

        void UpdateDefaultValueStep(IDoubleProperty property);
    }

    /// <summary>
    /// Chooses and builds the PDA property type factory from the DDK handle, package key and device
    /// settings.
    /// </summary>
    public interface IPDAChannelPropertyTypeFactoryCreator
    {
        IPDAChannelPropertyTypeFactory Create(IDDK ddk, string packageKey, IDeviceSettings config);
    }

    public interface IPreflightCommandAction
    {
        void Execute(CommandEventArgs args);
    }

    /// <summary>
    /// デフォルト値適応後のPropertyValue内容をメソッドに戻す為のクラスのインターフェース
    /// </summary>
    public interface IProcessDefaultValueCreator
    {
        /// <summary>
        /// Builds default values for one module from the full list of CM properties.
        /// </summary>
        List<IPropertyValueInternal> CreateDefault(ModuleUniqueID uid, List<ICMProperty> allProperties);
        /// <summary>
        /// Takes a step's values and an initial default collection for the same module ID, and
        /// returns a list with the defaults applied.
        /// </summary>
        List<IPropertyValueInternal> FillByDefault(ModuleUniqueID uid, List<IPropertyValueInternal> stepValueCollection, List<IPropertyValueInternal> defaultInitialCollection);
    }

    /// <summary>
    /// ChromeleonのPropertyを更新するクラスのインターフェイスです。
    /// </summary>
    public interface IPropertyUpdator
    {
        /// <summary>
        /// Applies one UC key/value to one DDK property; the bool tells the caller whether the
        /// update was made.
        /// </summary>
        bool UpdateProperty(IProperty targetDDKproperty, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue keyValue);
    }

    public interface ISampleEntriesFactory
    {
        /// <summary>
        /// Turns the preflight view of a Chromeleon sequence into SampleEntry objects using the UC
        /// configuration; the logger is passed in per call.
        /// </summary>
        List<SampleEntry> CreateSampleEntries(Dionex.Chromeleon.Symbols.ISequencePreflight sequence, UCSystemConfiguration config, DriverLogger logger);
    }

    public interface ISetPropertyAction
    {
        /// <summary>
        /// SetPropertyActionを実行します。
        /// </summary>
        /// <param name="args">SetPropertyActionの実行に必要な情報</param>
        void Execute(SetPropertyEventArgs args);
    }

    /// <summary>
    /// Chromeleon Configで指定して対象がPreflightのタイミングでSetRampActionを実行する為のクラスのインターフェイスです。
    /// </summary>
    public interface ISetRampAction
    {
        /// <summary>
        /// Receives the ramp arguments at preflight; this is the ramp counterpart of
        /// ISetPropertyAction.Execute.
        /// </summary>
        void Execute(SetRampEventArgs args);
    }

    /// <summary>
    /// 溶媒優先を考慮して溶媒量を再計算する制御を行うクラスのインターフェースです。
    /// </summary>
    public interface ISolventCalculator
    {
        /// <summary>
        /// Calculate takes no configuration parameter, so the UC configuration reaches the
        /// calculator only through this setter.
        /// </summary>
        void SetConfiguration(UCSystemConfiguration configuration);
        /// <summary>
        /// Works on the whole batch entry preflight list at once, with the device order as an extra
        /// input.
        /// </summary>
        void Calculate(IBatchEntryPreflightList batchEntryPreflightList, int deviceOrder, DriverLogger _logger);
    }

    public interface ITrayDescriptionFactory
    {
        /// <summary>
        /// Builds the tray description text from the device settings and the current property list.
        /// </summary>
        string CreateDescription(IDeviceSettings deviceSettings, List<ICMProperty> properties);

        /// <summary>
        /// Returns a CM property that ties the DDK property under ddkKey to the UC key ucKey, and
        /// uses the given updator for writes.
        /// </summary>
        ICMProperty GetTrayDescriptionProperty(PropertyType type, string ddkKey, IProperty property, string ucKey, IPropertyUpdator updator, IDeviceSettings deviceSettings, List<ICMProperty> properties);
    }
}
