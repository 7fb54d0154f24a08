using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030GasFlowCalc {
    /// <summary>
	/// Column温度用の IParameterProvider
	/// </summary>
	public class ColumnTempProvider : IParameterProvider {
		IValueDouble _currentValue;
        private double _increment = 0.1;
        private string _dataID = string.Empty;
        private DoubleFloatConverter _converter = new DoubleFloatConverter();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColumnTempProvider(IIDData targetData) {
            _dataID = targetData.GetID();
            IMetaDataIncrementDouble metaData = targetData as IMetaDataIncrementDouble;
            _increment = metaData != null ? metaData.GetIncrement() : 0.1;
			_currentValue = targetData.GetValue() as IValueDouble;
        }

        /// <summary>
        /// LineNoを返す
        /// </summary>
        /// <returns>LineNo</returns>
        public ELineNo GetLineNo() {
            return ELineNo.Line1;
        }

        public string GetID() {
            return _dataID;
        }

        public void Update(GC2GasFlowCalc gasFlowCalc, IValueAbstruct value) {
            // Values whose ID differs from the one captured in the constructor are ignored, so one
            // provider can be handed every changed value.
            if (GetID() != value.GetID()) {
                return;
            }

			IValueDouble val = value as IValueDouble;
			if (val == null) {
				return;
			}
			float fVal = _converter.ToFloat(val.GetValue());
            gasFlowCalc.ChangeParameter(1, GasFlowParamID.ID_COLUMNTEMP, fVal, true);
			// The cache changes only after the parameter has been sent, so a value that is not a
			// double leaves both the calculation and the cache untouched.
			_currentValue = _currentValue.CreateChanged(val.GetValue());
		}
        public IValueAbstruct GetNewValue(GC2GasFlowCalc gasFlowCalc, IValueAbstruct refValue) {
			return _currentValue;
		}
		public IValueAbstruct GetNewValue(GC2GasFlowCalc gasFlowCalc) {
			return _currentValue;
		}
	}
}
