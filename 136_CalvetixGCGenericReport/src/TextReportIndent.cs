using System;
using System.Linq;
using System.Text;

namespace Calvetix.GCGenericReport {
    /// <summary>
    /// Provides an indent to the text.
    /// </summary>
    public class TextReportIndent {
        private int _indentIndex;
        private int _maxLineLength;
        private readonly int DEFAULT_MAX_LINE_LENGTH = 60;
        private readonly string TAB_STRING = "   ";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="indentIndex">Indent level</param>
        /// <remarks>Set the max length of one line to 60.</remarks>
        public TextReportIndent(int indentIndex) {
            _indentIndex = indentIndex;
            _maxLineLength = DEFAULT_MAX_LINE_LENGTH;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="indentIndex">Indent level</param>
        /// <param name="maxLineLength">Max length of one line</param>
        public TextReportIndent(int indentIndex, int maxLineLength) {
            _indentIndex = indentIndex;
            _maxLineLength = maxLineLength;
        }

        /// <summary>
        /// Gets the length of the contents.
        /// </summary>
        /// <returns>Length of the contents</returns>
        public int GetContentsLength() {
            // Each indent level takes 3 characters. For example, level 2 with a width of 60 leaves
            // 54; a deep enough level gives zero or a negative value.
            return _maxLineLength - _indentIndex * TAB_STRING.Length;
        }

        /// <summary>
        /// An indent is provided to the contents used for reporting.
        /// </summary>
        /// <param name="content">String used for reporting</param>
        /// <returns>String that an indent is added</returns>
        public string GetIndentedString(string content) {
            string indent = RepeatedStringFactory.Create(TAB_STRING, _indentIndex);
            // Empty lines are removed, so blank lines inside the content are lost.
            string[] lines = content.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // This value is not used here.
            int maxLength = GetContentsLength();

            StringBuilder builder = new StringBuilder();
            for(int i = 0; i < lines.Count(); i++) {
                builder.Append(indent);
                builder.Append(lines[i]);
                if (i < (lines.Count() - 1)) {
                    builder.AppendLine();
                }
            }
            // A trailing line break is restored after the split removed it; without it, joined report
            // lines would run together.
            if (content.EndsWith(Environment.NewLine)) {
                builder.AppendLine();
            }

            return builder.ToString();
        }

        /// <summary>
        /// Creates an instance used for the lower indents.
        /// </summary>
        /// <returns>Created TextRportIndent instance</returns>
        public TextReportIndent CreateSub() {
            // Keeps the same line width, so content becomes 3 characters narrower at each level.
            return new TextReportIndent(_indentIndex + 1, _maxLineLength);
        }
    }
}
