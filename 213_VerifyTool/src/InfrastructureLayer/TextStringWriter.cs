/*
 * Writes numbered lines into a StringBuilder owned by the caller. Each call to any of the three
 * methods adds one line: a four-digit counter, the content, then CRLF. All three share one
 * counter, which starts at 1.
 */
using System.Collections.Generic;
using System.Text;

namespace VerifyTool.InfrastructureLayer
{   
    /// <summary>
    /// TextStringWriter class
    /// </summary>
    public class TextStringWriter : ILineWriter
    {
        private StringBuilder _stringToBeUpdated;

        /// <summary>
        /// Incremented before each line is written, so the first line is numbered 0001.
        /// </summary>
        private int _lineNumber = 0;

        /// <summary>
        /// TextStringWriter constructer 
        /// </summary>
        public TextStringWriter(StringBuilder stringToBeUpdated)
        {
            _stringToBeUpdated = stringToBeUpdated;
        }
        
        /// <summary>
        /// write method
        /// </summary>
        /// <param name="data">string value</param>
        public void Write(string data)
        {
            _lineNumber++;
            // D4 pads to four digits (7 becomes "0007"); numbers above 9999 simply get longer.
            _stringToBeUpdated.Append(_lineNumber.ToString("D4"));
            _stringToBeUpdated.Append(" ");
            _stringToBeUpdated.Append(data);
            _stringToBeUpdated.Append("\r\n");
        }  
    
        /// <summary>
        /// Write method
        /// </summary>
        /// <param name="dataList">List string type value</param>
        public void Write(List<string> dataList)
        {
            _lineNumber++;
            _stringToBeUpdated.Append(_lineNumber.ToString("D4"));
            foreach (string data in dataList)
            {
                _stringToBeUpdated.Append(" ");
                _stringToBeUpdated.Append(data);
            }
            _stringToBeUpdated.Append("\r\n");
        }

        /// <summary>
        /// Writes a line with only the counter, which still advances the numbering.
        /// </summary>
        public void WriteEmpty()
        {
            _lineNumber++;
            _stringToBeUpdated.Append(_lineNumber.ToString("D4"));
            _stringToBeUpdated.Append("\r\n");
        }
    }
}
