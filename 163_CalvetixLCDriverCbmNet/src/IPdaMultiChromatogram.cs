/*
 * Reduces each element-indexed spectrum to one chromatogram value for a wavelength window. The
 * base class's GetElementIndex finds the window's element range during SetElementWavelengthTable,
 * which has to run before GetData. PDAMultiChromatogram_Average averages the elements in range.
 * When that range collapses to one element lying outside the window, it instead interpolates at
 * the window centre. The absorbance variant only centres the window on a wavelength.
 * PDAMultiChromatogram_MaxPlot finds the largest element in its range and averages a bandwidth
 * around it, and falls back to an Average over a widened window when its range is a single
 * element.
 */
namespace Calvetix.LCDriver.CbmNet
{
    public class PDAMultiChromatogram_Average : PDAMultiChromatogramBase, IPdaMultiChromatogram
    {
        private int _wavelengthFrom;
        private int _wavelengthTo;
        private bool _useReference;
        private int _elementFrom;
        private int _elementTo;
        private bool _isInterpolationMode;
        private double _dX;
        public PDAMultiChromatogram_Average(int wavelengthFrom, int wavelengthTo, bool useReference)
        {
            _wavelengthFrom = wavelengthFrom;
            _wavelengthTo = wavelengthTo;
            _useReference = useReference;
            _elementFrom = 0;
            _elementTo = 0;
            _isInterpolationMode = false;
            _dX = 0.0;
        }
        public bool UseReference
        {
            get { return _useReference; }
        }
        public void SetElementWavelengthTable(PdaEleToWaveTable table)
        {
            _isInterpolationMode = false;
            GetElementIndex(_wavelengthFrom, _wavelengthTo, table, out _elementFrom, out _elementTo);
            if (_elementFrom == _elementTo)
            {
                int wave = table.Wave[_elementFrom];
                // A single element below the window is paired with the next element, and one above
                // it with the previous element; a single element inside the window is averaged
                // over itself.
                if (wave < _wavelengthFrom)
                {
                    _isInterpolationMode = true;
                    _elementTo += 1;
                }
                else if (wave > _wavelengthTo)
                {
                    _isInterpolationMode = true;
                    _elementFrom -= 1;
                }
                if (_isInterpolationMode)
                {
                    double x0 = (_wavelengthTo + _wavelengthFrom) / 2.0;
                    double x1 = table.Wave[_elementFrom];
                    double x2 = table.Wave[_elementTo];
                    // For a window of 25400 to 25600 the centre is 25500; with the element at
                    // 25300 and the next at 25800, dX = 200 / 500 = 0.4.
                    _dX = (x0 - x1) / (x2 - x1);
                }
            }
        }
        public double GetData(PdaSpectrum spectrum)
        {
            double data = 0.0;
            if (_isInterpolationMode)
            {
                double d1 = spectrum.Data[_elementFrom];
                double d2 = spectrum.Data[_elementTo];
                data = d1 + (d2 - d1) * _dX;
            }
            else
            {
                for (int element = _elementFrom; element <= _elementTo; element++)
                {
                    data += spectrum.Data[element];
                }
                data /= _elementTo - _elementFrom + 1;
            }
            return data;
        }
    }
    public class PDAMultiChromatogram_Absorbance : PDAMultiChromatogram_Average
    {
        /// <summary>
        /// bandwidth / 2 is integer division, so a bandwidth of 5 gives a window from wavelength -
        /// 2 to wavelength + 2.
        /// </summary>
        public PDAMultiChromatogram_Absorbance(int wavelength, int bandwidth, bool useReference)
            : base(wavelength - bandwidth / 2, wavelength + bandwidth / 2, useReference)
        {
        }
    }
    public class PDAMultiChromatogram_MaxPlot : PDAMultiChromatogramBase, IPdaMultiChromatogram
    {
        private int _wavelengthFrom;
        private int _wavelengthTo;
        private int _bandwidth;
        private bool _useReference;
        private PdaEleToWaveTable _elementTable;
        private int _elementFrom;
        private int _elementTo;
        private bool _isAverageMode;
        private PDAMultiChromatogram_Average _average;
        private double _dX;
        public PDAMultiChromatogram_MaxPlot(int wavelengthFrom, int wavelengthTo, int bandwidth, bool useReference)
        {
            _wavelengthFrom = wavelengthFrom;
            _wavelengthTo = wavelengthTo;
            _bandwidth = bandwidth;
            _useReference = useReference;
            _elementFrom = 0;
            _elementTo = 0;
            _isAverageMode = false;
            _average = null;
            _dX = 0.0;
        }
        public bool UseReference
        {
            get { return _useReference; }
        }
        public void SetElementWavelengthTable(PdaEleToWaveTable table)
        {
            _elementTable = table;
            _isAverageMode = false;
            GetElementIndex(_wavelengthFrom, _wavelengthTo, table, out _elementFrom, out _elementTo);
            if (_elementFrom == _elementTo)
            {
                _isAverageMode = true;
                // The fallback window extends the range by half the bandwidth on each side.
                _average = new PDAMultiChromatogram_Average(_wavelengthFrom - _bandwidth / 2, _wavelengthTo + _bandwidth / 2, _useReference);
                _average.SetElementWavelengthTable(table);
            }
        }
        public double GetData(PdaSpectrum spectrum)
        {
            if (_isAverageMode)
            {
                return _average.GetData(spectrum);
            }
            double data = 0.0;
            int maxElement = 0;
            int maxValue = int.MinValue;
            for (int element = _elementFrom; element <= _elementTo; element++)
            {
                int value = spectrum.Data[element];
                // The strict comparison keeps the first element when several share the maximum.
                if (value > maxValue)
                {
                    maxValue = value;
                    maxElement = element;
                }
            }
            int wavelength = _elementTable.Wave[maxElement];
            // The averaging window is worked out again for each spectrum from the wavelength of
            // the largest element, so it moves with the peak and can reach outside the search
            // range.
            int elementFrom = GetElementIndex(wavelength - _bandwidth / 2, _elementTable);
            int elementTo = GetElementIndex(wavelength + _bandwidth / 2, _elementTable);
            for (int element = elementFrom; element <= elementTo; element++)
            {
                data += spectrum.Data[element];
            }
            data /= elementTo - elementFrom + 1;
            return data;
        }
    }
}
