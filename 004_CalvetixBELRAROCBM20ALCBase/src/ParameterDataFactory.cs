using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;

using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
#if !RDB

    public class ParameterDataFactory
    {
        private IReportUnitProvider _reportUnitProvider;
        private IReportStringValueProvider _reportStringValueProvider;

        public ParameterDataFactory(IReportStringValueProvider reportStringValueProvider)
        {
            _reportStringValueProvider = reportStringValueProvider;
            _reportUnitProvider = null;
        }

        public ParameterDataFactory(IReportStringValueProvider reportStringValueProvider, IReportUnitProvider reportUnitConverter)
        {
            _reportStringValueProvider = reportStringValueProvider;
            _reportUnitProvider = reportUnitConverter;
        }

        public ParameterData CreateByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            if (identification == null || _reportStringValueProvider == null)
                return null;

            ParameterData param = new ParameterData();
            param.ID = identification.ID;
            param.Name = identification.Name;

            if (_reportUnitProvider != null)
                param.Unit = _reportUnitProvider.GetUnit(identification);
            else
            {
                IUCKeyIdentificationUnit identificationUnit = identification as IUCKeyIdentificationUnit;
                param.Unit = (identificationUnit != null) ? identificationUnit.Unit : string.Empty;
            }

            param.Value = _reportStringValueProvider.GetStringValueByRCValue(identification, rcValue);

            return param;
        }

        public ParameterData CreateByPrimitive(IUCKeyIdentification identification, object value)
        {
            if (identification == null || _reportStringValueProvider == null)
                return null;

            ParameterData param = new ParameterData();
            param.ID = identification.ID;
            param.Name = identification.Name;

            if (_reportUnitProvider != null)
                param.Unit = _reportUnitProvider.GetUnit(identification);
            else
            {
                IUCKeyIdentificationUnit identificationUnit = identification as IUCKeyIdentificationUnit;
                param.Unit = (identificationUnit != null) ? identificationUnit.Unit : string.Empty;
            }

            param.Value = _reportStringValueProvider.GetStringValue(identification, value);

            return param;
        }

        public ParameterData Create(string id, string name, IUCKeyIdentification identification, object value)
        {
            if (identification == null)
                return null;

            ParameterData param = new ParameterData();
            param.ID = id;
            param.Name = name;

            if (_reportUnitProvider != null)
                param.Unit = _reportUnitProvider.GetUnit(identification);
            else
            {
                IUCKeyIdentificationUnit identificationUnit = identification as IUCKeyIdentificationUnit;
                param.Unit = (identificationUnit != null) ? identificationUnit.Unit : string.Empty;
            }

            param.Value = _reportStringValueProvider.GetStringValue(identification, value);

            return param;
        }
    }

#endif
}
