/*
 * Heater contract: a temperature setpoint, monitor and ready check, a maximum temperature, an
 * on/off switch and an optional temperature program of an initial hold plus rows of rate, final
 * value and hold time.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
	/// <summary>
	/// ヒーターの操作に使用するインタフェース
	/// </summary>
	public interface IGCZInstrumentHeater : IDirectMode
	{
		void SetTemperature(float value);
		float GetTemperature();
        float MonitTemperarture();
		bool IsReadyTemperature();
		void SetMaxTemperature(float value);
		float GetMaxTemperature();
		void HeaterOnOff(bool onOff);
		bool IsHeaterOn();
        /// <summary>
        /// Read-only flag, and the only property in this interface.
        /// </summary>
        bool IsTemperatureProgramAvailable { get; }

		void SetTemperatureProgramInitHoldTime(float value);
        float GetTemperatureProgramInitHoldTime();
		void SetTemperatureProgram(short row, float rate, float finalValue, float holdTime);
        void GetTemperatureProgram(short row, out float rate, out float finalValue, out float holdTime);
	}
}
