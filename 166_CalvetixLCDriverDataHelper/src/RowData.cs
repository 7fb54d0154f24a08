/*
 * A table row for XML output: a row index plus a parameter list that stays null until the first
 * non-null Add creates it.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.DataHelper
{
    public class RowData
    {
        public int RowIndex { get; set; }

        [XmlElement]
        public List<ParameterData> Parameter { get; set; }

        public RowData()
        {
            RowIndex = 0;
            Parameter = null;
        }

        /// <summary>
        /// Null parameters are ignored, so a row that never gets a real parameter keeps a null list
        /// and is written with no Parameter elements.
        /// </summary>
        public void Add(ParameterData parameter)
        {
            if (parameter == null)
            {
                return;
            }

            if (Parameter == null)
            {
                Parameter = new List<ParameterData>();
            }

            Parameter.Add(parameter);
        }
    }
}
