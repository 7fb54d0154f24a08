/*
 * Models the column settings for one line of a GC2030 method, as a structured data block built
 * from typed, bounded fields. The constructor stores the line number, flow unit type and report
 * short name, then Initialize creates every field; most field IDs are derived from the method ID,
 * and the column type defaults to Packed or Capillary depending on the flow unit type. Column
 * values flow out to the instrument through CreateDataForDownload and come back through
 * UpdateDataByNCBM. UpdateByOtherIDMethod copies all user-facing values from another ColumnMethod,
 * including rebuilding the option list.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using System;
using System.Linq;

namespace Calvetix.GCDriver.GC2030Method
{
    public class ColumnMethod : StructDataBase<ColumnMethod>, ILineModuleMethod, IGCMethodDataReportDisplayName
    {
        public StringData Name { get; private set; }
        public StringData ID { get; private set; }
        public EnumDataSimple<ColumnType> ColumnType { get; private set; }
        public OnOffDoubleDataInput Thickness { get; private set; }
        public DoubleDataInput Diameter { get; private set; }
        public DoubleData MaxTemp { get; private set; }
        public DoubleDataInput Length { get; private set; }
        public UTCDateTimeData Date { get; private set; }
        public CollectionData<ColumnOptionElement> Option { get; private set; }
        public StringData Comment { get; private set; }

        private ELineNo _lineNo;
        private FlowUnitType _flowUnitType;

        private string _reportShortName = string.Empty;

        public string GetReportShortName()
        {
            return _reportShortName;
        }

        public ColumnMethod(string id, string displayName, string reportShortName,
            bool available, ELineNo lineNo, FlowUnitType flowUnitType)
            : base(id, displayName, available, false)
        {
            _lineNo = lineNo;
            _flowUnitType = flowUnitType;
            _reportShortName = reportShortName;
            Initialize();
        }

        /// <summary>
        /// Passes the new value together with the ID, display name, availability, line number, flow
        /// unit type and report short name held by this instance, so the changed copy keeps the
        /// same identity and line context.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return base.CreateChangedWithParams(value, GetID(), GetDisplayName(), IsAvailable(), _lineNo, _flowUnitType, _reportShortName);
        }

        /// <summary>
        /// Copies every field from another instance into this one's existing field objects, so
        /// callers holding these field references see the new values.
        /// </summary>
        internal void UpdateByOtherIDMethod(ColumnMethod columnMethod)
        {
            Name.UpdateByStringValue(columnMethod.Name.GetStringValue());
            ID.UpdateByStringValue(columnMethod.ID.GetStringValue());
            ColumnType.UpdateByEnum(columnMethod.ColumnType.GetEnumValue());
            ((DoubleDataInput)Thickness).UpdateByDoubleValue(((DoubleDataInput)columnMethod.Thickness).GetDoubleValue());
            Diameter.UpdateByDoubleValue(columnMethod.Diameter.GetDoubleValue());
            MaxTemp.UpdateByDoubleValue(columnMethod.MaxTemp.GetDoubleValue());
            Length.UpdateByDoubleValue(columnMethod.Length.GetDoubleValue());
            Date.UpdateByDateTime(columnMethod.Date.GetUTCValue());
            // The list is cleared first so the result matches the source exactly instead of
            // appending to old entries. New elements are built from each source element's Title
            // and Contents through the entry metadata; the source elements themselves are not
            // added. OfType skips any item that is not a ColumnOptionElement.
            Option.Clear();
            foreach (var value in columnMethod.Option.OfType<ColumnOptionElement>())
            {
                ColumnOptionElement createData = Option.EntryMetaData.CreateValueChanged(
                    value.Title.GetStringValue(), value.Contents.GetStringValue());
                Option.Add(createData);
            }
            Comment.UpdateByStringValue(columnMethod.Comment.GetStringValue());
        }

        private void Initialize()
        {
            // Each field ID below is created from this method's ID, so fields of columns on
            // different lines get distinct IDs.
            EntryIDCreator ec = new EntryIDCreator(GetID());
            GCZEnumResourceProvider enumRP = new GCZEnumResourceProvider();
            UnitStrings sysUnitStr = new UnitStrings();
            GC2030OptionalSettings optionalSettings = new GC2030OptionalSettings();

            Name = new StringData(ec.Create(() => Name), MethodResource.ColumnName, 0, 63,
                string.Empty, IsAvailable(), false);
            ID = new StringData(ec.Create(() => ID), MethodResource.ColumnID, 0, 63,
                string.Empty, IsAvailable(), false);

            // An AFC_WBI flow unit gets a Packed column by default; any other flow unit type gets
            // Capillary.
            ColumnType cType = ((_flowUnitType == FlowUnitType.AFC_WBI) || (_flowUnitType == FlowUnitType.AFC_WBI)) ?
                TalleDex.GC2Def.ColumnType.Packed : TalleDex.GC2Def.ColumnType.Capillary;
            ColumnType = new EnumDataSimple<ColumnType>(ec.Create("Type"), MethodResource.ColumnType, cType,
                enumRP, IsAvailable(), false);

            // Thickness is switched on only while the ColumnType field holds Capillary; the
            // condition is tied to that field's ID, so it follows later type changes.
            EnumOnOffCondition<ColumnType> onOffCondition = new EnumOnOffCondition<ColumnType>(ColumnType.GetID(),
                columnType => (columnType == TalleDex.GC2Def.ColumnType.Capillary));
            Thickness = new OnOffDoubleDataInput(ec.Create(() => Thickness), MethodResource.ColumnFilmThickness, 0.5,
                sysUnitStr.Get(UnitStrings.Eid.Unit_um), 0.0, 300, 0.01, IsAvailable(), false, onOffCondition);
            Diameter = new DoubleDataInput(ec.Create(() => Diameter), MethodResource.ColumnInnerDiameter, 0.32,
                sysUnitStr.Get(UnitStrings.Eid.Unit_mm), 0.01, 6.0, 0.01, IsAvailable(), false);
            MaxTemp = new DoubleData(ec.Create(() => MaxTemp), MethodResource.ColumnMaxTemp, 400.0,
                sysUnitStr.Get(UnitStrings.Eid.Unit_Celsius), 0.0, 470.0, 0.1, IsAvailable(), false);
            Length = new DoubleDataInput(ec.Create(() => Length), MethodResource.ColumLength, 25.0,
                sysUnitStr.Get(UnitStrings.Eid.Unit_m), 0.1, 250.0, 0.1, IsAvailable(), false);

            // The default activation date is today's date at local midnight, converted to UTC
            // before it is stored.
            DateTime dt = DateTime.Now;
            DateTime dtLocal = new DateTime(dt.Year, DateTime.Now.Month, DateTime.Now.Day);
            DateTime dtUTC = dtLocal.ToUniversalTime();
            // Date, Option and Comment are available only when both the matching optional setting
            // is enabled and the method itself is available.
            Date = new UTCDateTimeData(ec.Create(() => Date), MethodResource.ColumnActivationDate, dtUTC,
                optionalSettings.EnableColumnStartDate && IsAvailable(), false);
            Option = new CollectionData<ColumnOptionElement>(ec.Create(() => Option), MethodResource.ColumnOption,
                new ColumnOptionElement(GetID()), optionalSettings.EnableColumnOption && IsAvailable(), false);
            Comment = new StringData(ec.Create(() => Comment), MethodResource.ColumnComment, 1023,
                string.Empty, optionalSettings.EnableColumnComment && IsAvailable(), false);
        }

        public ELineNo GetLineNo()
        {
            return _lineNo;
        }

        /// <summary>
        /// Packs type, length, diameter, film thickness and maximum temperature with the column
        /// length adjustment that the download arguments hold for this line number.
        /// </summary>
        public ColumnMethodNCBMData CreateDataForDownload(ColumnMethodDLArgs columnArgs)
        {
            return new ColumnMethodNCBMData(ColumnType.GetEnumValue(),
                Length.GetDoubleValue(), Diameter.GetDoubleValue(),
                ((DoubleDataInput)Thickness).GetDoubleValue(), MaxTemp.GetDoubleValue(),
                columnArgs.GetAdjColumnLengthDiff(_lineNo));
        }

        /// <summary>
        /// Only fields that are currently available are overwritten, so unavailable fields keep
        /// their existing values. Diameter, film thickness and maximum temperature are cast to
        /// double before they are applied.
        /// </summary>
        public void UpdateDataByNCBM(ColumnMethodNCBMData ncbmData)
        {
            if (ColumnType.IsAvailable()) ColumnType.UpdateByEnum(ncbmData.ColumnType);
            if (Length.IsAvailable()) Length.UpdateByDoubleValue(ncbmData.Length);
            if (Diameter.IsAvailable()) Diameter.UpdateByDoubleValue((double)ncbmData.Diameter);
            if (((DoubleDataInput)Thickness).IsAvailable()) ((DoubleDataInput)Thickness).UpdateByDoubleValue((double)ncbmData.FilmThickness);
            if (MaxTemp.IsAvailable()) MaxTemp.UpdateByDoubleValue((double)ncbmData.MaxTemp);
        }
    }
}
