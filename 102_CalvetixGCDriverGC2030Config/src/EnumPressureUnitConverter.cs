/*
 * Maps pressure units both ways between PressUnit and EPressureUnit: kPa and psi match one to one,
 * and any other value on either side falls back to bar.
 */
using Calvetix.GCDriver.Unit;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Config
{
	/// <summary>GC2000の圧力単位名列挙とNCBM3Zの圧力単位列挙の変換クラス</summary>
	public class EnumPressureUnitConverter
	{
		/// <summary>GC2000の圧力単位列挙をEPrressureUnitに変換する</summary>
		public EPressureUnit ToEUnit(PressUnit gczUnit)
		{
			if (gczUnit == PressUnit.kPa)
				return EPressureUnit.Kpa;
			if (gczUnit == PressUnit.psi)
				return EPressureUnit.Psi;
			return EPressureUnit.Bar;
		}

		/// <summary>EPrressureUnitをGC2000の圧力単位列挙に変換する</summary>
		public PressUnit ToGCZUnit(EPressureUnit eUnit)
		{
			if (eUnit == EPressureUnit.Kpa)
				return PressUnit.kPa;
			if (eUnit == EPressureUnit.Psi)
				return PressUnit.psi;
			return PressUnit.bar;
		}
	}
}
