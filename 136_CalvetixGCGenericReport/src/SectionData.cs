using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Calvetix.GCGenericReport
{
    /// <summary>
    /// This is the section data class.
    /// </summary>
    public class SectionData : ReportBase, ITextReportCreator
    {
        private List<SectionData> _sectionCollection;
        private List<ParameterData> _parameterCollection;
        private List<TableData> _tableDataCollection;
        private IReportFormat _reportFormat;

        /// <summary>
        /// Sets/gets the section data for XmlSerializer.
        /// </summary>
        [XmlElement]
        public List<SectionData> Section
        {
            get
            {
                return _sectionCollection;
            }
            set
            {
                _sectionCollection = value;
            }
        }

        /// <summary>
        /// Sets/gets the parameter data.
        /// </summary>
        [XmlElement]
        public List<ParameterData> Parameter
        {
            get
            {
                return _parameterCollection;
            }
            set
            {
                _parameterCollection = value;
            }
        }

        /// <summary>
        /// Sets/gets the XmlSerializer element.
        /// </summary>
        [XmlElement]
        public List<TableData> Table
        {
            get
            {
                return _tableDataCollection;
            }
            set
            {
                _tableDataCollection = value;
            }
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        public SectionData()
        {
            var indent = new TextReportIndent(0);
            _reportFormat = new DefaultFormat(indent);
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="id">ID.</param>
        /// <param name="name">Display name.</param>
        public SectionData(string id, string name) : base(id, name)
        {
            var indent = new TextReportIndent(0);
            _reportFormat = new DefaultFormat(indent);
        }

        /// <summary>
        /// Adds the another section data.
        /// </summary>
        /// <param name="section">Another section data.</param>
        public void Add(SectionData section)
        {
            if (section == null)
            {
                return;
            }

            if (_sectionCollection == null)
            {
                _sectionCollection = new List<SectionData>();
            }

            _sectionCollection.Add(section);
        }

        /// <summary>
        /// Adds the parameter data.
        /// </summary>
        /// <param name="parameter">Parameter data.</param>
        public void Add(ParameterData parameter)
        {
            if (parameter == null)
            {
                return;
            }

            if (_parameterCollection == null)
            {
                _parameterCollection = new List<ParameterData>();
            }

            _parameterCollection.Add(parameter);
        }

        /// <summary>
        /// Adds the table data.
        /// </summary>
        /// <param name="table">Table data.</param>
        public void Add(TableData table)
        {
            if (table == null)
            {
                return;
            }

            if (_tableDataCollection == null)
            {
                _tableDataCollection = new List<TableData>();
            }

            _tableDataCollection.Add(table);
        }

        /// <summary>
        /// Gets all parameters.
        /// </summary>
        /// <returns>All parameters.</returns>
        public List<ParameterData> GetAllParameters()
        {
            if (_parameterCollection == null)
            {
                return new List<ParameterData>();
            }

            return _parameterCollection;
        }

        /// <summary>
        /// Gets all tables.
        /// </summary>
        /// <returns>All tables.</returns>
        public List<TableData> GetAllTables()
        {
            if (_tableDataCollection == null)
            {
                return new List<TableData>();
            }

            return _tableDataCollection;
        }

        /// <summary>
        /// Gets all sections for this section.
        /// </summary>
        /// <returns>All sections.</returns>
        public List<SectionData> GetAllSections()
        {
            if (_sectionCollection == null)
            {
                return new List<SectionData>();
            }

            return _sectionCollection;
        }

        /// <summary>
        /// Merges the other section.
        /// </summary>
        /// <param name="sectionData">Other section data.</param>
        public void Merge(SectionData sectionData)
        {
            // The other section's items are added after the existing ones, and the same instances
            // are shared, not copied. Merging creates all three lists, even when they stay empty.
            var parameterCollection = sectionData.GetAllParameters();
            if (_parameterCollection == null)
            {
                _parameterCollection = new List<ParameterData>();
            }
            // The other section's own name and format are not carried over.
            parameterCollection.ForEach(one => _parameterCollection.Add(one));

            var tableCollection = sectionData.GetAllTables();
            if (_tableDataCollection == null)
            {
                _tableDataCollection = new List<TableData>();
            }
            tableCollection.ForEach(one => _tableDataCollection.Add(one));

            var sectionCollection = sectionData.GetAllSections();
            if (_sectionCollection == null)
            {
                _sectionCollection = new List<SectionData>();
            }
            sectionCollection.ForEach(one => _sectionCollection.Add(one));

        }

        /// <summary>
        /// Gets the text report creator collection.
        /// </summary>
        /// <returns>The text report creator collection which is sorted by order.</returns>
        private List<ITextReportCreator> GetTextReportCreatorCollection()
        {
            // Items are collected as parameters, then tables, then sections. OrderBy is a stable
            // sort, so items with equal order stay in that kind order.
            var creatorCollection = new List<ITextReportCreator>();

            // collect parameters
            if (_parameterCollection != null)
            {
                _parameterCollection.ForEach(oneParameter => creatorCollection.Add(oneParameter));
            }

            // collect tables
            if (_tableDataCollection != null)
            {
                _tableDataCollection.ForEach(oneTable => creatorCollection.Add(oneTable));
            }

            // collect sections
            if (_sectionCollection != null)
            {
                _sectionCollection.ForEach(oneSection => creatorCollection.Add(oneSection));
            }

            // Example: with every order at 0, all parameters print before any table, and all
            // tables before any subsection.
            var orderedCreatorCollection = creatorCollection.OrderBy(oneCreator => oneCreator.GetOrder());
            return orderedCreatorCollection.ToList();
        }

        /// <summary>
        /// Sets the report format.
        /// </summary>
        /// <param name="format">Report format.</param>
        public void SetFormat(IReportFormat format)
        {
            _reportFormat = format;
        }

        /// <summary>
        /// Returns the report text.
        /// </summary>
        /// <returns>Report text.</returns>
        public string GetReportText()
        {
            var stringValue = new ReportStringValue(_id, _name);
            var textReportBuilder = new StringBuilder();

            // this section name
            var oneName = _reportFormat.GetReportLine(new List<ReportStringValue> { stringValue });
            textReportBuilder.Append(oneName);

            var orderedCreatorCollection = this.GetTextReportCreatorCollection();
            orderedCreatorCollection.ForEach(one => textReportBuilder.Append(one.GetReportText()));

            return textReportBuilder.ToString();
        }

        /// <summary>
        /// Gets the order.
        /// </summary>
        /// <returns>Order.</returns>
        public int GetOrder()
        {
            return _order;
        }

        /// <summary>
        /// Tells whether this instance is empty or not.
        /// </summary>
        /// <returns>True when this instance has no data; false otherwise.</returns>
        private bool IsEmpty()
        {
            // A section counts as empty only when it has no parameters, no tables and no
            // subsections.
            if ((_parameterCollection != null) && (_parameterCollection.Count() > 0))
            {
                return false;
            }
            if ((_tableDataCollection != null) && (_tableDataCollection.Count() > 0))
            {
                return false;
            }
            if ((_sectionCollection != null) && (_sectionCollection.Count() > 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the empty section.
        /// </summary>
        public void RemoveEmptySection()
        {
            // Runs depth-first. Children are pruned before their own emptiness is checked, so a
            // section that held only empty sections is removed as well.
            if (_sectionCollection == null)
            {
                return;
            }

            // remove no data 
            for (int i = _sectionCollection.Count() - 1; i >= 0; i--)
            {
                // This section itself is never removed here, even if it ends up empty; only its
                // children are.
                var oneSection = _sectionCollection[i];
                oneSection.RemoveEmptySection();

                if (oneSection.IsEmpty())
                {
                    _sectionCollection.RemoveAt(i);
                }
            }
        }
    }
}
