/*
 * Builds a structured data item that holds a carrier flag and a purge flag for each of four
 * injectors (Inj1 to Inj4), as used by the oven ready check. The constructor stores the injector
 * configuration and then builds all eight flags from it. Each flag is available only when that
 * injector's flow control is in use and the injector is assigned to a line. Purge flags also need
 * purge flow to be enabled. CreateChanged passes the same configuration on, so a changed copy is
 * built from the same settings.
 */
using System.Linq.Expressions;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
  /// <summary>
  /// オーブンレディチェック時のInj装置各装置のラインフロー値利用データクラス
  /// </summary>
  public class ReadyCheckInjFlows : StructDataBase<ReadyCheckInjFlows>
  {
    /// <summary>
    /// Identifier handed to the base class as this item's data ID.
    /// </summary>
    public static readonly string DATA_ID = "InjFlowsReady";

    /// <summary>
    /// Inj1のキャリアガスフロー利用の有無
    /// </summary>
    public BoolData Car1Ready { get; private set; }

    /// <summary>
    /// Inj1のパージガスフロー利用の有無
    /// </summary>
    public BoolData Purge1Ready { get; private set; }

    /// <summary>
    /// Inj2のキャリアガスフロー利用の有無
    /// </summary>
    public BoolData Car2Ready { get; private set; }

    /// <summary>
    /// Inj2のパージガスフロー利用の有無
    /// </summary>
    public BoolData Purge2Ready { get; private set; }

    /// <summary>
    /// Inj3のキャリアガスフロー利用の有無
    /// </summary>
    public BoolData Car3Ready { get; private set; }

    /// <summary>
    /// Inj3のパージガスフロー利用の有無
    /// </summary>
    public BoolData Purge3Ready { get; private set; }

    /// <summary>
    /// Inj4のキャリアガスフロー利用の有無
    /// </summary>
    public BoolData Car4Ready { get; private set; }

    /// <summary>
    /// Inj4のパージガスフロー利用の有無
    /// </summary>
    public BoolData Purge4Ready { get; private set; }

    /// <summary>
    /// Kept so that Initialize and CreateChanged can both read the same injector settings.
    /// </summary>
    private GCInjModules _injsConfig;

    /// <summary>
    /// Whether the whole item exists comes from ExistReadyCheckInjFlow on the configuration. The
    /// field must be assigned before Initialize, because Initialize reads the configuration only
    /// through it.
    /// </summary>
    public ReadyCheckInjFlows(GCInjModules injsConfig)
      : base(DATA_ID, MethodResource.InjFlowReady, injsConfig.ExistReadyCheckInjFlow(), false)
    {
      this._injsConfig = injsConfig;
      this.Initialize();
    }

    public override IIDData CreateChanged(IValueAbstruct value)
    {
      // Passes the stored configuration along with the new value, so the changed instance gets the
      // same constructor input.
      return base.CreateChangedWithParams(value, this._injsConfig);
    }

    private void Initialize()
    {
      // Each flag's ID is taken from its own property name through the lambda, so the IDs follow
      // any property rename.
      PropertyNameGetter n = new PropertyNameGetter();
      this.Car1Ready = this.CreateCarrier(this._injsConfig.Inj1,
        n.GetName<BoolData>(() => this.Car1Ready),
        MethodResource.ReadyCheckInjCarrierFormat);
      this.Purge1Ready = this.CreatePurge(this._injsConfig.Inj1,
        n.GetName<BoolData>(() => this.Purge1Ready),
        MethodResource.ReadyCheckInjPurgeFormat);

      this.Car2Ready = this.CreateCarrier(this._injsConfig.Inj2,
        n.GetName<BoolData>(() => this.Car2Ready),
        MethodResource.ReadyCheckInjCarrierFormat);
      this.Purge2Ready = this.CreatePurge(this._injsConfig.Inj2,
        n.GetName<BoolData>(() => this.Purge2Ready),
        MethodResource.ReadyCheckInjPurgeFormat);

      this.Car3Ready = this.CreateCarrier(this._injsConfig.Inj3,
        n.GetName<BoolData>(() => this.Car3Ready),
        MethodResource.ReadyCheckInjCarrierFormat);
      this.Purge3Ready = this.CreatePurge(this._injsConfig.Inj3,
        n.GetName<BoolData>(() => this.Purge3Ready),
        MethodResource.ReadyCheckInjPurgeFormat);

      this.Car4Ready = this.CreateCarrier(this._injsConfig.Inj4,
        n.GetName<BoolData>(() => this.Car4Ready),
        MethodResource.ReadyCheckInjCarrierFormat);
      this.Purge4Ready = this.CreatePurge(this._injsConfig.Inj4,
        n.GetName<BoolData>(() => this.Purge4Ready),
        MethodResource.ReadyCheckInjPurgeFormat);
    }

    private BoolData Create(InjModuleConfig injConfig, string id, string nameFormat, bool isAvailable)
    {
      // The display name is the resource format filled with the injector's configured name as the
      // only argument.
      var name = string.Format(nameFormat, injConfig.Name.GetStringValue());

      return new BoolData(
        id,
        name,
        true,
        isAvailable,
        false,
        MethodResource.BoolExecution_DisplayTrue,
        MethodResource.BoolExecution_DisplayFalse);
    }

    private BoolData CreateCarrier(InjModuleConfig injConfig, string id, string nameFormat)
    {
      // For example, an injector whose flow control is in use but whose line number is NotInLine
      // gets an unavailable carrier flag.
      var isAvailable = injConfig.InjFlowCtrl.IsUsing() &&
        injConfig.LineNo.GetEnumValue() != ELineNo.NotInLine;

      return Create(injConfig, id, nameFormat, isAvailable);
    }

    private BoolData CreatePurge(InjModuleConfig injConfig, string id, string nameFormat)
    {
      // With flow control in use and a line assigned but purge flow disabled, the carrier flag is
      // available and the purge flag is not.
      var isAvailable = injConfig.InjFlowCtrl.IsUsing() &&
        injConfig.LineNo.GetEnumValue() != ELineNo.NotInLine &&
        injConfig.InjFlowCtrl.IsEnabledPurgeFlow();

      return Create(injConfig, id, nameFormat, isAvailable);
    }
  }
}
