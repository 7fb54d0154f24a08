/*
 * Defines one module entry of a system check report as struct data with four string fields: item,
 * model, serial number and ROM. Each field starts empty and takes both its ID and its display name
 * from PropertyNameGetter applied to its own property. SystemCheckReportData passes a blank
 * instance when creating its module collection and fills a new one per module.
 */
using System.Linq.Expressions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
  public class SystemCheckModuleInfo : StructDataBase<SystemCheckModuleInfo>
  {
    public StringData Item { get; private set; }
    public StringData Model { get; private set; }
    public StringData SerialNo { get; private set; }
    public StringData ROM { get; private set; }

    public SystemCheckModuleInfo() : base(
      "SystemCheckModuleInfo",
      "SystemCheckModuleInfo",
      true,
      true)
    {
      // The fields are created here so they exist before any caller updates them.
      Initialize();
    }

    private void Initialize()
    {
      var nameGetter = new PropertyNameGetter();

      this.Item = new StringData(
        nameGetter.GetName(() => this.Item),
        nameGetter.GetName(() => this.Item),
        string.Empty,
        true,
        true);
      
      this.Model = new StringData(
        nameGetter.GetName(() => this.Model),
        nameGetter.GetName(() => this.Model),
        string.Empty,
        true,
        true);
      
      this.SerialNo = new StringData(
        nameGetter.GetName(() => this.SerialNo),
        nameGetter.GetName(() => this.SerialNo),
        string.Empty,
        true,
        true);

      this.ROM = new StringData(
        nameGetter.GetName(() => this.ROM),
        nameGetter.GetName(() => this.ROM),
        string.Empty,
        true,
        true);
    }
  }
}
