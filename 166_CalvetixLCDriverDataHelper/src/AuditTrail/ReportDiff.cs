using System.Collections.Generic;


namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// A class to create the diff.
    /// </summary>
    public class ReportDiff
    {
        /// <summary>
        /// attribute which describe create, update, delete and same.
        /// </summary>
        enum attribCRUD
        {
            /// <summary>
            /// of Create.
            /// </summary>
            Create = 0,
            /// <summary>
            /// of Update.
            /// </summary>
            Update = 1,
            /// <summary>
            /// of Delete.
            /// </summary>
            Delete = 2,
            /// <summary>
            /// of Same
            /// </summary>
            Same = 3
        }



        private IAuditTextCreator _textCreator;
        private IParameterComparator _parameterComparator;

        private List<ParameterData> _oldDataCollection;
        private List<ParameterData> _newDataCollection;


        /// <summary>
        /// Initializes a new instance of the <see cref="ReportDiff"/> class.
        /// </summary>
        /// <param name="textCreator">The text creator.</param>
        /// <param name="comparator">The comparator.</param>
        /// <param name="oldData">The old data.</param>
        /// <param name="newData">The new data.</param>
        public ReportDiff(IAuditTextCreator textCreator,
            IParameterComparator comparator,
            ParameterData oldData,
            ParameterData newData)
        {
            _textCreator = textCreator;
            _parameterComparator = comparator;

            _oldDataCollection = new List<ParameterData>();
            if (oldData != null)
            {
                _oldDataCollection.Add(oldData);
            }

            _newDataCollection = new List<ParameterData>();
            if (newData != null)
            {
                _newDataCollection.Add(newData);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportDiff"/> class.
        /// </summary>
        /// <param name="textCreator">The text creator.</param>
        /// <param name="comparator">The comparator.</param>
        /// <param name="oldRowData">The old row data.</param>
        /// <param name="newRowData">The new row data.</param>
        public ReportDiff(IAuditTextCreator textCreator,
            IParameterComparator comparator,
            RowData oldRowData,
            RowData newRowData)
        {
            _textCreator = textCreator;
            _parameterComparator = comparator;

            // The row's own Parameter list is shared, not copied.
            _oldDataCollection = oldRowData != null ? oldRowData.Parameter : new List<ParameterData>();
            _newDataCollection = newRowData != null ? newRowData.Parameter : new List<ParameterData>();
        }




        /// <summary>
        /// report string.
        /// </summary>
        /// <returns>diff string</returns>
        public string ToReportString()
        {
            // Same yields an empty string, yet ReportDiffCollection still writes a line for it
            // unless RemoveSame ran first.
            var crudEnum = GetCRUD();
            if (crudEnum == attribCRUD.Update)
            {
                return _textCreator.GetChanged(_oldDataCollection, _newDataCollection);
            }
            else if (crudEnum == attribCRUD.Delete)
            {
                return _textCreator.GetDeleted(_oldDataCollection);
            }
            else if (crudEnum == attribCRUD.Create)
            {
                return _textCreator.GetAdded(_newDataCollection);
            }

            return string.Empty;
        }



        /// <summary>
        /// Determines whether this instance are same.
        /// </summary>
        /// <returns>
        /// True if the instance are same.
        /// Or false.
        /// </returns>
        public bool AreSame()
        {
            if (GetCRUD() == attribCRUD.Same)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// try to convert to Operation enum instance. 
        /// The enumValue is not set, if fail.
        /// </summary>
        /// <param name="enumValue">converted enum</param>
        /// <returns>true if successed. otherwise, false.</returns>
        public bool TryGetOperationEnum(out OperationEnum enumValue)
        {
            // Moved is only a placeholder. It is returned with false for Same and is never
            // reported as true.
            enumValue = OperationEnum.Moved;
            var crudEnum = GetCRUD();
            if( crudEnum == attribCRUD.Same )
            {
                return false;
            }
            else if( crudEnum == attribCRUD.Create )
            {
                enumValue = OperationEnum.Added;
                return true;
            }
            else if( crudEnum == attribCRUD.Delete )
            {
                enumValue = OperationEnum.Deleted;
                return true;
            }
            else if (crudEnum == attribCRUD.Update)
            {
                enumValue = OperationEnum.Changed;
                return true;
            }

            return true;
        }

        private attribCRUD GetCRUD()
        {
            // The old side is checked first, so two empty sides count as Create, not Same.
            if (_oldDataCollection == null || _oldDataCollection.Count == 0)
            {
                return attribCRUD.Create;
            }
            if (_newDataCollection == null || _newDataCollection.Count == 0)
            {
                return attribCRUD.Delete;
            }

            // Every old parameter needs a new one with the same ID that the comparator accepts,
            // and the same holds in reverse. Only then are they Same. Order does not matter, and a
            // duplicate ID on one side can match a single entry on the other.
            foreach (var olddata in _oldDataCollection)
            {
                if (!_newDataCollection.Exists(
                    newData => newData.ID == olddata.ID && _parameterComparator.AreSame(newData, olddata)))
                {
                    return attribCRUD.Update;
                }
            }
            foreach (var newData in _newDataCollection)
            {
                if (!_oldDataCollection.Exists(
                    oldData => oldData.ID == newData.ID && _parameterComparator.AreSame(newData, oldData)))
                {
                    return attribCRUD.Update;
                }
            }
            return attribCRUD.Same;
        }
    }
}
