/*
 * Column oven contract: a temperature setpoint with monitor and ready check, a temperature
 * program, a maximum temperature and an equilibration time. It also covers coolant use, cooling
 * rate settings, whether to keep the program's final value, and a CRG coolant time counter with a
 * reset.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
	/// <summary>
	/// カラムオーブンの操作に使用するインタフェース
	/// </summary>
	public interface IGCZInstrumentColumnOven : IDirectMode
	{
		void SetTemperature(float value);
		float GetTemperature();
        float MonitTemperarture();
		bool IsReadyTemperature();
		
		void SetTemperatureProgramInitHoldTime(float value);
		float GetTemperatureProgramInitHoldTime();
		/// <summary>
		/// Each row pairs a rate with a final temperature and a hold time, and the initial hold is
		/// set separately.
		/// </summary>
		void SetTemperatureProgram(short row, float rate, float finalValue, float holdTime);
        void GetTemperatureProgram(short row, out float rate, out float finalValue, out float holdTime);
		
		void SetMaxTemperature(float value);
		float GetMaxTemperature();

		void SetEquilibTime(float value);
		float GetEquilibTime();
		void SetUseCRG(bool use);
		bool GetUseCRG();
		
        /// <summary>
        /// The cooling rate comes from a mode, while the custom rate and the switch temperature are
        /// kept as separate values.
        /// </summary>
        void SetCoolingRate_Mode(OvenCoolingRateMode mode);
        OvenCoolingRateMode GetCoolingRate_Mode();
        void SetCoolingRate_Custom(float value);
        float GetCoolingRate_Custom();
		void SetCoolingRateSwitchTemperature(float value);
		float GetCoolingRateSwitchTemperature();

        void SetKeepProgramFinalValue(ColumnOvenKeepProgramFinalValue value);
        ColumnOvenKeepProgramFinalValue GetKeepProgramFinalValue();

        int MonitCRGCoolantTime();
        void ResetCRGCoolantTime();

	}
}
