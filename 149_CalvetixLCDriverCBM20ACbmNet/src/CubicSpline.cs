/*
 * Fits a cubic spline through integer knots and evaluates it on an evenly spaced grid, reporting
 * failures as HRESULT-style integers instead of throwing. SetAllData drops any earlier fit, sizes
 * the arrays with Initialize, copies and checks the knots in SetXData, then solves for a second
 * derivative at each knot in SetYData; any failure frees everything again. GetSplinedDataFixedStep
 * reads _x, _y and _y2 and caches which knot interval each grid sample falls in, so repeated calls
 * with the same count, start and step skip that search. A fit must succeed before evaluation,
 * because _u stays null until SetYData runs.
 */
using System;

namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    /// <summary>
    /// Holds one fit at a time; setup and evaluation share all state through these fields.
    /// </summary>
    class CubicSpline
    {
        private const int SPLINE_INVALID_DATA = 0;

        /// <summary>
        /// Set by Initialize and cleared by Free; a second Initialize without Free in between
        /// fails.
        /// </summary>
        private bool _init;
        /// <summary>
        /// Knot count N; every per-knot array has this length.
        /// </summary>
        private int _data;
        private int[] _x;
        private double[] _y;
        /// <summary>
        /// Left interval divided by the span of both neighbouring intervals, filled for interior
        /// knots and used as the sub-diagonal of the tridiagonal system.
        /// </summary>
        private double[] _sig;
        /// <summary>
        /// Right-hand side of the forward sweep; its being non-null is also what evaluation checks
        /// to know a fit exists.
        /// </summary>
        private double[] _u;
        /// <summary>
        /// Holds elimination factors during the forward sweep and the second derivative at each
        /// knot after back substitution.
        /// </summary>
        private double[] _y2;
        /// <summary>
        /// Grid count, start and step that _index was last built for; together they form the cache
        /// key.
        /// </summary>
        private int _outputData;
        private int _start;
        private int _step;
        /// <summary>
        /// Per grid sample, one past the left knot of its interval, or 0 when the sample lies
        /// outside the knots.
        /// </summary>
        private int[] _index;

        /// <summary>
        /// Replaces any earlier fit; x and y need at least N items. yp1 and ypn are end slopes, and
        /// values above 0.99e30 ask for a natural end with zero second derivative. With y null the
        /// knots are stored but nothing is solved, so evaluation returns E_FAIL.
        /// </summary>
        public int SetAllData(int N, int[] x, int[] y, double yp1, double ypn)
        {
            var ret = 0;
            if (x == null)
            {
                return unchecked((int)0x80070057);  //E_INVALIDARG
            }
            // Free clears _init, otherwise Initialize would refuse to build a new fit.
            Free();

            ret = Initialize(N);
            if (ret != 0)
            {
                Free();
                return ret;
            }

            ret = SetXData(x);
            if (ret != 0)
            {
                Free();
                return ret;
            }

            if (y != null)
            {
                ret = SetYData(y, yp1, ypn);
            }

            if (ret != 0)
            {
                Free();
            }
            return ret;
        }

        /// <summary>
        /// Samples the spline at x = y0 + ystep*j for j from 0 to n-1; output, and xdata when
        /// given, need at least n items.
        /// </summary>
        public int GetSplinedDataFixedStep(int n, int y0, int ystep, int[] output, int[] xdata)
        {
            if (n < 1)
            {
                return unchecked((int)0x80070057);  //E_INVALIDARG
            }
            if (output == null)
            {
                return unchecked((int)0x80070057);  //E_INVALIDARG
            }
            if (_u == null)
            {
                return unchecked((int)0x80004005);  //E_FAIL
            }

            double h, e, f;
            int i, j, k;

            // Rebuilds the interval map only when the grid changes; Free zeroes _outputData and n
            // is at least 1, so new data always forces a rebuild.
            if ((n != _outputData) || (_start != y0) || (_step != ystep))
            {
                try
                {
                    _index = new int[n];
                }
                catch
                {
                    return unchecked((int)0x8007000e);  //E_OUTOFMEMORY
                }

                _outputData = n;
                _start = y0;
                _step = ystep;

                // Skips grid samples left of _x[0]; their _index entries stay 0 from the fresh
                // array.
                i = 0;
                var end = _x[_data - 1];
                for (j = 0; j < _outputData; j++)
                {
                    k = y0 + (ystep * j);
                    if (k >= _x[0])
                    {
                        break;
                    }
                }

                // i only moves forward, so with a positive step the knot scan is linear overall.
                // For knots 0, 10, 20 with y0 = 5 and ystep = 5, samples 5, 10, 15 get 1, 2, 2,
                // while sample 20 pushes i to the last knot and ends the loop, leaving its entry
                // 0.
                while (j < _outputData)
                {
                    k = y0 + (ystep * j);
                    if (k > end)
                    {
                        break;
                    }
                    while (i < _data - 1 && (_x[i] > k || k >= _x[i + 1]))
                    {
                        ++i;
                    }
                    if (i >= _data - 1)
                    {
                        break;
                    }

                    _index[j] = i + 1;
                    ++j;
                }
            }

            int wx;
            int wy = 0;
            for (wx = 0; wx < _outputData; wx++)
            {
                wy = y0 + (ystep * wx);
                if (xdata != null)
                {
                    xdata[wx] = wy;
                }
                // e and f are the fractional distances to the right and left knot and sum to 1;
                // for knots 0 and 10 and wy = 4, h = 10, e = 0.6 and f = 0.4, and the cubic terms
                // weight the knots' second derivatives by h*h/6.
                if (_index[wx] > 0)
                {
                    h = (double)(_x[_index[wx]] - _x[_index[wx] - 1]);
                    e = (double)((_x[_index[wx]] - (double)wy) / h);
                    f = (double)(((double)wy - _x[_index[wx] - 1]) / h);
                    var ws = (e * _y[_index[wx] - 1]) + (f * _y[_index[wx]])
                                + ((((e * e * e) - e) * _y2[_index[wx] - 1])
                                +  (((f * f * f) - f) * _y2[_index[wx]])) * (h * h) / 6.0;
                    // Adding 0.5 before the cast rounds positive results half up, so 2.5 becomes
                    // 3.
                    output[wx] = (int)(ws + 0.5);
                }
                else
                {
                    output[wx] = 0;
                }
            }
            return 0;
        }
        /// <summary>
        /// Uses the same grid, cache and formula as the int overload, and still rounds each value
        /// to a whole number before storing it as double.
        /// </summary>
        public int GetSplinedDataFixedStep(int n, int y0, int ystep, double[] output, int[] xdata)
        {
            if (n < 1)
            {
                return unchecked((int)0x80070057);  //E_INVALIDARG
            }
            if (output == null)
            {
                return unchecked((int)0x80070057);  //E_INVALIDARG
            }
            if (_u == null)
            {
                return unchecked((int)0x80004005);  //E_FAIL
            }

            double h, e, f;
            int i, j, k;

            // The cache key and _index are shared with the int overload, so calling either one
            // with an unchanged grid reuses the same map.
            if ((n != _outputData) || (_start != y0) || (_step != ystep))
            {
                try
                {
                    _index = new int[n];
                }
                catch
                {
                    return unchecked((int)0x8007000e);  //E_OUTOFMEMORY
                }

                _outputData = n;
                _start = y0;
                _step = ystep;

                i = 0;
                var end = _x[_data - 1];
                for (j = 0; j < _outputData; j++)
                {
                    k = y0 + (ystep * j);
                    if (k >= _x[0])
                    {
                        break;
                    }
                }

                while (j < _outputData)
                {
                    k = y0 + (ystep * j);
                    if (k > end)
                    {
                        break;
                    }
                    while (i < _data - 1 && (_x[i] > k || k >= _x[i + 1]))
                    {
                        ++i;
                    }
                    if (i >= _data - 1)
                    {
                        break;
                    }

                    _index[j] = i + 1;
                    ++j;
                }
            }

            int wx;
            int wy = 0;
            for (wx = 0; wx < _outputData; wx++)
            {
                wy = y0 + (ystep * wx);
                if (xdata != null)
                {
                    xdata[wx] = wy;
                }
                if (_index[wx] > 0)
                {
                    h = (double)(_x[_index[wx]] - _x[_index[wx] - 1]);
                    e = (double)((_x[_index[wx]] - (double)wy) / h);
                    f = (double)(((double)wy - _x[_index[wx] - 1]) / h);
                    var ws = (e * _y[_index[wx] - 1]) + (f * _y[_index[wx]])
                                + ((((e * e * e) - e) * _y2[_index[wx] - 1])
                                +  (((f * f * f) - f) * _y2[_index[wx]])) * (h * h) / 6.0;
                    var iws = (int)(ws + 0.5);
                    output[wx] = iws;
                }
                else
                {
                    output[wx] = 0.0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Drops the whole fit; Initialize and the lazy allocations in SetXData and SetYData then
        /// start from nothing.
        /// </summary>
        private void Free()
        {
            _data = 0;
            _x = null;
            _y = null;
            _sig = null;
            _y2 = null;
            _u = null;
            _outputData = 0;
            _index = null;
            _init = false;
        }

        /// <summary>
        /// Needs at least three knots. Allocates only _x, _y and _y2, because _sig and _u are
        /// created on first use in SetXData and SetYData.
        /// </summary>
        private int Initialize(int N)
        {
            if (N < 3)
            {
                return unchecked((int)0x80004005);  //E_FAIL
            }
            if (_init)
            {
                return unchecked((int)0x80004005);  //E_FAIL
            }

            try
            {
                _x = new int[N];
                _y = new double[N];
                _y2 = new double[N];
            }
            catch
            {
                return unchecked((int)0x8007000e);  //E_OUTOFMEMORY
            }

            _init = true;
            _data = N;
            return 0;
        }

        /// <summary>
        /// Copies the first _data knots, which must rise strictly, and precomputes _sig; for knots
        /// 0, 10, 30, _sig[1] = 10 / 30, about 0.333.
        /// </summary>
        private int SetXData(int[] x)
        {
            if (x == null)
            {
                return unchecked((int)0x80070057);  //E_INVALIDARG
            }
            if (_sig == null)
            {
                try
                {
                    _sig = new double[_data];
                }
                catch
                {
                    Free();
                    return unchecked((int)0x8007000e);  //E_OUTOFMEMORY
                }
            }

            Array.Copy(x, _x, _data);
            for (int i = 1; i < _data - 1; i++)
            {
                // Returns with the knots already copied, and SetAllData then frees the fit.
                if (_x[i] <= _x[i - 1])
                {
                    return unchecked((int)0x80004005);  //E_FAIL
                }

                _sig[i] = (_x[i] - _x[i - 1]) / (double)(_x[i + 1] - _x[i - 1]);
            }
            return 0;
        }

        /// <summary>
        /// Solves the tridiagonal system for the second derivatives with one forward sweep and back
        /// substitution. For knots 0, 10, 20 with values 0, 10, 0 and natural ends, _sig[1] = 0.5,
        /// w = 2, _y2[1] = -0.25 and _u[1] = -0.3, then _y2[2] = 0, and back substitution gives
        /// _y2[1] = -0.3 and _y2[0] = 0.
        /// </summary>
        private int SetYData(int[] y, double yp1, double ypn)
        {
            if (y == null)
            {
                return unchecked((int)0x80070057);  //E_INVALIDARG
            }
            if (_u == null)
            {
                try
                {
                    _u = new double[_data];
                }
                catch
                {
                    return unchecked((int)0x8007000e);  //E_OUTOFMEMORY
                }
            }

            double w, p, qn;
            for (int i = 0; i < _data; i++)
            {
                _y[i] = y[i];
            }

            // A natural start zeroes the first second derivative; otherwise the first row enforces
            // slope yp1 at _x[0].
            if (yp1 > 0.99e30)
            {
                _y2[0] = _u[0] = 0.0;
            }
            else
            {
                _y2[0] = (-0.5);
                _u[0] = (3.0 / ((double)_x[1] - _x[0])) * (((_y[1] - _y[0]) / ((double)_x[1] - _x[0])) - yp1);
            }

            for (int i = 1; i < _data - 1; i++)
            {
                w = _sig[i] * _y2[i - 1] + 2.0;
                _y2[i] = (_sig[i] - 1.0) / w;

                _u[i] = ((double)_y[i + 1] - _y[i]) / ((double)_x[i + 1] - _x[i])
                        - ((_y[i] - _y[i - 1]) / ((double)_x[i] - _x[i - 1]));
                _u[i] = (6.0 * _u[i] / ((double)_x[i + 1] - _x[i - 1]) - _sig[i] * _u[i - 1]) / w;
            }

            // Makes the same choice at the far end; qn and p form the last row, which closes the
            // sweep.
            if (ypn > 0.99e30)
            {
                qn = p = 0.0;
            }
            else
            {
                qn = 0.5;

                p = (3.0 / ((double)_x[_data - 1] - _x[_data - 2])) *
                    (ypn - ((_y[_data - 1] - _y[_data - 2]) / ((double)_x[_data - 1] - _x[_data - 2])));
            }
            _y2[_data - 1] = (p - qn * _u[_data - 2]) / (qn * _y2[_data - 2] + 1.0);

            // back substitution step 

            for (int i = _data - 2; i >= 0; i--)
            {
                // Combines the factor the forward sweep left in _y2[i] with the already solved
                // _y2[i + 1], overwriting it with the final value.
                _y2[i] = _y2[i + 1] * _y2[i] + _u[i];
            }
            return 0;
        }

        /// <summary>
        /// Runs the same solve from double values, which are copied directly instead of being
        /// converted one by one.
        /// </summary>
        private int SetYData(double[] y, double yp1, double ypn)
        {
            if (y == null)
            {
                return unchecked((int)0x80070057);  //E_INVALIDARG
            }
            if (_u == null)
            {
                try
                {
                    _u = new double[_data];
                }
                catch
                {
                    return unchecked((int)0x8007000e);  //E_OUTOFMEMORY
                }
            }

            double p;
            double qn, un;

            Array.Copy(y, _y, _data);
            if (yp1 > 0.99e30)
            {
                _y2[0] = _u[0] = 0.0;
            }
            else
            {
                _y2[0] = (-0.5);
                _u[0] = (3.0 / ((double)_x[1] - _x[0])) * (((_y[1] - _y[0]) / ((double)_x[1] - _x[0])) - yp1);
            }

            int i;
            for (i = 1; i < _data - 1; i++)
            {
                p = _sig[i] * _y2[i - 1] + 2.0;
                _y2[i] = (_sig[i] - 1.0) / p;

                _u[i] = ((double)_y[i + 1] - _y[i]) / ((double)_x[i + 1] - _x[i]) -
                    ((_y[i] - _y[i - 1]) / ((double)_x[i] - _x[i - 1]));
                _u[i] = (6.0 * _u[i] / ((double)_x[i + 1] - _x[i - 1]) - _sig[i - 1] * _u[i - 1]) / p;
            }

            if (ypn > 0.99e30)
            {
                qn = un = 0.0;
            }
            else
            {
                qn = 0.5;

                un = (3.0 / ((double)_x[_data - 1] - _x[_data - 2])) *
                      (ypn - ((_y[_data - 1] - _y[_data - 2]) / ((double)_x[_data - 1] - _x[_data - 2])));
            }
            _y2[_data - 1] = (un - qn * _u[_data - 2]) / (qn * _y2[_data - 2] + 1.0);

            // back substitution step 

            for (i = _data - 2; i > 0; i--)
            {
                _y2[i] = _y2[i + 1] * _y2[i] + _u[i];
            }
            return 0;
        }
    }

}
