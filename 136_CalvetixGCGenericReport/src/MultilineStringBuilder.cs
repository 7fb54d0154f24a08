using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.GCGenericReport {
    /// <summary>
    /// Class to create a multi-line string combined vertically. 
    /// </summary>
    internal class MultilineStringBuilder {
        private List<StringBuilder> _currentBuilderCollection;

        /// <summary>
        /// Constructor
        /// </summary>
        public MultilineStringBuilder() {
            // It starts with one empty row, so ToString on a new builder yields a single blank
            // line.
            _currentBuilderCollection = new List<StringBuilder>() {
                new StringBuilder()
            };
        }

        /// <summary>
        /// Gets the length of the longest row among multi-line created strings. 
        /// </summary>
        /// <returns>Line length</returns>
        private int GetMaxLength() {
            int maxLength = 0;
            foreach(StringBuilder builder in _currentBuilderCollection) {
                string stringData = builder.ToString();
                ByteOperationString opeString = new ByteOperationString(stringData);
                int length = opeString.GetLength();
                maxLength = (maxLength < length) ? length : maxLength;
            }
            return maxLength;
        }

        /// <summary>
        /// Each row of multi-line string has the specified length.
        /// </summary>
        /// <param name="length">Line length</param>
        private void SetAllBuilderLength(int length) {
            foreach (StringBuilder builder in _currentBuilderCollection) {
                string stringData = builder.ToString();
                ByteOperationString opeString = new ByteOperationString(stringData);
                int itemLength = opeString.GetLength();
                int spaceLength = length - itemLength;
                
                if (0 < spaceLength) {
                    string paddedString = RepeatedStringFactory.Create(" ", spaceLength);
                    builder.Append(paddedString);
                }
            }
        }

        /// <summary>
        /// Specified number of rows are prepared.
        /// </summary>
        /// <param name="countOfLines">Number of lines</param>
        /// <remarks>When the number of specified rows is less than the number of existing ones, the number of existing rows is used.</remarks>
        private void UpdateNumberOfLines(int countOfLines) {
            int existingLineCount = _currentBuilderCollection.Count;
            if (countOfLines <= existingLineCount) {
                return;
            }
            
            for (int i = 0; i < countOfLines - existingLineCount; i++) {
                _currentBuilderCollection.Add(new StringBuilder());
            }
        }

        /// <summary>
        /// Each row of multi-line string is added.
        /// </summary>
        /// <param name="dataCollection">Multi-line string</param>
        public void Append(List<string> dataCollection) {
            // The order matters: rows are added first, then all rows are padded to the current
            // width, so the new block starts in the same column on every row, including rows that
            // were just added.
            UpdateNumberOfLines(dataCollection.Count);
            int maxLine = GetMaxLength();
            SetAllBuilderLength(maxLine);
            for (int i = 0; i < dataCollection.Count; i++) {
                _currentBuilderCollection[i].Append(dataCollection[i]);
            }
        }
        
        /// <summary>
        /// A multi-line string is added.
        /// </summary>
        /// <param name="stringData">Multi-line string</param>
        public void Append(string stringData) {
            // Blank lines in the input are dropped, so they do not take up a row.
            string[] multilinesString = stringData.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            List<string> multilines = multilinesString.ToList();

            Append(multilines);
        }

        /// <summary>
        /// Gets the whole set of multi-line string.
        /// </summary>
        /// <returns>Multi-line string</returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            foreach(StringBuilder lineString in _currentBuilderCollection) {
                builder.AppendLine(lineString.ToString());
            }
            return builder.ToString();
        }
    }
}
