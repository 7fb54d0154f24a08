using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.KeyValueIdentificationInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;
using Agilent.RapidControl.GenericInterfaces;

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

        public ParameterData CreateByRCValue(IRCKeyIdentification identification, IRCKeyValue rcValue)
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
                IRCKeyIdentificationUnit identificationUnit = identification as IRCKeyIdentificationUnit;
                param.Unit = (identificationUnit != null) ? identificationUnit.Unit : string.Empty;
            }

            param.Value = _reportStringValueProvider.GetStringValueByRCValue(identification, rcValue);

            return param;
        }

        public ParameterData CreateByPrimitive(IRCKeyIdentification identification, object value)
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
                IRCKeyIdentificationUnit identificationUnit = identification as IRCKeyIdentificationUnit;
                param.Unit = (identificationUnit != null) ? identificationUnit.Unit : string.Empty;
            }

            param.Value = _reportStringValueProvider.GetStringValue(identification, value);

            return param;
        }

        public ParameterData Create(string id, string name, IRCKeyIdentification identification, object value)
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
                IRCKeyIdentificationUnit identificationUnit = identification as IRCKeyIdentificationUnit;
                param.Unit = (identificationUnit != null) ? identificationUnit.Unit : string.Empty;
            }

            param.Value = _reportStringValueProvider.GetStringValue(identification, value);

            return param;
        }
    }

#endif
}
