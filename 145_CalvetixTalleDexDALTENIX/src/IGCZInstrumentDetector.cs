/*
 * Detector contract that gathers per-detector settings behind one interface: on/off switches,
 * heater and preheater temperatures, the H2_R, Air_R, discharge and reference gas flows,
 * electrical settings and data acquisition. Most quantities follow a Set, Get, Monit and IsReady
 * pattern with an on/off pair. Programmable flows add an initial hold and rows of rate, final
 * value and hold time. H2, air and makeup flows use the same pattern but sit in separate
 * interfaces that IGCZInstrumentDetector does not inherit, so an implementer must add each one
 * explicitly.
 */
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Def;

namespace Calvetix.TalleDex.DALTENIX
{
	/// <summary>
	/// 検出器の操作に使用するインタフェース
	/// </summary>
	public interface IGCZInstrumentDetector : IDirectMode
	{
		/// <summary>
		/// Detector and power control switches are independent on/off pairs, each with its own
		/// query.
		/// </summary>
		void DetectorOnOff(bool onOff);
		bool IsDetectorOnOff();
		void PowerControlOnOff(bool onOff);
		bool IsPowerControlOnOff();

		/// <summary>
		/// Flame and plasma switches are separate pairs with matching queries.
		/// </summary>
		void FlameOnOff(bool onOff);
		bool IsFlameOnOff();
		void PlasmaOnOff(bool onOff);
        bool IsPlasmaOnOff();

		/// <summary>
		/// Heater and preheater each have a setpoint, a read-back, a monitored value and a ready
		/// flag.
		/// </summary>
		void SetHeaterTemperature(float value);
		float GetHeaterTemperature();
        float MonitHeaterTemperature();
		bool IsReadyHeaterTemperature();

		void SetPreheaterTemperature(float value);
		float GetPreheaterTemperature();
        float MonitPreheaterTemperature();
		bool IsReadyPreheaterTemperature();

		/// <summary>
		/// The _R flows and discharge gas follow Set, Get, Monit and IsReady, and their on/off
		/// switches are declared after them as a group.
		/// </summary>
		void SetH2_R_Flow(float value);
		float GetH2_R_Flow();
        float MonitH2_R_Flow();
		bool IsReadyH2_R();
		void SetDischargeGasFlow(float value);
        float GetDischargeGasFlow();
        float MonitDischargeGasFlow();
        bool IsReadyDischargeGas();
		void SetAir_R_Flow(float value);
		float GetAir_R_Flow();
        float MonitAir_R_Flow();
        bool IsReadyAir_R();

        void H2_ROnOff(bool onOff);
        bool IsH2_ROnOff();
        void Air_ROnOff(bool onOff);
        bool IsAir_ROnOff();
        void DischargeGasOnOff(bool onOff);
        bool IsDischargeGasOnOff();


        /// <summary>
        /// The discharge gas program takes an initial hold time, then rows of rate, final value and
        /// hold time picked by a short row.
        /// </summary>
        void SetDischargeGasFlowProgramInitHoldTime(float value);
        float GetDischargeGasFlowProgramInitHoldTime();
        void SetDischargeGasFlowProgram(short row, float rate, float finalValue, float holdTime);
        void GetDischargeGasFlowProgram(short row, out float rate, out float finalValue, out float holdTime);


        /// <summary>
        /// Reference gas repeats the flow pattern with its own switch and its own program.
        /// </summary>
        void SetReferenceGasFlow(float value);
        float GetReferenceGasFlow();
        float MonitReferenceGasFlow();
        bool IsReadyReferenceGas();
        void ReferenceGasOnOff(bool onOff);
        bool IsReferenceGasOnOff();

        void SetReferenceGasFlowProgramInitHoldTime(float value);
        float GetReferenceGasFlowProgramInitHoldTime();
        void SetReferenceGasFlowProgram(short row, float rate, float finalValue, float holdTime);
        void GetReferenceGasFlowProgram(short row, out float rate, out float finalValue, out float holdTime);





		void SetPolarity(DetPolarity polarity);
		DetPolarity GetPolarity();

		/// <summary>
		/// Current is a float, while the FTD voltage below is a short.
		/// </summary>
		void SetCurrent(float current);
		float GetCurrent();

		/// <summary>
		/// FTD mode, voltage and adjust form one group, with the mode taken from FilamentCtrlMode.
		/// </summary>
		void SetFTDMode(FilamentCtrlMode ftdMode);
        FilamentCtrlMode GetFTDMode();
        
		void SetFTDVoltage(short voltage);
        short GetFTDVoltage();

		/// <summary>
		/// There are two bool reads: IsFTDAdjustOnOff follows the switch query pattern, and
		/// MonitFTDAdjustOnOff follows the monitor pattern used elsewhere.
		/// </summary>
		void FTDAdjustOnOff(bool onOff);
        bool IsFTDAdjustOnOff();
        bool MonitFTDAdjustOnOff();

		/// <summary>
		/// Takes another detector's DetNo rather than a numeric value.
		/// </summary>
		void SetSubtractDetNo(DetNo subtDetNo);
        DetNo GetSubtractDetNo();

		void SetColumnMakeupFlowConstantMode(bool onOff);
		bool GetColumnMakeupFlowConstantMode();

		/// <summary>
		/// Acquisition time and delay are floats and the sampling rate is an int, while
		/// SetDataAcquire switches acquisition itself on or off.
		/// </summary>
		void SetDataAcqTime(float value);
		float GetDataAcqTime();
		void SetSamplingRate(int value);
		int GetSamplingRate();
        void SetDataAcquire(bool onOff);
        bool IsDataAcquire();
		void SetDelayTime(float value);
		float GetDelayTime();

		/// <summary>
		/// ZeroAdjust, FreeZero and MonitIntensity take no detector argument, so they act on the
		/// detector this object stands for.
		/// </summary>
		void ZeroAdjust();
		void FreeZero();
        float MonitIntensity();
    }

    /// <summary>
    /// H2 flow follows the detector flow pattern: value, monitor, ready, switch and program.
    /// </summary>
    public interface IGCZInstrumentDetectorH2Flow
    {
        void SetH2Flow(float value);
        float GetH2Flow();
        float MonitH2Flow();

        bool IsReadyH2();
        void H2OnOff(bool onOff);
        bool IsH2OnOff();


        void SetH2FlowProgramInitHoldTime(float value);
        float GetH2FlowProgramInitHoldTime();
        void SetH2FlowProgram(short row, float rate, float finalValue, float holdTime);
        void GetH2FlowProgram(short row, out float rate, out float finalValue, out float holdTime);
    }

    /// <summary>
    /// Air flow declares the same members as the H2 interface, with Air in place of H2.
    /// </summary>
    public interface IGCZInstrumentDetectorAirFlow
    {

        void SetAirFlow(float value);
        float GetAirFlow();
        float MonitAirFlow();
		bool IsReadyAir();
        void AirOnOff(bool onOff);
        bool IsAirOnOff();

        void SetAirFlowProgramInitHoldTime(float value);
        float GetAirFlowProgramInitHoldTime();
        void SetAirFlowProgram(short row, float rate, float finalValue, float holdTime);
        void GetAirFlowProgram(short row, out float rate, out float finalValue, out float holdTime);


    }

    /// <summary>
    /// Makeup flow repeats the pattern, and its switch is named MakeupGasOnOff.
    /// </summary>
    public interface IGCZInstrumentDetectorMakeupFlow
    {

        void SetMakeupFlow(float value);
        float GetMakeupFlow();
        float MonitMakeupFlow();
        bool IsReadyMakeup();

        void MakeupGasOnOff(bool onOff);
        bool IsMakeupGasOnOff();

        void SetMakeupFlowProgramInitHoldTime(float value);
        float GetMakeupFlowProgramInitHoldTime();
        void SetMakeupFlowProgram(short row, float rate, float finalValue, float holdTime);
        void GetMakeupFlowProgram(short row, out float rate, out float finalValue, out float holdTime);
    }
}
