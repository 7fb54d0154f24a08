/*
 * Checks the pump's FlowProgram_Stop entries, all collected under one property ID. It reports an
 * error unless every entry has the same Time as the first. Zero or one entry passes.
 * ValidateValuesStandAlone always returns OK, so only ValidateValues enforces the check.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
  public class PumpFlowProgramStopValidator : IPropertyValidator
  {
    private ModuleUniqueID _deviceUID;
    
    public PumpFlowProgramStopValidator(ModuleUniqueID deviceUID)
    {
      _deviceUID = deviceUID;
    }
    #region IPropertyValidator の実装

    public string ValidatorID { get { return "PumpFlowProgramStop"; } }

    public List<string> GetTargetPropertyIDs()
    {
      // The ID is rebuilt from the stored device ID on each call, with the last CreateDDKID flag
      // set to true.
      return new List<string>() { PropertyIDCreator.CreateDDKID(_deviceUID.GetUnitID(), _deviceUID.GetDeviceOrder(), string.Empty, "FlowProgram_Stop", true) };
    }

    public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
    {
      // flowprogramが１行しか無ければチェックの必要はない
      if (targetCollection.Count() <= 1) { return ValidateResult.OK(); }

      // 全行の時間が1行目の時間と一致するのであれば問題がないと判定する
      if (targetCollection.All(one => targetCollection.First().Time == one.Time))
      {
        // Example: times 5, 5, 5 pass. Times 5, 5, 7 fail at this check and return the
        // FlowProgramStop message.
        return ValidateResult.OK();
      }

       // FlowProgramの1行目に記入した時間が1行目以外の時刻と一致しないためエラーとして検出
      return new ValidateResult("FlowProgram_Stop", ValidateMessage.ValidateMessage_Pump_FlowProgramStop, false);
    }

    /// <summary>
    /// No check is made here.
    /// </summary>
    public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
    {
      return ValidateResult.OK();      
    }

    public bool IsFlowDeviceValidator() { return true; }

    #endregion
  }
}
