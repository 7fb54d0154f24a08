using System.Collections.Generic;
using System.IO;

namespace VerifyTool.InfrastructureLayer
{
    /// <summary>
    /// Writes numbered lines to a file, in the same form as TextStringWriter.
    /// </summary>
    public class FileWriter : ILineWriter
    {
        private StreamWriter _writer;
        private int _lineNumber = 0;

        public FileWriter(StreamWriter writer)
        {
            _writer = writer;
        }

        public void Write(string data)
        {
            Write(new List<string> { data });
        }

        /// <summary>
        /// Line number as four digits, then each item preceded by a space, e.g. "0007 a b".
        /// </summary>
        public void Write(List<string> dataList)
        {
            _lineNumber++;
            _writer.Write(_lineNumber.ToString("D4"));
            foreach (string data in dataList)
            {
                _writer.Write(" " + data);
            }
            _writer.Write("\r\n");
        }

        public void WriteEmpty()
        {
            Write(new List<string>());
        }
    }
}
