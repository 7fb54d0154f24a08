/*
 * Gives method data a config member, located by its ID among the struct's members, along with
 * operations that rewrite either part from XML. UpdateConfig swaps a resolved config into the
 * current value. UpdateMethod resolves method XML against the defaults and then puts back the
 * config held before the call. CreateResolved does this on a copy and hands the copy to a
 * resolver, so the object itself is not updated.
 */
using System.Linq;
using System.Xml.Linq;

using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain {
    public class MethodDataBase<T> : StructDataBase<T>, IMethodData, IIDMetaDataStruct, IDataXMLCompatible{
        private string _configID;

        public MethodDataBase(string id, string displayName, bool isAvailable, bool isReadonly, string configID) : base(id, displayName, isAvailable, isReadonly) {
            _configID = configID;
        }

        protected IValueStruct GetCurrentConfigValue() {
            var config = this.GetConfig();
            if (config == null) {
                return null;
            }

            return config.GetValue() as IValueStruct;
        }

        public virtual void UpdateConfig(string configXML) {

            var config = this.GetConfig();
            if (config == null) {
                return;
            }

            // GetXMLResolved turns the XML into a config value. A null result means it could not,
            // and nothing changes.
            var configValue = config.GetXMLResolved(configXML);
            if (configValue == null) {
                return;
            }

            var currentValue = this.GetValue() as IValueStruct;
            if (currentValue == null) {
                return;
            }

            var changedValue = currentValue.CreateChanged(configValue);

            this.Update(changedValue);
        }

        public IConfigData GetConfig() {
            return this.FirstOrDefault(one => one.GetID() == _configID) as IConfigData;
        }

        public virtual bool IsAcceptable(string methodXML) {
            var element = XElement.Parse(methodXML);

            return this.GetID() == element.Name.LocalName;
        }

        public virtual void UpdateMethod(string methodXML) {

            // Captured before the update so it can be written back over whatever config the
            // resolved method value carries.
            var currentConfigValue = GetCurrentConfigValue();
            if (currentConfigValue == null) {
                return;
            }

            var resolver = GetDefault() as IValueXelementCreator;
            if (resolver == null) {
                return;
            }

            var element = XElement.Parse(methodXML, LoadOptions.PreserveWhitespace);
            IValueAbstruct x;
            // Success is judged by whether x came back non-null.
            resolver.TryCreateChanged(element, out x);
            if (x == null)
            {
                return;
            }
            var resolved = x as IValueStruct;

            if (resolved == null) {
                return;
            }

            var changedValue = resolved.CreateChanged(currentConfigValue);
            this.Update(changedValue);
        }

        /// <summary>
        /// このメソッドに登録されているデータから、
        /// もっとも大きいRunTimeを返します。
        /// </summary>
        public virtual double GetMethodRunTimeMin() {

            var search = new DataSearchService();

            var items = search.FindAll(this);
            // Starting at 0 means a method with no run-time items, or only negative ones, reports
            // 0. For example, items of 1.5 and 4.0 minutes give 4.0.
            double max = 0;
            foreach (IIDData item in items) {
                var data = item as IDataRunTime;
                if (data != null) {
                    double time = data.GetInMin();
                    max = max < time ? time : max;
                }
            }

            return max;
        }

        public virtual double GetDeviceMaxRunTime() {
            return GetMethodRunTimeMin();
        }

        /// <summary>
        /// このメソッドのコピーを作ります。
        /// </summary>
        /// <returns></returns>
        private MethodDataBase<T> CreateCopied() {
            var value = this.GetValue();
            if (value == null) {
                return null;
            }

            // Null when CreateChanged yields something other than a MethodDataBase<T>.
            return this.CreateChanged(value) as MethodDataBase<T>;
        }

        /// <summary>
        /// 与えられたメソッドをもっとも近い値に補正して返します。
        /// </summary>
        /// <param name="methodXML"></param>
        /// <returns></returns>
        public virtual string CreateResolved(string methodXML, IDataResolver dataResolver) {
            var nearMethod = CreateCopied();
            if (nearMethod == null) {
                // If no copy can be made, the default method XML is returned unresolved and
                // dataResolver is not used.
                return this.GetDefaultXmlValue();
            }
            // Only the copy takes the incoming XML, so this method's own value stays as it was.
            nearMethod.UpdateMethod(methodXML);
            var resolvedData = dataResolver.CreateResolved(nearMethod);
            return resolvedData.GetXmlValue();
        }
    }
}
