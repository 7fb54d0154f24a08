using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// Barcodes read by the autosamplers, by the line each autosampler serves.
    /// </summary>
    public class ReadBarcodeEventArgs
    {
        private Dictionary<LineNo, string> _barcodes = new Dictionary<LineNo, string>();

        internal void SetBarcode(LineNo line, string barcode)
        {
            _barcodes[line] = barcode;
        }

        /// <summary>
        /// Empty when no barcode was read for the line.
        /// </summary>
        public string GetBarcode(LineNo line)
        {
            string barcode;
            return _barcodes.TryGetValue(line, out barcode) ? barcode : string.Empty;
        }
    }
}
