using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI.UIData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
	partial class StatusTileData
	{
		/// <summary>
		/// ValveControlData設定
		/// </summary>
		/// <param name="valveModel">電磁バルブモデル</param>
		/// <returns>ValveControlData</returns>
		private ValveControlDataBase CreateValveControlData(EnumSolenoidValveModel valveModel)
		{
			// Each supported valve model maps to its own control type, tagged with the current
			// component type. Any other model returns null, so callers must check for null.
			switch (valveModel)
			{
				case EnumSolenoidValveModel.model_10AL1:
				case EnumSolenoidValveModel.model_10AL1S:
				case EnumSolenoidValveModel.model_10AL2:
					return new ValveControlData_10AL()
					{
						SolenoidValveModel = valveModel,
						ComponentID = this.ComponentID
					};
				case EnumSolenoidValveModel.model_11AL:
					return new ValveControlData_11AL()
					{
						SolenoidValveModel = valveModel,
						ComponentID = this.ComponentID
					};
				case EnumSolenoidValveModel.model_11ALS:
				case EnumSolenoidValveModel.model_11ALS_Varivalve:
					return new ValveControlData_11ALS()
					{
						SolenoidValveModel = valveModel,
						ComponentID = this.ComponentID
					};
				case EnumSolenoidValveModel.model_15AL:
					return new ValveControlData_15AL()
					{
						SolenoidValveModel = valveModel,
						ComponentID = this.ComponentID
					};

				// Null here leaves the pump without a valve control, and later position updates
				// for that pump are skipped.
				default:
					return null;
			}
		}
	}
}
