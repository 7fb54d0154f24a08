/*
 * Checks that every essential PDA property is present in a property collection and reports each
 * missing one in a single result. The essential list is a fixed set plus entries the static
 * constructor adds: six per signal for SignalAcquisitionValidator.SignalCount signals, and six per
 * analog output for AnalogCount outputs. Each instance has BaseValidator prefix that list with the
 * device ID. ValidateValues walks the prefixed IDs, and CheckPropertyExists treats wavelength and
 * bandwidth entries as present when the chromatogram type of the same signal or analog output does
 * not use them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.PDA.CustomValidators
{
    public class PropertyItemValidator : IPropertyValidator
    {
        #region Propertyの部分一致判定用の文字列宣言

        internal static readonly string Property2DValueFormat = "@Signal#Signal{0}.{1}";
        /// <summary>
        /// For example output 2 and Bandwidth give "Analog_2.Bandwidth".
        /// </summary>
        internal static readonly string PropertyAnalogFormat = "Analog_{0}.{1}";

        // 2D Data の場合
        internal static readonly string SignalChromatogramType = "ChromatogramType";
        internal static readonly string SignalUseReference = "UseReference";
        internal static readonly string SignalWavelength = "Wavelength";
        internal static readonly string SignalMinWavelength = "MinWavelength";
        internal static readonly string SignalMaxWavelength = "MaxWavelength";
        internal static readonly string SignalBandwidth = "Bandwidth";
        internal static readonly string SignalOutputRange = "OutputRange";

        // その他 Property
        internal static readonly string Response = "Response";

        internal static readonly string ReferenceWavelength = "@Signal#Reference.Wavelength";
        internal static readonly string ReferenceBandwidth = "@Signal#Reference.Bandwidth";

        //--------------------------------------------------------------------------
        // if PDA has analog terminal
        internal static readonly int AnalogCount = 4;
        #endregion

        /// <summary>
        /// Shared static list that the static constructor extends. Each instance's BaseValidator
        /// builds its own prefixed copy, so instances never change this list.
        /// </summary>
        private static readonly List<string> DDK_EssentialProperties = new List<string>(new string[]
        {
            "AnalogUseReference",
            "LampMode",
            "SlitWidth",
            "Data_Collection_Rate",
            Response,
            "Polarity",

            ReferenceWavelength,
            ReferenceBandwidth,

            "@Signal#Spectrum.MinWavelength",
            "@Signal#Spectrum.MaxWavelength",
            "@Signal#Spectrum.BunchWidth",
        });

        //--------------------------------------------------------------------------

        static PropertyItemValidator()
        {
            // Create DDK Properties
            for ( int i = 0; i < SignalAcquisitionValidator.SignalCount; i++ )
            {
                // Signal entries include UseReference, while the analog entries below include
                // OutputRange instead.
                DDK_EssentialProperties.Add(string.Format(Property2DValueFormat, i + 1, SignalChromatogramType));
                DDK_EssentialProperties.Add(string.Format(Property2DValueFormat, i + 1, SignalUseReference));
                DDK_EssentialProperties.Add(string.Format(Property2DValueFormat, i + 1, SignalWavelength));
                DDK_EssentialProperties.Add(string.Format(Property2DValueFormat, i + 1, SignalMinWavelength));
                DDK_EssentialProperties.Add(string.Format(Property2DValueFormat, i + 1, SignalMaxWavelength));
                DDK_EssentialProperties.Add(string.Format(Property2DValueFormat, i + 1, SignalBandwidth));
            }

            for ( int i = 0; i < AnalogCount; i++ )
            {
                DDK_EssentialProperties.Add(string.Format(PropertyAnalogFormat, i + 1, SignalChromatogramType));
                DDK_EssentialProperties.Add(string.Format(PropertyAnalogFormat, i + 1, SignalOutputRange));
                DDK_EssentialProperties.Add(string.Format(PropertyAnalogFormat, i + 1, SignalWavelength));
                DDK_EssentialProperties.Add(string.Format(PropertyAnalogFormat, i + 1, SignalMinWavelength));
                DDK_EssentialProperties.Add(string.Format(PropertyAnalogFormat, i + 1, SignalMaxWavelength));
                DDK_EssentialProperties.Add(string.Format(PropertyAnalogFormat, i + 1, SignalBandwidth));
            }
        }

        private BaseValidator _base;

        public PropertyItemValidator(ModuleUniqueID deviceUID, string id)
        {
            // Every instance targets the same essential list, differing only in the device prefix.
            _base = new BaseValidator(deviceUID, id, DDK_EssentialProperties);
        }

        //--------------------------------------------------------------------------

        #region IPropertyValidator メンバ

        public string ValidatorID
        {
            get { return _base.ValidatorID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            var res = new List<string>();
            _base.GetTargetPropertyIDs().ForEach(m => { res.Add(m); });

            return res;
        }

        public ValidateResult ValidateValues(List<IPropertyValue> targetCollection)
        {
            // IDs here are already prefixed, for example "PDA0.@Signal#Signal1.Wavelength".
            var ddkPropertyList = GetTargetPropertyIDs();

            ValidateResult res = null;

            foreach ( var p in ddkPropertyList )
            {
                if ( !CheckPropertyExists(targetCollection, p) )
                {
                    if ( res == null )
                    {
                        // The first missing property creates the result, and later ones are
                        // appended to it, so one result carries every missing ID.
                        res = new ValidateResult(p, "{0} is missing.");
                    }
                    else
                    {
                        res.AddErrorMessage(p, "{0} is missing.");
                    }
                }
            }

            if ( res == null )
            {
                // An empty result means no property is missing.
                res = new ValidateResult();
            }

            return res;
        }

        #endregion

        //--------------------------------------------------------------------------

        private static bool CheckPropertyExists(List<IPropertyValue> targetCollection, string item)
        {
            string propBody = "";
            string propPar = "";
            string propName = "";

            // Only propName is used below. For signal entries it is the property name, and for
            // analog entries it is taken again from the text after the last dot.
            Calvetix.ChromeleonDriver.DataConverter.PropertyIDCreator.CreatePropertyName(item, out propBody, out propPar, out propName);

            // Entries outside signals and analog outputs need an exact ID match, at the last line.
            if ( item.Contains("@Signal#Signal") ||
                item.Contains("Analog_1") ||
                item.Contains("Analog_2") ||
                item.Contains("Analog_3") ||
                item.Contains("Analog_4") )
            {
                // "Wavelength" also matches MinWavelength and MaxWavelength. ChromatogramType,
                // UseReference and OutputRange do not match and fall through to the exact match.
                if ( item.Contains("Wavelength") ||
                    item.Contains("MinWavelength") ||
                    item.Contains("MaxWavelength") ||
                    item.Contains("Bandwidth") )
                {
                    string chromatogramID = "";

                    if ( !item.Contains("@Signal#Signal") )
                    {
                        // For example "PDA0.Analog_1.MinWavelength" gives "MinWavelength".
                        propName = item.Substring(item.LastIndexOf('.') + 1);
                    }
                    // Swaps the property name to find the sibling type entry, for example
                    // "PDA0.Analog_1.MinWavelength" becomes "PDA0.Analog_1.ChromatogramType".
                    chromatogramID = item.Replace(propName, SignalChromatogramType);

                    var chromatogramType = targetCollection.FirstOrDefault(m => m.ID == chromatogramID) as PropertyValue<double>;

                    // A missing type entry, or one that is not a double, makes the entry count as
                    // present.
                    if ( chromatogramType == null )
                    {
                        return true;
                    }

                    // The double type value is rounded to an integer before the type is compared.
                    int chromatogramTypeNum = Convert.ToInt32(chromatogramType.Value);

                    // Type 0 needs Wavelength and Bandwidth, type 1 needs Min, Max and Bandwidth,
                    // and type 2 needs Min and Max. Other names, and any other type, fall to the
                    // true return below.
                    if ( chromatogramTypeNum == 0 )
                    {
                        if ( ( propName == SignalWavelength ) ||
                            ( propName == SignalBandwidth ) )
                        {
                            return targetCollection.Exists(m => m.ID == item);
                        }
                    }
                    else if ( chromatogramTypeNum == 1 )
                    {
                        if ( ( propName == SignalMinWavelength ) ||
                            ( propName == SignalMaxWavelength ) ||
                            ( propName == SignalBandwidth ) )
                        {
                            return targetCollection.Exists(m => m.ID == item);
                        }
                    }
                    else if ( chromatogramTypeNum == 2 )
                    {
                        if ( ( propName == SignalMinWavelength ) ||
                            ( propName == SignalMaxWavelength ) )
                        {
                            return targetCollection.Exists(m => m.ID == item);
                        }
                    }
                    return true;
                }
            }
            return targetCollection.Exists(m => m.ID == item);
        }
    }
}
