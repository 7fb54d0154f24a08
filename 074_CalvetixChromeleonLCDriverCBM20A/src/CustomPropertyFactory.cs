/*
 * Chooses a property factory for a device unit from its configured unit ID and provides the
 * default factory behaviour. The static method maps the unit ID to a unit-specific factory;
 * unknown IDs get a plain instance of this class. That default instance keeps the logger and
 * device control passed to Initialize, reports a fixed set of seven IDs as custom, and returns
 * empty property lists from every create method.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using static Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties.CMSystemStatusProperty;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Core = Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
  public class CustomPropertyFactory: ICustomPropertyFactory
  {
    private DriverLogger _logger;
    private IDeviceControl _deviceControl;

    /// <summary>
    /// For the PDA unit, deviceInfo is also written through its ref parameter, so the caller sees
    /// the change after the call returns.
    /// </summary>
    public static ICustomPropertyFactory CreateModulePropertyFactory(string packageKey, IDeviceSettings config, IPropertyUpdator updator, IDeviceControl deviceControl, ref ConnectedDeviceInfo deviceInfo)
    {
      ICustomPropertyFactory returnFactory = null;
      // Any unit ID that converts to Unknown, or to a value with no case below, falls through to
      // the default branch and gets this base factory.
      switch (config.UnitID.ToEnum(UnitID.Unknown))
      {
        case UnitID.SYSCON:
          returnFactory = new CustomPropertyFactorySyscon(packageKey, updator, ref deviceInfo);
          break;

        case UnitID.PUMP:
          returnFactory = new CustomPropertyFactoryPump( packageKey, updator);
          break;

        case UnitID.SAMPLER:
          returnFactory = new CustomPropertyFactoryAutosampler( packageKey, updator);
          break;

        case UnitID.OVEN:
          returnFactory = new CustomPropertyFactoryColumnOven( packageKey, updator);
          break;

        case UnitID.UVD:
          returnFactory = new CustomPropertyFactoryUVD( packageKey, updator);
          break;

        case UnitID.PDA:
          // The device control is stored only after the PDA factory has been constructed with the
          // same deviceInfo reference.
          returnFactory = new CustomPropertyFactoryPDA( packageKey, updator, ref deviceInfo);
          deviceInfo.PDADevice = deviceControl;
          break;

        case UnitID.FLD:
          returnFactory = new CustomPropertyFactoryFLD( packageKey, updator);
          break;

        case UnitID.RID:
          returnFactory = new CustomPropertyFactoryRID( packageKey, updator);
          break;

        case UnitID.AD:
          returnFactory = new CustomPropertyFactoryAD( packageKey, updator);
          break;

        case UnitID.SUBCON:
          returnFactory = new CustomPropertyFactorySubcon(packageKey, updator);
          break;

        default:
          returnFactory = new CustomPropertyFactory(updator);
          break;
      }
      return returnFactory;
    }

    public CustomPropertyFactory(IPropertyUpdator updator)
    {
    }

    /// <summary>
    /// Only the logger and device control are stored; ddk, config and ownerSymbolHelper are not
    /// kept. Both fields stay null until this runs.
    /// </summary>
    public void Initialize(IDDK ddk, IDeviceControl deviceControl, IDeviceSettings config, SymbolHelper ownerSymbolHelper, DriverLogger logger)
    {
        _logger = logger;
        _deviceControl = deviceControl;
    }

    /// <summary>
    /// The category is not checked, and matching is exact and case-sensitive, so "Vial" returns
    /// true but "vial" returns false.
    /// </summary>
    public bool IsCustomProperty(string ucID, PropertyCategory category)
    {
      switch (ucID)
      {
        case "Vial":
        case "Volume":
        case "Response":
        case "FromWavelength3D":
        case "ToWavelength3D":
        case "Step":
        case "Polarity":
          return true;

        default:
          return false;
      }
    }

    /// <summary>
    /// Each call returns a new empty list, so a caller can add to it without affecting other
    /// callers.
    /// </summary>
    public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
    {
      return new List<ICMProperty>();
    }

    public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
    {
      return new List<ICMProperty>();
    }

    /// <summary>
    /// The two overloads are told apart by interface type: one takes a control interface, the other
    /// a unified control interface.
    /// </summary>
    public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
    {
        List<ICMProperty> properties = new List<ICMProperty>();

        return properties;
    }

    public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
    {
        List<ICMProperty> properties = new List<ICMProperty>();

        return properties;
    }

    public List<ICMProperty> CreateCustomCommand()
    {
      return new List<ICMProperty>();
    }

    public List<ICMProperty> CreateOptionalProperties()
    {
      return new List<ICMProperty>();
    }
  }
}
