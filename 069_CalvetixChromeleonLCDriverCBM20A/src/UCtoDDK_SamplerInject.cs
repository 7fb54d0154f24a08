using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// 指定した値によってDDKインジェクトのオンオフ
    /// UseAutosampler -> DDK_InjectOnOff
    /// </summary>
    public class UCtoDDK_SamplerInject : IPropertyConverter
    {
        public UCtoDDK_SamplerInject(ModuleUniqueID deviceUID)
        {
            // Setting the readonly field here replaces its string.Empty initializer, which C#
            // allows inside a constructor.
            this._ddkID = deviceUID.GetUniqueIDString() + ".@Time.Inject";
        }

        public string ConverterID
        {
            get { return "Inject"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>{ this._targetID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            //値
            var source = targetCollection.FirstOrDefault(one => one.ID == this._targetID);
            bool weatherInject;
            if(source == null || !source.TryGetValue<bool>(out weatherInject))
            {
                return new ConvertResult("Invalid data: UseAutosampler");
            }

            List<IPropertyValueInternal> properties;
            // Both branches build a new list, so the empty result for false is still a non-null
            // list.
            if(!weatherInject)
            {
                properties = new List<IPropertyValueInternal>();
            }
            else
            {
                properties = new List<IPropertyValueInternal>();
                properties.Add(new PropertyValue<int>(this._ddkID, true, 0, 1));
            }

            var returns = new ConvertResult(properties);
            return returns;
        }

        private readonly string _targetID = "UseAutosampler";
        private readonly string _ddkID = string.Empty;
    }
}
