/*
 * Reads the current value of a Chromeleon property symbol into an IPropertyValueInternal for
 * comparison. The value is tagged with an ID made from the property's DDK keys and a kind, Ramp or
 * Initial. Int, double and string symbols give their stored value, and command symbols give the
 * constant 1. A ramp step uses the PropertyValue constructor with an extra 0.0 argument. Symbols
 * of other types, or with no value, give null.
 */
using System;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    /// <summary>
    /// Property の値の取得
    /// </summary>
    public class PropertyValueInternalFactory
    {
        /// <summary>
        /// 生成
        /// </summary>
        /// <param name="cmProperty">CM 側の Property</param>
        /// <returns>IPropertyValueInternal 比較用の値を保持するオブジェクト</returns>
        public IPropertyValueInternal Create(ICMProperty cmProperty)
        {
            Dionex.Chromeleon.Symbols.ISymbol symbol = cmProperty.Symbol;
            CMPropertyId cmProperyId = cmProperty.ID;

            String ddkParentKey;
            String ddkChildKey;
            String otherIdentity;
            // Splits the CM property ID into the DDK parent key, child key and other identity,
            // which together identify the value.
            cmProperyId.GetDDKKey(out ddkParentKey, out ddkChildKey, out otherIdentity);

            // Ramp steps and initial values get separate kinds, so the same key appears once for
            // each.
            EPropertyValueType propertyValueType = (cmProperyId.IsDDKRampStep()) ? EPropertyValueType.Ramp : EPropertyValueType.Initial;

            PropertyValueId id = new PropertyValueId(propertyValueType, cmProperyId.UCIfID, ddkParentKey, ddkChildKey, otherIdentity);

            Dionex.Chromeleon.Symbols.IIntProperty iIntProperty = symbol as Dionex.Chromeleon.Symbols.IIntProperty;
            if (iIntProperty != null)
            {
                // An int symbol with a null value does not return here and falls through to the
                // later type checks.
                if (iIntProperty.Value != null)
                {
                    if (cmProperyId.IsDDKRampStep())
                    {
                        // Ramp-step values are built with the extra 0.0 argument. The int, double,
                        // string and command branches all do the same.
                        return (new PropertyValue<int>(id, 0.0, iIntProperty.Value.Value));
                    }
                    else
                    {
                        return (new PropertyValue<int>(id, iIntProperty.Value.Value));
                    }
                }
            }

            Dionex.Chromeleon.Symbols.IDoubleProperty iDoubleProperty = symbol as Dionex.Chromeleon.Symbols.IDoubleProperty;
            if (iDoubleProperty != null)
            {
                if (iDoubleProperty.Value != null)
                {
                    if (cmProperyId.IsDDKRampStep())
                    {
                        return (new PropertyValue<double>(id, 0.0, iDoubleProperty.Value.Value));
                    }
                    else
                    {
                        return (new PropertyValue<double>(id, iDoubleProperty.Value.Value));
                    }
                }
            }

            Dionex.Chromeleon.Symbols.IStringProperty iStringProperty = symbol as Dionex.Chromeleon.Symbols.IStringProperty;
            if (iStringProperty != null && iStringProperty.Value != null)
            {
                if (cmProperyId.IsDDKRampStep())
                {
                    return (new PropertyValue<String>(id, 0.0, iStringProperty.Value));
                }
                else
                {
                    return (new PropertyValue<String>(id, iStringProperty.Value));
                }
            }

            // A command has no stored value, so the constant 1 stands in for it.
            Dionex.Chromeleon.Symbols.ICommand iCommand = symbol as Dionex.Chromeleon.Symbols.ICommand;
            if (iCommand != null)
            {
                if (cmProperyId.IsDDKRampStep())
                {
                    return (new PropertyValue<int>(id, 0.0, 1));
                }
                else
                {
                    return (new PropertyValue<int>(id, 1));
                }
            }

            // Reached for unhandled symbol types or when the matching typed symbol holds no value.
            return (null);
        }
    }
}
