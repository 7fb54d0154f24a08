/*
 * Keeps only the converted property values that the ignore list says should be stored, and exposes
 * them only through enumeration and a check for an Inject command among them.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.DataConverter;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    /// <summary>
    /// 次段処理で使用するプロパティの値を保有するクラス。保存除けリストに基づいて値を出し分けるため、利用者は直接データを取得できない。
    /// </summary>
    public class InternalValueCollection : IEnumerable<IPropertyValueInternal>
    {
        private List<IPropertyValueInternal> _convertedValues = new List<IPropertyValueInternal>();

        // コンストラクタ
        public InternalValueCollection(List<IPropertyValueInternal> convertedValues, IMethodStoreIgnoreList ignoreList, DeviceInformation information, bool isInWizard)
        {
            foreach (IPropertyValueInternal oneValue in convertedValues)
            {
                // The whole unfiltered list is passed along with each ID, so whether one value is
                // stored may depend on the other values and not only on its own ID.
                if (ignoreList.IsToBeStored(information, isInWizard, oneValue.ID, convertedValues))
                {
                    _convertedValues.Add(oneValue);
                }
            }
        }

        /// <summary>
        /// Inject行が存在するかどうかの判定
        /// </summary>
        public bool IsInjectExsisted()
        {
            foreach (IPropertyValueInternal oneValue in _convertedValues)
            {
                string unitIDDeviceOrder;
                string signalID;
                string cmndName;
                // Each ID is split into unit-and-order, signal and command parts, and only the
                // command part is compared, so an Inject with any signal part counts.
                PropertyIDCreator.CreatePropertyName(oneValue.ID, out unitIDDeviceOrder, out signalID, out cmndName);
                if (cmndName == "Inject") return true;
            }
            return false;
        }

        /// <summary>
        /// 有効なPropertyValueのリスト
        /// </summary>
        public IEnumerator<IPropertyValueInternal> GetEnumerator()
        {
            return _convertedValues.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _convertedValues.GetEnumerator();
        }
    }
}
