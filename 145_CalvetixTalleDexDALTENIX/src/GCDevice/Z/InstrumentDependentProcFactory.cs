using System;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Def;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
	/// <summary>
	/// Factory to generate InstrumentDependentProc
	/// </summary>
	internal class InstrumentDependentProcFactory
	{
		/// <summary>
		/// Generate the proprietary processing instance by UnitID
		/// </summary>
		/// <param name="gcUnitID">GC unit ID</param>
		/// <returns>InstrumentDependentProc instance</returns>
		public static IInstrumentDependentProc Create(Unit_ID gcUnitID)
		{
			// Picks model-specific handling from the unit ID; only CAGC_2030 has its own handler
			// and every other ID gets the default one.
			IInstrumentDependentProc prop = null;
			switch (gcUnitID)
			{
				case Unit_ID.CAGC2030:
					prop = new CAGC2030InstrumentDependentProc();
					break;
				default:
					prop = new DefaultInstrumentDependentProc();
					break;
			}

			return prop;
		}

		/// <summary>
		/// Generate the proprietary processing instance by GCType
		/// </summary>
		/// <param name="gcType">GC type</param>
		/// <returns>InstrumentDependentProc instance</returns>
		public static IInstrumentDependentProc Create(GCtype gcType)
		{
			// Same mapping keyed by GC type; keep this in step with the unit ID overload so both
			// routes give the same handler for a model.
			IInstrumentDependentProc prop = null;
			switch (gcType)
			{
				case GCtype.CAGC2030:
					prop = new CAGC2030InstrumentDependentProc();
					break;
				default:
					prop = new DefaultInstrumentDependentProc();
					break;
			}

			return prop;
		}
	}
}
