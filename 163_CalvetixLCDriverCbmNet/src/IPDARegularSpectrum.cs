/*
 * Resamples a spectrum held as one raw integer per element onto an evenly spaced wavelength grid
 * that starts at 19000. Both classes build per-step element tables once in
 * SetElementWavelengthTable, and GetData reads those tables for each spectrum, so the table must
 * be set before GetData is called. RegularSpectrum0 interpolates between two neighbouring elements
 * at each grid point, while RegularSpectrum averages every element in a bin around each point.
 * SetWavelengthRange narrows which grid steps GetData returns; without it the whole grid is
 * returned.
 */
namespace Calvetix.LCDriver.CbmNet
{
    public class RegularSpectrum0 : IPDARegularSpectrum
    {
        private int _wavelengthFrom;
        private int _wavelengthTo;
        private int _step;
        private int _stepCount;
        private int _indexFrom;
        private int _indexTo;
        private int[] _elementFrom;
        private int[] _elementTo;
        private double[] _dX;
        /// <summary>
        /// With the defaults the grid has 1021 points, from 19000 to 19000 + 1020 * 50 = 70000.
        /// </summary>
        public RegularSpectrum0(int step = 50, int stepCount = 1021)
        {
            _step = step;
            _stepCount = stepCount;
            _indexFrom = 0;
            _indexTo = _stepCount - 1;
            _elementFrom = new int[_stepCount];
            _elementTo = new int[_stepCount];
            _dX = new double[_stepCount];
        }
        public void SetElementWavelengthTable(PdaEleToWaveTable table)
        {
            int wavelength = 19000;
            for (int stepIndex = 0; stepIndex < _stepCount; stepIndex++)
            {
                int elementFrom, elementTo;
                double dX = 0.0;

                elementFrom = PDAUtil.GetElementIndex(wavelength, table);
                elementTo = elementFrom;
                int tableWavelength = table.Wave[elementFrom];
                // The element found is turned into a pair that brackets the grid wavelength. On an
                // exact match both indices stay equal and dX stays 0, so that element is read
                // unchanged.
                if (tableWavelength < wavelength)
                {
                    elementTo++;
                }
                else if (tableWavelength > wavelength)
                {
                    elementFrom--;
                }
                if (elementFrom < elementTo)
                {
                    double x0 = wavelength, x1 = table.Wave[elementFrom], x2 = table.Wave[elementTo];
                    // For example, a grid point of 19050 between elements at 19040 and 19080 gives
                    // dX = 10 / 40 = 0.25, so GetData returns d1 + 0.25 * (d2 - d1).
                    dX = (x0 - x1) / (x2 - x1);
                }
                _elementFrom[stepIndex] = elementFrom;
                _elementTo[stepIndex] = elementTo;
                _dX[stepIndex] = dX;
                wavelength += _step;
            }
        }
        public void SetWavelengthRange(int wavelengthFrom, int wavelengthTo)
        {
            _wavelengthFrom = wavelengthFrom;
            _wavelengthTo = wavelengthTo;
            // Integer division picks the step at or below each bound: with step 50, a bound of
            // 25025 maps to 6025 / 50 = step 120, the point at 25000.
            _indexFrom = (_wavelengthFrom - 19000) / _step;
            _indexTo = (_wavelengthTo - 19000) / _step;
        }
        public double[] GetData(PdaSpectrum spectrum)
        {
            double[] data = new double[_indexTo - _indexFrom + 1];
            int[] elementData = spectrum.Data;
            int dataIndex = 0;
            for (int stepIndex = _indexFrom; stepIndex <= _indexTo; stepIndex++)
            {
                // 補間平均
                double d = 0.0;
                int elementFrom = _elementFrom[stepIndex];
                int elementTo = _elementTo[stepIndex];
                double dX = _dX[stepIndex];
                double d1 = elementData[elementFrom];
                double d2 = elementData[elementTo];
                d = d1 + (d2 - d1) * dX;
                data[dataIndex] = d;
                dataIndex++;
            }
            return data;
        }
    }
    public class RegularSpectrum : IPDARegularSpectrum
    {
        private int _wavelengthFrom;
        private int _wavelengthTo;
        private int _step;
        private int _stepCount;
        private int _indexFrom;
        private int _indexTo;
        private int[] _elementFrom;
        private int[] _elementTo;
        public RegularSpectrum(int step, int range = 51000)
        {
            // The step argument is scaled by 100 into grid units. One step is added for a partial
            // remainder and one for the end point: step 2 gives 200 and 51000 / 200 + 0 + 1 = 256
            // steps, and step 7 gives 700 and 72 + 1 + 1 = 74.
            _step = step * 100;
            _stepCount = range / _step + (range % _step == 0 ? 0 : 1) + 1;
            _indexFrom = 0;
            _indexTo = _stepCount - 1;
            _elementFrom = new int[_stepCount];
            _elementTo = new int[_stepCount];
        }
        public void SetElementWavelengthTable(PdaEleToWaveTable table)
        {
            // Bins are one step wide and centred on the grid points, and each starts where the
            // previous one ended, so with _step 200 the first bin runs from 18900 to 19100.
            int wavelengthFrom = 19000 - _step / 2;
            int wavelengthTo = wavelengthFrom + _step;
            for (int stepIndex = 0; stepIndex < _stepCount; stepIndex++)
            {
                int elementFrom, elementTo;
                PDAUtil.GetElementIndex(wavelengthFrom, wavelengthTo, table, out elementFrom, out elementTo);
                _elementFrom[stepIndex] = elementFrom;
                _elementTo[stepIndex] = elementTo;

                wavelengthFrom = wavelengthTo;
                wavelengthTo = wavelengthFrom + _step;
            }
        }
        public void SetWavelengthRange(int wavelengthFrom, int wavelengthTo)
        {
            _wavelengthFrom = wavelengthFrom;
            _wavelengthTo = wavelengthTo;
            _indexFrom = (_wavelengthFrom - 19000) / _step;
            _indexTo = (_wavelengthTo - 19000) / _step;
        }
        public double[] GetData(PdaSpectrum spectrum)
        {
            double[] data = new double[_indexTo - _indexFrom + 1];
            int[] elementData = spectrum.Data;
            int dataIndex = 0;
            for (int stepIndex = _indexFrom; stepIndex <= _indexTo; stepIndex++)
            {
                double d = 0.0;
                int elementFrom = _elementFrom[stepIndex];
                int elementTo = _elementTo[stepIndex];
                for (int element = elementFrom; element <= elementTo; element++)
                {
                    d += elementData[element];
                }
                // Both bounds are inclusive, so the divisor counts every summed element, and a bin
                // holding one element returns that element's value.
                data[dataIndex] = d / (elementTo - elementFrom + 1);
                dataIndex++;
            }
            return data;
        }
    }
}
