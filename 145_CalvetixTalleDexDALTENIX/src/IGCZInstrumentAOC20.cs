/*
 * AOC sampler settings come as Set/Get pairs: repetition counts and positions are short, volumes
 * and times are float, and option choices use enums. Two reads report the current vial and the
 * syringe use count, and the use count has its own reset. Overlap settings sit in a separate
 * interface that IGCZInstrumentAOC20 does not inherit.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
	/// <summary>
	/// 液体試料導入装置AOCの操作
	/// AOCにかかわる操作
	/// </summary>
	public interface IGCZInstrumentAOC20 : IDirectMode
	{

		/// <summary>
		/// Sample, solvent and pre-solvent wash repetitions are separate short counts.
		/// </summary>
		void SetSampleWashTimes(short value);
		short GetSampleWashTimes();
		
		void SetSolventWashTimes(short value);
		short GetSolventWashTimes();

		void SetPreSolventWashTimes(short value);
		short GetPreSolventWashTimes();

        void SetInjectionVolume(float value);
        float GetInjectionVolume();

		void SetPumpingTimes(short value);
		short GetPumpingTimes();

        void SetViscosityTime(float value);
        float GetViscosityTime();
        void SetDwellTime(float value);
        float GetDwellTime();

		/// <summary>
		/// Plunger injection, suction and washing speeds all take AOCPlungerSpeed, so the three
		/// share one set of values.
		/// </summary>
		void SetPlungerInjectionSpeed(AOCPlungerSpeed value);
		AOCPlungerSpeed GetPlungerInjectionSpeed();

		void SetSyringeInjectionSpeed(AOCSyringeSpeed value);
		AOCSyringeSpeed GetSyringeInjectionSpeed();

		void SetInjectionMode(AOCInjectionMode value);
		AOCInjectionMode GetInjectionMode();

		void SetSolventSelect(AOCSolventSelect value);
		AOCSolventSelect GetSolventSelect();

		void SetSolventVialNum(AOCSolventVialNum value);
		AOCSolventVialNum GetSolventVialNum();

		void SetTerminalAirGap(AOCTerminalAirGap value);
		AOCTerminalAirGap GetTerminalAirGap();

		void SetPlungerSuctionSpeed(AOCPlungerSpeed value);
		AOCPlungerSpeed GetPlungerSuctionSpeed();

		void SetPlungerWashingSpeed(AOCPlungerSpeed value);
		AOCPlungerSpeed GetPlungerWashingSpeed();

		void SetSyringeSuctionPosition(short value);  //Hydrogenの場合、遅延時間
		short GetSyringeSuctionPosition();

		void SetSyringeInjectionPosition(short value);  //Hydrogenの場合、遅延時間
		short GetSyringeInjectionPosition();

        /// <summary>
        /// The multi-injection count is a short, like the other repetition settings.
        /// </summary>
        void SetMultiInjectionCount(short value);
        short GetMultiInjectionCount();

		void SetWashingVolume(AOCWashingVolume value);
		AOCWashingVolume GetWashingVolume();

		void SetSolventFlushModeWashTimes( AOCSolventFlushModeWashTimes value);
		AOCSolventFlushModeWashTimes GetSolventFlushModeWashTimes();

        /// <summary>
        /// MonitVialNo reads the current vial. The syringe use count is an int, wider than the
        /// short settings, and ResetSyringeUsedCount clears it.
        /// </summary>
        short MonitVialNo();
        int GetSyringeUsedCount();
        void ResetSyringeUsedCount();
	}

    /// <summary>
    /// Overlap on/off, overlap type and overlap time are declared apart from IGCZInstrumentAOC20,
    /// so an implementer has to add this interface on its own.
    /// </summary>
    public interface IGCZInstrumentAOCOverlap
    {
        void SetEnableAOCOverlap(bool enable);
        bool GetEnableAOCOverlap();
        void SetAOCOverlapType(AOCOverlapType mode);
        AOCOverlapType GetAOCOverlapType();
        void SetAOCOverlapTime(float value);
        float GetAOCOverlapTime();
    }
}
