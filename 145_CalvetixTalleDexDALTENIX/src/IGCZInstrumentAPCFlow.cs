/*
 * APC flow channel contract: pressure and flow setpoints with monitored values, a ready check and
 * on/off control. It also declares a program with an initial hold time and rows of rate, final
 * value and hold time.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
	/// <summary>
	/// APC流量コントロールクラスの操作に使用するインタフェース
	/// </summary>
	public interface IGCZInstrumentAPCFlow : IDirectMode
	{
		void SetPressure(float value);
		float GetPressure();
        float MonitPressure();
        void SetFlow(float value);
        float GetFlow();
        float MonitFlow();
		bool IsReady();
		void ControlOnOff(bool onOff);
        bool IsControlOnOff();
        void SetProgramInitHoldTime(float value);
        float GetProgramInitHoldTime();
        void SetProgram(short row, float rate, float finalValue, float holdTime);
        void GetProgram(short row, out float rate, out float finalValue, out float holdTime);
	}
}
