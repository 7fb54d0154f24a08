/*
 * Picks a view model class for an item holding a single bool, int, double or string value, and
 * reports that it needs no related IDs. The optional value provider decides the receiver variants:
 * an item is a receiver when its ID appears in the provider's related ID list. Create branches on
 * the value type, then on which metadata interfaces the item implements, checking them in a fixed
 * order.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Default creator for items holding a single bool, int, double or string value. Items whose
    /// ID the value provider lists take their value from it and get the receiver view models.
    /// </summary>
    public class ViewModelCreatorValue : IViewModelCreator
    {
        private IValueProvider _valueProvider;

        public ViewModelCreatorValue()
            : this(null)
        {
        }

        public ViewModelCreatorValue(IValueProvider valueProvider)
        {
            _valueProvider = valueProvider;
        }

        public bool IsCorresponding(IIDData data)
        {
            if (data is IIDDataStruct || data is IIDDataCollection)
                return false;
            IValueAbstruct value = data.GetValue();
            return value is IValueBool || value is IValueInt || value is IValueDouble || value is IValueString;
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string>();
        }

        /// <summary>
        /// Null for an item IsCorresponding refuses.
        /// </summary>
        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            // Without a provider no item is a receiver. The provider's list is fetched again on
            // every Create call.
            bool isReceiver = _valueProvider != null && _valueProvider.GetAllRelatedIDList().Contains(data.GetID());
            IValueAbstruct value = data.GetValue();
            if (value is IValueBool)
                return new ViewModelBool(data);
            if (value is IValueInt)
                return data is IMetaDataPossibleInt ? new ViewModelPossibleInt(data) : new ViewModelInt(data);
            if (value is IValueDouble)
            {
                // An input-expression item wins even if it also has the indicator or
                // auto-updatable interfaces. Indicator and auto-updatable items ignore the
                // receiver flag.
                var expression = data as IIDDataInputExpressionDouble;
                if (expression != null)
                    return isReceiver ? new ViewModelDoubleInputExpressionReciever(expression) : new ViewModelDoubleInputExpression(expression);
                if (data is IMetaDataDependentGetValue)
                    return new ViewModelDoubleIndicator(data);
                if (data is IMetaDataDependentAutoUpdatable)
                    return new ViewModelDoubleAutoUpdatable(data);
                return isReceiver ? new ViewModelDoubleReceiver(data) : new ViewModelDouble(data);
            }
            if (value is IValueString)
            {
                // Free strings become plain string view models, receiver or not; only items with
                // possible values become enums.
                if (!(data is IMetaDataPossibleString))
                    return new ViewModelString(data);
                if (data is IMetaDataDependentGetValue)
                    return new ViewModelEnumIndicator(data);
                return isReceiver ? new ViewModelEnumReceiver(data) : new ViewModelEnum(data);
            }
            return null;
        }
    }
}
