/*
 * Turns a solenoid valve model into the matching valve control object for a pump slot and stamps
 * it with the model and the tile's current ComponentID. Several models share one control class,
 * and SetConfigData stores the result in ValveControlData.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.LCDriver.CBM20A.Pump.ParamTileUI;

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
			switch (valveModel)
			{
				case EnumSolenoidValveModel.LPGEUnit:
				case EnumSolenoidValveModel.FCV10AL:
				case EnumSolenoidValveModel.FCV10ALvp:
					return new ValveControlData_10AL()
					{
						SolenoidValveModel = valveModel,
						ComponentID = this.ComponentID
					};
				case EnumSolenoidValveModel.FCV11AL:
					return new ValveControlData_11AL()
					{
						SolenoidValveModel = valveModel,
						ComponentID = this.ComponentID
					};
				case EnumSolenoidValveModel.FCV11ALS:
				case EnumSolenoidValveModel.RSV30A:
					return new ValveControlData_11ALS()
					{
						SolenoidValveModel = valveModel,
						ComponentID = this.ComponentID
					};
				case EnumSolenoidValveModel.FCV15AL:
					return new ValveControlData_15AL()
					{
						SolenoidValveModel = valveModel,
						ComponentID = this.ComponentID
					};

				// Unlisted models give null, so the slot stays empty and the status code skips its
				// valve position.
				default:
					return null;
			}
		}
	}
}
