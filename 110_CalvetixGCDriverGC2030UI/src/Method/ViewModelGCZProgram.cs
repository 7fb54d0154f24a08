using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// Supplies display names, decimal places and element IDs for a program entry. It reads them
    /// from the metadata returned by the inherited GetEntryMetaData. Each method casts that
    /// metadata to the interface that provides the value. If the cast fails, including when the
    /// metadata is null, the method returns a fixed default: an empty string, or 1 or 2 decimal
    /// places. For value and rate decimal places, a pressure-conversion interface takes precedence,
    /// and it computes the result from the element's related values.
    /// </summary>
    public class ViewModelGCZProgram : ViewModelPGMRefDoubleExpress, IViewModelGCZProgram
    {
        public ViewModelGCZProgram(IIDDataCollection idDataCollection) : base(idDataCollection) { }

        public string GetRateDisplayName()
        {
            var parent = GetEntryMetaData() as IParameterPGMDefaultElement;

            if (parent == null)
            {
                // The name is empty whenever the metadata does not implement
                // IParameterPGMDefaultElement.
                return string.Empty;
            }

            return parent.GetRateDisplayName();
        }

        public string GetValueDisplayName()
        {
            var parent = GetEntryMetaData() as IParameterPGMDefaultElement;

            if (parent == null)
            {
                return string.Empty;
            }

            return parent.GetValueDisplayName();
        }

        public string GetHoldTimeDisplayName()
        {
            var parent = GetEntryMetaData() as IParameterPGMDefaultElement;

            if (parent == null)
            {
                return string.Empty;
            }

            return parent.GetHoldTimeDisplayName();
        }

        public int GetHoldTimeDecimalPlaces()
        {
            var parent = GetEntryMetaData() as IParameterPGMDefaultElement;

            if (parent == null)
            {
                // The default hold-time precision is 2 decimal places when no default-element
                // metadata is available.
                return 2;
            }

            return parent.GetHoldTimeDecimalPlaces();
        }

        public int GetValueDecimalPlaces()
        {
            // Pressure-convertible metadata wins. Its decimal places are computed from
            // GetElementRelatedValues(), so they can change with related settings. The
            // IParameterPGMDefaultElement value is never consulted in that case, even if the
            // metadata implements both interfaces.
            var converted = GetEntryMetaData() as IMetaDataDependentGCZPressPGMConvert;
            if (converted != null)
            {
                return converted.GetCurrentPressDecimalPlaces(GetElementRelatedValues());
            }

            var parent = GetEntryMetaData() as IParameterPGMDefaultElement;

            if (parent == null)
            {
                // The fallback is 1 decimal place for values, compared with 2 for rates and hold
                // times.
                return 1;
            }

            return parent.GetValueDecimalPlaces();
        }

        public int GetRateDecimalPlaces()
        {
            var converted = GetEntryMetaData() as IMetaDataDependentGCZPressPGMConvert;
            if (converted != null)
            {
                return converted.GetCurrentRateDecimalPlaces(GetElementRelatedValues());
            }

            var parent = GetEntryMetaData() as IParameterPGMDefaultElement;

            if (parent == null)
            {
                return 2;
            }

            return parent.GetRateDecimalPlaces();
        }

        public string GetInitialValueID()
        {
            // The ID methods use IParameterPGMDefaultElementInit, not IParameterPGMDefaultElement,
            // so a piece of metadata can supply names without IDs, or IDs without names.
            var parent = GetEntryMetaData() as IParameterPGMDefaultElementInit;

            if (parent == null)
            {
                return string.Empty;
            }

            return parent.GetInitialValueDataID();
        }
        public string GetValueElementID()
        {
            var parent = GetEntryMetaData() as IParameterPGMDefaultElementInit;

            if (parent == null)
            {
                return string.Empty;
            }

            return parent.GetValueID();
        }
    }
}
