/*
 * Injection port contract covering column dimensions, heater temperatures, gas flows and
 * pressures, split behaviour, fan, sampling time and maintenance counters. Most quantities follow
 * Set, Get, Monit and a program made of an initial hold plus rows of rate, final value and hold
 * time. The split ratio program holds a time and a ratio per row instead. Mode setters choose the
 * split and flow control modes, and usage counters are selected by InjCounterID with matching
 * resets.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
	/// <summary>
	/// 気体試料導入バルブ部の操作に使用するインタフェース
	/// </summary>
	public interface IGCZInstrumentInjectionPort : IDirectMode
	{
		//カラム関連
		void SetColumnParameterMainOrL(ColumnType columnType,float length, float innerDiameter, float filmThick, float maxTemperature, float diffVirtualLength);
		/// <summary>
		/// The sub or R column takes the same six values as the main or L column, in the same
		/// order, and the getters return them through out parameters.
		/// </summary>
		void SetColumnParameterSubOrR(ColumnType columnType, float length, float innerDiameter, float filmThick, float maxTemperature, float diffVirtualLength);
		void GetColumnParameterMainOrL(out ColumnType columnType, out float length, out float innerDiameter, out float filmThick, out float maxTemperature, out float diffVirtualLength);
		void GetColumnParameterSubOrR(out ColumnType columnType, out float length, out float innerDiameter, out float filmThick, out float maxTemperature, out float diffVirtualLength);

		//脱着温度
		void SetHeaterTemperature(float value);
		float GetHeaterTemperature();
		float MonitHeaterTemperature();
		bool IsReadyHeaterTemperature();

        /// <summary>
        /// Heater program: an initial hold time, then rows of rate, final value and hold time
        /// picked by a short row index.
        /// </summary>
        void SetHeaterTemperatureProgramInitHoldTime(float value);
        float GetHeaterTemperatureProgramInitHoldTime();
        void SetHeaterTemperatureProgram(short row, float rate, float finalValue, float holdTime);
        void GetHeaterTemperatureProgram(short row, out float rate, out float finalValue, out float holdTime);



		//Hydrogenのみ
		void Set2ndHeaterTemperature(float value);
		/// <summary>
		/// The second heater mirrors the first one, including its own program.
		/// </summary>
		float Get2ndHeaterTemperature();
		float Monit2ndHeaterTemperature();
		bool IsReady2ndHeaterTemperature();

        void Set2ndHeaterTemperatureProgramInitHoldTime(float value);
        float Get2ndHeaterTemperatureProgramInitHoldTime();
        void Set2ndHeaterTemperatureProgram(short row, float rate, float finalValue, float holdTime);
        void Get2ndHeaterTemperatureProgram(short row, out float rate, out float finalValue, out float holdTime);

		//sfcmd制御
		void CarrierFlowOnOff(bool onOff);
		bool IsCarrierFlowOnOff();
		void SetCarrierFlow(float value);
		float GetCarrierFlow();
        float MonitCarrierFlow();
		/// <summary>
		/// Initial time for the carrier flow program, the counterpart of the InitHoldTime setters
		/// elsewhere.
		/// </summary>
		void SetCarrierFlowProgramInitTime(float value);
        float GetCarrierFlowProgramInitTime();
        void SetCarrierFlowProgram(short row, float rate, float finalValue, float holdTime);
        void GetCarrierFlowProgram(short row, out float rate, out float finalValue, out float holdTime);

		//流量制御
        void SetCarrier_R_Flow(float value);
        /// <summary>
        /// The _R flow has its own value, monitor and program, kept apart from carrier flow.
        /// </summary>
        float GetCarrier_R_Flow();
        float MonitCarrier_R_Flow();
        void SetCarrier_R_FlowProgramInitHoldTime(float value);
        float GetCarrier_R_FlowProgramInitHoldTime();
        void SetCarrier_R_FlowProgram(short row, float rate, float finalValue, float holdTime);
        void GetCarrier_R_FlowProgram(short row, out float rate, out float finalValue, out float holdTime);
		//圧力制御
		void SetCarrierPressure(float value);
		/// <summary>
		/// Carrier pressure has a setpoint, a monitor and a program, but no switch or ready query
		/// of its own.
		/// </summary>
		float GetCarrierPressure();
        float MonitCarrierPressure();
        void SetCarrierPressureProgramInitHoldTime(float value);
        float GetCarrierPressureProgramInitHoldTime();
		void SetCarrierPressureProgram(short row, float rate, float finalValue, float holdTime);
        void GetCarrierPressureProgram(short row, out float rate, out float finalValue, out float holdTime);

		//sfcmd制御
		void PurgeFlowOnOff(bool onOff);
		/// <summary>
		/// Purge flow has a switch, a value, a monitor and a program.
		/// </summary>
		bool IsPurgeFlowOnOff();
		void SetPurgeFlow(float value);
		float GetPurgeFlow();
        float MonitPurgeFlow();

        void SetPurgeFlowProgramInitHoldTime(float value);
        float GetPurgeFlowProgramInitHoldTime();
		void SetPurgeFlowProgram(short row, float rate, float finalValue, float holdTime);
        void GetPurgeFlowProgram(short row, out float rate, out float finalValue, out float holdTime);

		void SetColumnFlow(float value);
		/// <summary>
		/// Column flow and linear velocity each keep their own value and program, with no switches.
		/// </summary>
		float GetColumnFlow();
        float MonitColumnFlow();
        void SetColumnFlowProgamInitHoldTime(float value);
        float GetColumnFlowProgramInitHoldTime();
		void SetColumnFlowProgram(short row, float rate, float finalValue, float holdTime);
        void GetColumnFlowProgram(short row, out float rate, out float finalValue, out float holdTime);

		void SetLinearVelocity(float value);
		float GetLinearVelocity();
        float MonitLinearVelocity();
        void SetLinearVelocityProgramInitHoldTime(float value);
        float GetLinearVelocityProgramInitHoldTime();
        void SetLinearVelocityProgram(short row, float rate, float finalValue, float holdTime);
        void GetLinearVelocityProgram(short row, out float rate, out float finalValue, out float holdTime);
		
		/// <summary>
		/// Split ratio program rows hold a time and ratio pair, not the rate, final value and hold
		/// triple used elsewhere.
		/// </summary>
		void SetSplitRatio(float value);
		float GetSplitRatio();
        float MonitSplitRatio();
        void SetSplitRatioProgram(short row, float time, float splitRatio);
        void GetSplitRatioProgram(short row, out float time, out float splitRatio);

		/// <summary>
		/// Ready checks cover carrier, _R and purge flows only; pressure, column flow and linear
		/// velocity have no ready query here.
		/// </summary>
		bool IsReadyCarrierFlow();
        bool IsReadyCarrier_R_Flow();
        bool IsReadyPurgeFlow();

		//パラメータの選択
		void SetSplitMode(SPLMode value);
		/// <summary>
		/// The split mode and flow control mode are enum selections, each with a getter.
		/// </summary>
		SPLMode GetSplitMode();
		void SetFlowCtrlMode(CarrierFlowCtrlMode value);
		CarrierFlowCtrlMode GetFlowCtrlMode();

        /// <summary>
        /// Primary pressure can only be monitored and has no setter.
        /// </summary>
        float MonitPrimaryPressure();

        void SetUseCRG(bool use);
        bool GetUseCRG();

		void SetHighPressInjMode(HighPressInjMode value);
		/// <summary>
		/// High pressure injection is set by a mode plus a pressure value and a time value.
		/// </summary>
		HighPressInjMode GetHighPressInjMode();
		void SetHighPressInjPressure(float value);
		float GetHighPressInjPressure();
		void SetHighPressInjTime(float value);
		float GetHighPressInjTime();

		void SetCarrierGasSaveMode(CarrierGasSaveMode value);
		/// <summary>
		/// Gas saving takes a mode, a split ratio applied while saving, and a time.
		/// </summary>
		CarrierGasSaveMode GetCarrierGasSaveMode();
		void SetCarrierGasSaveSplitRatio(float value);
		float GetCarrierGasSaveSplitRatio();
		void SetCarrierGasSaveTime(float value);
		float GetCarrierGasSaveTime();

		void SetSplitterFixMode(SplitterFixMode value);
		/// <summary>
		/// Splitter fix takes a mode and a time.
		/// </summary>
		SplitterFixMode GetSplitterFixMode();
		void SetSplitterFixTime(float value);
		float GetSplitterFixTime();

		void SetFanOn(bool value);
		/// <summary>
		/// The fan has an on flag and a temperature value.
		/// </summary>
		bool GetFanOn();
		void SetFanTemperature(float value);
		float GetFanTemperature();

		void SetBackFlushMode(bool value);
		bool GetBackFlushMode();

		void SetSamplingTime(float value);
		float GetSamplingTime();

        /// <summary>
        /// Usage counters are ints selected by InjCounterID, while CRG coolant time has its own
        /// monitor and reset without a counter ID.
        /// </summary>
        int MonitUsedCount(InjCounterID counterID);
		int MonitCRGCoolantTime();
        void ResetUsedCount(InjCounterID counterID);
        void ResetCRGCoolantTime();

    }
}
