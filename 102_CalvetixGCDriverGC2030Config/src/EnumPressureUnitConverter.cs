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
			if (gczUnit == PressUnit.KiloPascal)
				return EPressureUnit.KiloPascal;
			if (gczUnit == PressUnit.PSI)
				return EPressureUnit.PSI;
			return EPressureUnit.KgfCM2;
		}

		/// <summary>EPrressureUnitをGC2000の圧力単位列挙に変換する</summary>
		public PressUnit ToGCZUnit(EPressureUnit eUnit)
		{
			if (eUnit == EPressureUnit.KiloPascal)
				return PressUnit.KiloPascal;
			if (eUnit == EPressureUnit.PSI)
				return PressUnit.PSI;
			return PressUnit.KgfCM2;
		}
	}
}
