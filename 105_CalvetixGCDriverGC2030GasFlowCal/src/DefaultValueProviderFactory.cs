/*
 * Builds the default value provider: a collection holding a single GasFlowCalcValueProvider,
 * created afresh on every Create call.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030GasFlowCalc {
    /// <summary>
    /// デフォルト値プロバイダオブジェクトFactory
    /// </summary>
    public class DefaultValueProviderFactory {
        public DefaultValueProviderFactory() {
        }

        public IValueProvider Create() {
            ValueProviderCollection ret = new ValueProviderCollection(
				new List<IValueProvider>{new GasFlowCalcValueProvider()});
			return ret;
		}
	}
}
