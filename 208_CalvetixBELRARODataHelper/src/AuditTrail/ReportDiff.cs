/*
 * Classifies how one parameter or one table row changed between an old and a new report, and turns
 * that change into audit text. ReportDiff holds both sides as parameter lists and derives Create,
 * Delete, Update or Same using the injected comparator. It then passes the lists to the injected
 * IAuditTextCreator. ReportDiffCollection gathers these diffs and drops unchanged ones through
 * RemoveSame. It renders them either as one text line per diff or as an XML array pairing each
 * operation with its text.
 */
using System.Collections.Generic;
using System.Text;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    public class ReportDiff
    {
        IAuditTextCreator _textCreator = null;
        IParameterComparator _parameterComparator = null;
        List<ParameterData> _oldDataCollection = null; 
        List<ParameterData> _newDataCollection = null;

        /// <summary>
        /// A missing side becomes an empty list rather than null, which GetCRUD reads as an
        /// addition or a deletion.
        /// </summary>
        public ReportDiff(IAuditTextCreator textCreator, IParameterComparator comparator, ParameterData oldData, ParameterData newData)
        {
            this._textCreator = textCreator;
            this._parameterComparator = comparator;

            this._oldDataCollection = new List<ParameterData>();
            if (oldData != null)
                this._oldDataCollection.Add(oldData);

            this._newDataCollection = new List<ParameterData>();
            if (newData != null)
                this._newDataCollection.Add(newData);
        }

        public ReportDiff(IAuditTextCreator textCreator, IParameterComparator comparator, RowData oldRowData, RowData newRowData)
        {
            this._textCreator = textCreator;
            this._parameterComparator = comparator;

            // A row contributes all of its parameters, so an Update hands the text creator the
            // whole old and new parameter lists of the row.
            this._oldDataCollection = (oldRowData != null) ? oldRowData.Parameter : new List<ParameterData>();
            this._newDataCollection = (newRowData != null) ? newRowData.Parameter : new List<ParameterData>();
        }

        public string ToReportString()
        {
            var crud = this.GetCRUD();

            if (crud == attribCRUD.Update)
                return this._textCreator.GetChanged(this._oldDataCollection, this._newDataCollection);

            if(crud == attribCRUD.Delete)
                return this._textCreator.GetDeleted(this._oldDataCollection);

            if (crud == attribCRUD.Create)
                return this._textCreator.GetAdded(this._newDataCollection);

            return string.Empty;
        }

        public bool AreSame()
        {
            return (this.GetCRUD() == attribCRUD.Same) ? true : false;
        }

        public bool TryGetOperationEnum(out OperationEnum enumValue)
        {
            // Moved is only a placeholder: every non-Same operation overwrites it, and for Same
            // the method returns false.
            enumValue = OperationEnum.Moved;

            var curd = this.GetCRUD();

            if (curd == attribCRUD.Same)
                return false;
            if (curd == attribCRUD.Create)
                enumValue = OperationEnum.Added;
            else if (curd == attribCRUD.Delete)
                enumValue = OperationEnum.Deleted;
            else if (curd == attribCRUD.Update)
                enumValue = OperationEnum.Changed;

            return true;
        }

        private enum attribCRUD{ Create, Update, Delete, Same };
        /// <summary>
        /// Old is checked before new, so two empty sides count as Create. Otherwise, any parameter
        /// whose ID has no partner with an equal value, in either direction, makes the result
        /// Update. Example: old [A=1] and new [A=1, B=2] pass the first loop, but B has no old
        /// partner, which gives Update.
        /// </summary>
        private attribCRUD GetCRUD()
        {
            //new作成
            if (this._oldDataCollection == null || this._oldDataCollection.Count == 0)
                return attribCRUD.Create;

            if(this._newDataCollection == null || this._newDataCollection.Count == 0)
                return attribCRUD.Delete;
            
            foreach (var olddata in this._oldDataCollection)
            {
                if (this._newDataCollection.Exists(newData => newData.ID == olddata.ID && this._parameterComparator.AreSame(newData, olddata)) == false)
                    return attribCRUD.Update;
            }

            // This second pass catches parameters that exist only in the new list, which the first
            // pass cannot see.
            foreach(var newData in this._newDataCollection)
            {
                if(this._oldDataCollection.Exists(oldData => oldData.ID == newData.ID && this._parameterComparator.AreSame(newData, oldData)) == false)
                    return attribCRUD.Update;
            }
            return attribCRUD.Same;
        }
    }

    public class ReportDiffCollection
    {
        private List<ReportDiff> _reportDiffCollection = new List<ReportDiff>();

        public void AddReportDiff(ReportDiff reportDiff)
        {
            _reportDiffCollection.Add(reportDiff);
        }

        public void RemoveSame()
        {
            // Same diffs would otherwise appear as blank lines in ToReportString, since their text
            // is empty.
            _reportDiffCollection.RemoveAll(diff => diff.AreSame());
        }

        public string ToReportString()
        {
            // An empty collection gives an empty string; otherwise each diff's text ends with a
            // line break.
            if (this._reportDiffCollection.Count == 0)
                return string.Empty;

            StringBuilder builder = new StringBuilder();
            foreach (ReportDiff diff in this._reportDiffCollection)
                builder.AppendLine(diff.ToReportString());

            return builder.ToString();
        }

        public string ToXML()
        {
            List<AuditTrailEntryType> auditTrailEntryList = new List<AuditTrailEntryType>();
            OperationEnum operationEnum;

            foreach (ReportDiff diff in this._reportDiffCollection)
            {
                // Same diffs are left out of the XML even when RemoveSame was not called.
                if (diff.TryGetOperationEnum(out operationEnum))
                {
                    AuditTrailEntryType entry = new AuditTrailEntryType();
                    entry.Operation = operationEnum;
                    entry.AuditTrailText = diff.ToReportString();
                    auditTrailEntryList.Add(entry);
                }
            }

            ArrayOfAuditTrailEntryType array = new ArrayOfAuditTrailEntryType();
            array.AuditTrailEntryType = auditTrailEntryList.ToArray();

            // The serializer is the single instance held by ArrayOfAuditTrailEntryType, so no
            // XmlSerializer is built per call.
            System.Xml.Serialization.XmlSerializer serializer = ArrayOfAuditTrailEntryType.Serializer;

            using (System.IO.StringWriter writer = new System.IO.StringWriter())
            {
                string result = string.Empty;
                try
                {
                    // Any serialization failure is passed on to the caller.
                    serializer.Serialize(writer, array);
                    result = writer.ToString();
                }
                finally
                {
                    writer.Close();
                }
                return result;
            }
        }
    }
}
