/*
 * AFT control: an APC pressure setpoint with read-back, a monitored value, an on/off switch and a
 * ready check. Back-flush settings sit in a separate interface that IGCZInstrumentAFT inherits
 * along with IDirectMode.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
	/// <summary>
	/// AFT本体の操作に使用するインタフェース
	/// </summary>
	public interface IGCZInstrumentAFT : IDirectMode,IGCZInstrumentAFT_BackFlush
	{
		void SetAPCPressure(float value);
        float GetAPCPressure();
        float MonitAPCPressure();
		
		void APCOnOff(bool onOff);
        bool IsAPCOnOff();
		bool IsAPCReady();
	}

    public interface IGCZInstrumentAFT_BackFlush
    {
        void SetBackFlushMode(bool on);
        bool GetBackFlushMode();
        void SetBackFlushTime(float value);
        float GetBackFlushTime();
        /// <summary>
        /// The APC pressure for flush off, the APC pressure for flush on, and the injection
        /// pressure for flush on are three separate values.
        /// </summary>
        void SetBackFlushOffAPCPressure(float value);
        float GetBackFlushOffAPCPressure();
        void SetBackFlushOnAPCPressure(float value);
        float GetBackFlushOnAPCPressure();
        void SetBackFlushOnInjPressure(float value);
        float GetBackFlushOnInjPressure();
        BackFlushStatus MonitBackFlushStatus();
	}
}
