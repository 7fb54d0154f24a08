/*
 * Builds the related-value factory for a target module. A detector target gets a factory that also
 * refers to the StopTime value of the first pump getter. Any other target gets a factory with
 * nothing added.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.LCiSeries.Configuration;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
	public class RelatedValueFactoryCreator : IRelatedValueFactoryCreator
	{
		/// <summary>
		/// PGM 指定された　Target UIDの　IRelatedValueFactory　を作成する。
		/// </summary>
		/// <param name="targetUID"></param>
		/// <param name="candidateGetters"></param>
		/// <returns></returns>
		public IRelatedValueFactory Cerate(ModuleUniqueID targetUID, System.Collections.Generic.List<MethodUIValueGetter> candidateGetters)
		{
			//Detectorだけ　Pump の　stopTimeを参照する
			if (UnitID.IsDetector(targetUID.GetUnitID()))
			{
				var rvfactory = new RelatedValueFactory(targetUID);
				//PumpのGetterを取得する
				var pump = candidateGetters.FirstOrDefault(one => UnitID.IsPump(one.GetModuleUniqueID().GetUnitID()));
				// When no candidate getter belongs to a pump, the detector's factory is returned
				// without any StopTime reference.
				if (pump != null)
				{
					rvfactory.Add(pump, new List<string>() { "StopTime" });
				}
				return rvfactory;
			}

			return new RelatedValueFactory(targetUID);
		}

	}
	
}
