/*
 * Links one double-valued setting to one gas flow parameter on a chosen line. Update writes a
 * matching value into the calculation as a float. The GetNewValue overloads read the parameter
 * back and wrap it as a new value. Each read passes the data's increment as a float; the increment
 * comes from its metadata, or is 0.1 when the data offers none. The overload with a reference
 * value uses that value as template and fallback, while the one without uses the data's default
 * value.
 */
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030GasFlowCalc {
    /// <summary>
    /// double型パラメータ用の IParameterProvider
    /// </summary>
    public class DoubleParamProvider : IParameterProvider {
        private ELineNo _lineNo;
        private GasFlowParamID _paramID;
        private double _increment = 0.1;
        private string _dataID = string.Empty;
        private DoubleFloatConverter _converter = new DoubleFloatConverter();
        private IValueDouble _defaultValue;

        public DoubleParamProvider(ELineNo lineNo, IIDData targetData, GasFlowParamID paramID) {
            _lineNo = lineNo;
            _dataID = targetData.GetID();
            _paramID = paramID;
            IMetaDataIncrementDouble metaData = targetData as IMetaDataIncrementDouble;
            _increment = metaData != null ? metaData.GetIncrement() : 0.1;
            // If the default is not a double, this is null and the parameterless GetNewValue
            // returns null.
            _defaultValue = targetData.GetDefault() as IValueDouble;
        }

        public ELineNo GetLineNo() {
            return _lineNo;
        }

        public string GetID() {
            return _dataID;
        }

        public void Update(GC2GasFlowCalc gasFlowCalc, IValueAbstruct value) {
            if (GetID() != value.GetID()) {
                return;
            }
            IValueDouble val = value as IValueDouble;
            if (val == null) {
                return;
            }
            float fVal = _converter.ToFloat(val.GetValue());
            gasFlowCalc.ChangeParameter((short)_lineNo, _paramID, fVal, true);
        }

        public IValueAbstruct GetNewValue(GC2GasFlowCalc gasFlowCalc, IValueAbstruct refValue) {
            IValueDouble ret = refValue as IValueDouble;
            // A value of another type or with another ID is returned unchanged, so every value can
            // be passed through each provider.
            if (ret == null) {
                return refValue;
            }
            if (GetID() != refValue.GetID()) {
                return refValue;
            }
            float increment = _converter.ToFloat(_increment);
            float fValue;
            bool result = gasFlowCalc.GetParameter((short)_lineNo, _paramID, out fValue, false, increment);
            double value = _converter.ToDouble(fValue);
            // If the read fails, the reference value's own number is kept: a reference of 25.0
            // yields a new value of 25.0, whatever fValue holds.
            if (!result) {
                value = ret.GetValue();
            }
            return ret.CreateChanged(value);
        }

        public IValueAbstruct GetNewValue(GC2GasFlowCalc gasFlowCalc) {
            if (_defaultValue == null) {
                return null;
            }
            float increment = _converter.ToFloat(_increment);
            float fValue;
            bool result = gasFlowCalc.GetParameter((short)_lineNo, _paramID, out fValue, false, increment);
            double value = result ? _converter.ToDouble(fValue) : _defaultValue.GetValue();
            return _defaultValue.CreateChanged(value);
        }
    }
}
