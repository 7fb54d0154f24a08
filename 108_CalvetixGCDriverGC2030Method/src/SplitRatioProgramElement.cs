/*
 * Represents one row of a per-injector split ratio program, pairing a time in minutes with a split
 * ratio. IDs are built from the injector ID, so each injector's rows keep separate keys. Every
 * change produces a new instance rather than editing one in place. ConvertToValueSetFormat turns
 * raw row values into a time-ordered list with zero-time rows dropped.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class SplitRatioProgramElement : StructDataBase<SplitRatioProgramElement>, IMetaDataCollectionElementIgnoreInSet
    {
		/// <summary>
		/// For injector ID "INJ1", entry IDs become "INJ1_SplProgram" followed by the property's
		/// name, and DATA_ID_FORMAT gives "INJ1_SplProgramData".
		/// </summary>
		private const string ENTRY_ID_FORMAT = "{0}_SplProgram{1}";
        public static readonly string DATA_ID_FORMAT = "{0}_SplProgramData";

        public DoubleData Time { get; private set; }

        public DoubleDataAllowed Rate { get; private set; }

        private string _injID = string.Empty;

        public SplitRatioProgramElement(string injID, bool available) : base(string.Format(DATA_ID_FORMAT, injID), MethodResource.SPLProgramElement, available, false)
        {
            _injID = injID;
            Initialize();
        }

        public SplitRatioProgramElement CreateValueChanged(double time, double rate)
        {
            // Builds a fresh element with the same injector and availability and gives it the new
            // time and rate. This instance is left untouched.
            var parent = new SplitRatioProgramElement(_injID, IsAvailable());
            parent.Time.UpdateByDoubleValue(time);
            parent.Rate.UpdateByDoubleValue(rate);
            return parent;
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, _injID, IsAvailable());
        }

        private void Initialize()
        {
            var getter = new PropertyNameGetter();
            var unit = new UnitStrings();
            
            Time =
                new DoubleData(
                    string.Format(ENTRY_ID_FORMAT, _injID, getter.GetName<DoubleData>(() => Time)),
                    MethodResource.ProgramTime, 0, unit.Get(UnitStrings.Eid.Unit_min), 0, 9999.99,
                    0.01, IsAvailable(), false);
            
            // Rate has no unit string and ranges from 0 to 9999.9 in steps of 0.1. It is also
            // given a list holding -1 as an allowed value.
            Rate =
                new DoubleDataAllowed(
                    string.Format(ENTRY_ID_FORMAT, _injID, getter.GetName<DoubleDataAllowed>(() => Rate)),
                    MethodResource.InjCarGasSaveSplitRatio, 0, string.Empty, 0, 9999.9, 0.1, IsAvailable(), false, new List<double> { -1 });
        }

        public List<IValueAbstruct> ConvertToValueSetFormat(List<IValueAbstruct> rawValue)
        {

            List<SplitRatioProgramElement> value = new List<SplitRatioProgramElement>();

            SplitRatioProgramElement element;
            foreach (IValueAbstruct one in rawValue)
            {
                // Each raw value goes into its own fresh element so its time can be read back as a
                // double.
                element = new SplitRatioProgramElement(_injID, IsAvailable());
                element.Update(one);
                // Rows whose time is zero within DOUBLE_EPSILON are skipped.
                if(Math.Abs(element.Time.GetDoubleValue()) < DecimalPlacesService.DOUBLE_EPSILON)
                {
                    continue;
                }
                value.Add(element);
            }
            
            List<IValueAbstruct> converted = new List<IValueAbstruct>();
            // OrderBy is stable, so rows with equal times keep their input order. For example,
            // input times 5, 0, 2 come out as 2 then 5.
            foreach (var one in value.OrderBy(one => one.Time.GetDoubleValue()))
            {
                converted.Add(one.GetValue());
            }
            
            return converted;
        }
    }
}
