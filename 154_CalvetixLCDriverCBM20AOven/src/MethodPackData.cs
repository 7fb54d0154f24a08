/*
 * Maps oven method settings onto key/value properties, with one time-program property layered over
 * the base manager's generic handling. Description text comes from a shared resource set plus sets
 * chosen by oven model and by each installed valve's model. The time-program property is served by
 * a handler built from the model, port and valve models. Time-program IDs go to that handler in
 * get, set, check and describe calls, and all other IDs fall through to the base class. The
 * configuration properties take effect only when the load methods run.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Oven.Resources;
using Resources = Calvetix.LCDriver.CBM20A.Oven.Resources;
using Calvetix.LCDriver.CBM20A.Oven.ValDat;

namespace Calvetix.LCDriver.CBM20A.Oven
{
  public class MethodPropertyManager : UCPropertiyManager<MethodData>
  {
    /// <summary>
    /// Configuration read when the load methods choose resources and rebuild the handler. Changing
    /// it later has no effect until those loads run again.
    /// </summary>
    private EnumOvenType _model;
    private EnumModulePort _port;
    private bool _valveL_Installed;
    private bool _valveR_Installed;
    private EnumOvenValveModel _valveL_Model;
    private EnumOvenValveModel _valveR_Model;
    /// <summary>
    /// Built in the constructor from the defaults, then replaced each time
    /// LoadPropertyDescriptionComplexType runs.
    /// </summary>
    private ITimeProgramHandler _timeProgramHandler;
    /// <summary>
    /// Null until LoadPropertyDescriptionComplexType runs. GetDescription and GetDescriptions read
    /// it without a check.
    /// </summary>
    private IUCKeyIdentification _timeProgramDesc;
    /// <summary>
    /// IDs accepted directly by CheckResource. Only the time-program description's ID is ever
    /// added.
    /// </summary>
    private Dictionary<string, IUCKeyIdentification> _descDictEx;


    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MethodPropertyManager()
    {
      // The defaults are CTO30A, port value zero and no valves, so the handler built here reflects
      // these values rather than later property settings.
      _model = EnumOvenType.CTO30A;
      _port = 0;
      _valveL_Installed = false;
      _valveL_Model = EnumOvenValveModel.None;
      _valveR_Installed = false;
      _valveR_Model = EnumOvenValveModel.None;
      ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
      _timeProgramHandler = builder.CreateOvenTimeProgramDataHandler(_model, _port, _valveL_Model, _valveR_Model);
      _descDictEx = new Dictionary<string, IUCKeyIdentification>();
    }

    /// <summary>
    /// リソースを読み込む
    /// </summary>
    protected sealed override void LoadPropertyDescriptionSimpleType()
    {
      System.Resources.ResourceManager methodResource = NamedStrings.ResourceManager;
      System.Resources.ResourceManager driverResource = OvenMethod.ResourceManager;
      System.Resources.ResourceManager valveLResource = null;
      System.Resources.ResourceManager valveRResource = null;
      System.Resources.ResourceManager modelResource = null;

      // CTO30A gets its own set, and CTO20A, CTO20AC and CTO30AS share the CTO20AC set. Any other
      // model leaves modelResource null, so nothing model-specific is loaded.
      switch (Model)
      {
        case EnumOvenType.CTO30A:
          modelResource = CTO30A_Method.ResourceManager;
          break;

        case EnumOvenType.CTO20A:
        case EnumOvenType.CTO20AC:
        case EnumOvenType.CTO30AS:

          modelResource = CTO20AC_Method.ResourceManager;
          break;
      }


      // A valve's model is read only when that valve is installed. FCV12AH, FCV32AH and FCV36AH
      // map to the RVL2/RVR2 sets, and FCV14AH and FCV34AH map to RVL6/RVR6. None or any other
      // model loads nothing.
      if (ValveL_Installed)
      {
        switch (ValveL_Model)
        {
          case EnumOvenValveModel.FCV12AH:
          case EnumOvenValveModel.FCV32AH: 
          case EnumOvenValveModel.FCV36AH:
            valveLResource = RVL2_Method.ResourceManager;
            break;

          case EnumOvenValveModel.FCV14AH:
          case EnumOvenValveModel.FCV34AH:
            valveLResource = RVL6_Method.ResourceManager;
            break;
        }

      }

      if (ValveR_Installed)
      {
        switch (ValveR_Model)
        {
          case EnumOvenValveModel.FCV12AH:
          case EnumOvenValveModel.FCV32AH:
          case EnumOvenValveModel.FCV36AH:
            valveRResource = RVR2_Method.ResourceManager;
            break;

          case EnumOvenValveModel.FCV14AH:
          case EnumOvenValveModel.FCV34AH:
            valveRResource = RVR6_Method.ResourceManager;
            break;
        }

      }

      // Named strings load first, then the common descriptions, then the model, left-valve and
      // right-valve descriptions in that order. Null sets are skipped.
      LoadNamedStrings(methodResource);
      LoadDescriptions(driverResource);
      if (modelResource != null)
        LoadDescriptions(modelResource);
      if (valveLResource != null)
        LoadDescriptions(valveLResource);
      if (valveRResource != null)
        LoadDescriptions(valveRResource);
    }


    protected sealed override void LoadPropertyDescriptionComplexType()
    {
      // Rebuilds the handler from the current model, port and valve models. Valve models are
      // passed even when the matching Installed flag is false. Assigning through the indexer
      // replaces an earlier entry with the same ID instead of throwing on a repeated load.
      _timeProgramDesc = null;
      ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
      _timeProgramHandler = builder.CreateOvenTimeProgramDataHandler(_model, _port, _valveL_Model, _valveR_Model);
      _timeProgramDesc = _timeProgramHandler.CreateTimePropramDescription();

      _descDictEx[_timeProgramDesc.ID] = _timeProgramDesc;
    }

    public override void SetDefaultPropertyValue(MethodData dst)
    {
      base.SetDefaultPropertyValue(dst);
      // Stamps the manager's oven model onto each new default method.
      dst.Model = _model;
    }

    public override void SetPropertyValue(MethodData dst, MethodData src)
    {
      base.SetPropertyValue(dst, src);
      // TimeProgram is copied as a reference, so dst and src then share one list.
      dst.TimeProgram = src.TimeProgram;
    }

    public override IUCKeyIdentification GetDescription(string id)
    {
      // Null or empty IDs return null. Any other ID requires _timeProgramDesc to be loaded,
      // because its ID is compared first.
      if (string.IsNullOrEmpty(id))
        return null;

      if (_timeProgramDesc.ID.Equals(id))
      {
        // プログラムタイム
        return _timeProgramDesc;
      }

      return base.GetDescription(id);
    }

    public override IUCKeyIdentification[] GetDescriptions(string category)
    {
      // The time-program description is appended to every category's result. For example, a base
      // array of 3 entries becomes 4, with the time program at index 3.
      IUCKeyIdentification[] desc = base.GetDescriptions(category);

      IUCKeyIdentification[] result = new IUCKeyIdentification[desc.Length + 1];
      desc.CopyTo(result, 0);
      result[desc.Length] = _timeProgramDesc;
      return result;
    }

    public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
    {
      // Only a non-null parsed list is stored and announced. The parse result code is returned in
      // both cases, so a failed parse leaves dst unchanged.
      if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
      {
        EResourceResult enumResult;
        List<TimeProgramData> description = _timeProgramHandler.CreateTimeProgram(value, out enumResult);

        if (description != null)
        {
          dst.TimeProgram = description;
          NotifyPropertyChanged(dst, value.ID);
        }

        return UCResourceResult.Create(enumResult);
      }

      return base.SetValue(dst, value);
    }


    public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
    {
      if (_timeProgramHandler.IsTimeProgramProperty(ID))
      {
        // A null value from the handler is reported as Unavailable, and value stays null.
        value = _timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
        if (value == null)
          return UCResourceResult.Unavailable;

        return UCResourceResult.OK;
      }



      return base.GetValue(src, ID, out value);
    }


    public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
    {
      // Runs the same parse as SetValue but discards the list and never touches dst. Only the
      // result code is returned.
      if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
      {
        EResourceResult result;
        _timeProgramHandler.CreateTimeProgram(value, out result);
        return UCResourceResult.Create(result);
      }

      return base.CheckSetValue(dst, value);
    }

    public override IUCResourceResult CheckResource(string id)
    {
      if (_descDictEx.ContainsKey(id))
        return UCResourceResult.OK;

      return base.CheckResource(id);
    }


    /// <summary>
    /// オーブン機種情報
    /// </summary>
    public EnumOvenType Model
    {
      // Setting this or the other configuration properties does not by itself reload descriptions
      // or rebuild the handler.
      get { return _model; }
      set { _model = value; }
    }

    /// <summary>
    /// リモート端子構成
    /// </summary>
    public EnumModulePort ModulePort
    {
      get { return _port; }
      set { _port = value; }
    }

    /// <summary>
    /// バルブL搭載状況
    /// </summary>
    public bool ValveL_Installed
    {
      get { return _valveL_Installed ; }
      set { _valveL_Installed = value; }
    }

    /// <summary>
    /// バルブR搭載状況
    /// </summary>
    public bool ValveR_Installed
    {
      get { return _valveR_Installed; }
      set { _valveR_Installed = value; }
    }

    /// <summary>
    /// バルブL型式情報
    /// </summary>
    public EnumOvenValveModel ValveL_Model
    {
      get { return _valveL_Model; }
      set { _valveL_Model = value; }
    }

    /// <summary>
    /// バルブR型式情報
    /// </summary>
    public EnumOvenValveModel ValveR_Model
    {
      get { return _valveR_Model; }
      set { _valveR_Model = value; }
    }
  }


  /// <summary>
  /// Binds the generic resource base to MethodData and this manager without adding members.
  /// </summary>
  internal class MethodResources : UCResources<MethodData, MethodPropertyManager>
  {

  }


}
