using System;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    class PDASysChk
    {
        #region <Public Element/Constant Declarations>

        public const int M20A_ELEMENT = 512;

        #endregion

        /// <summary>
        /// Resamples the spectrum around a reference line, locates its peak and passes it if within
        /// ±100 of the centre. Returns 0 with result set, or an error code with result null.
        /// </summary>
        public static int JudgeWavelengthAccuracy(int type, int[] data, PdaEleToWaveTable waveTable, out PdaWavelengthCheckResult result)
        {
            result = null;
            int ret = 0;     // return code

            //----------------------------------------------
            // Calculation of the peak wavelength
            // Define error recognition
            //----------------------------------------------

            // Determining the standard wavelength to peak and the optimal range
            int nCenterWave;  // Center wavelength
            int nStepWave;    // Pitch
            int nScanOffset;  // Offset

            switch (type)
            {
                // Types 1 and 5 use identical scan settings; only Code in the result differs.
                case 1: // Holmium high-precision
                    nCenterWave = 65610;
                    nScanOffset = 1500;
                    nStepWave = 1;
                    break;
                case 2: // Holmium standard
                    nCenterWave = 48600;
                    nScanOffset = 1500;
                    nStepWave = 1;
                    break;
                case 3: // Deuterium Lamp High-precision
                    nCenterWave = 36080;
                    nScanOffset = 2000;
                    nStepWave = 1;
                    break;
                case 4: // Deuterium Lamp Standard
                    nCenterWave = 28760;
                    nScanOffset = 2000;
                    nStepWave = 1;
                    break;
                case 5: // Holmium High-precision variable slit of band measurement
                    nCenterWave = 65610;
                    nScanOffset = 1500;
                    nStepWave = 1;
                    break;
                default:
                    return unchecked((int)0x80070057);     // parameter error
            }

            // Type 1 scans 64110 to 67110 at step 1, giving 3001 samples with the centre at index
            // 1500.
            int nScanFrom = nCenterWave - nScanOffset;
            int nScanTo = nCenterWave + nScanOffset;

            double[] measuredSample;
            ret = Measure(data, waveTable, nScanFrom, nScanTo, nStepWave, out measuredSample);
            if (ret != 0)
            {
                return ret;     // parameter error
            }

            int nMeasurePoint;

            nMeasurePoint = measuredSample.Length;

            PdaWavelengthCheckResult pdwPeakResult = new PdaWavelengthCheckResult();
            int nPeakWaveLength = 0;   // peak wavelength    

            int idx1 = 0;
            int idx2 = 0;
            int nIdx1 = 0;
            int nIdx2 = 0;
            int i;             //index
            double dMax = 0.0;

            // Filter Application (Low frequency component removed)
            if (type == 3 || type == 4) // Deuterium High-precision emission line / standard emission line
            {
                // Subtracts a ±1200-sample moving average so slowly varying background is removed
                // before the maximum search. This rewrites measuredSample in place, so the Data
                // stored below is the filtered curve.
                ret = FiltrateLowFrequency(measuredSample, nMeasurePoint, 1200);
                if (ret != 0)
                {
                    return ret;
                }
                // With the 2000 offset the search covers indices 1600 to 2400 of 4001 samples.
                idx1 = (nCenterWave - nScanFrom - 400) / nStepWave;
                idx2 = (nCenterWave - nScanFrom + 400) / nStepWave;

                if (idx1 < 0 || idx2 > nMeasurePoint)
                {
                    return unchecked((int)0x8000FFFF); //  There is no peak at a given wavelength
                }
                for (i = idx1; i <= idx2; i++)
                {
                    // dMax starts at 0, so if no sample in the window is positive, nIdx1 stays 0.
                    // The peak is then reported as nScanFrom, which fails the ±100 window below.
                    if (measuredSample[i] > dMax)
                    {
                        nIdx1 = i;
                        dMax = measuredSample[i];
                    }
                }
                nPeakWaveLength = nScanFrom + nIdx1 * nStepWave;

            }
            else // Other than the lamp Deuterium
            {
                // Identify as a peak, to find the middle point of the points intersect values and end of the two adjacent 0.5 of maximum value.
                // It is determined to be the peak wavelength.

                idx1 = (nCenterWave - nScanFrom - 1000) / nStepWave;
                idx2 = (nCenterWave - nScanFrom + 1000) / nStepWave;

                if (idx1 < 0 || idx2 > nMeasurePoint)
                {
                    return unchecked((int)0x8000FFFF); //  There is no peak at a given wavelength
                }

                double dMin = measuredSample[idx1];       // dMin : data minimum value

                for (i = idx1; i <= idx2; i++)
                {
                    if (measuredSample[i] > dMax)
                    {
                        nIdx2 = i;
                        dMax = measuredSample[i];
                    }
                    if (measuredSample[i] < dMin)
                    {
                        dMin = measuredSample[i];
                    }
                }

                // The half value
                double half = (dMax - dMin) / 2 + dMin; // half : half value

                // leeward side
                int nInter1 = 0;   // Left value
                int nInter2 = 0;   // End value

                // leeward side
                for (i = nIdx2; i >= idx1; i--)
                {
                    if (measuredSample[i] <= half)
                    {
                        nInter1 = nScanFrom + i * nStepWave;
                        break;
                    }
                }

                // lee side
                if (nInter1 == 0)
                {
                    return unchecked((int)0x8000FFFF); //  There is no peak at a given wavelength
                }

                for (i = nIdx2; i <= idx2; i++)
                {
                    if (measuredSample[i] <= half)
                    {
                        nInter2 = nScanFrom + i * nStepWave;
                        break;
                    }
                }

                if (nInter2 == 0)
                {
                    return unchecked((int)0x8000FFFF); //  There is no peak at a given wavelength
                }

                // Converts index to wavelength
                nPeakWaveLength = nInter1 + (nInter2 - nInter1) / 2;

                // Data storage range taken to adjust the array size to 1/10
                idx1 = (nCenterWave - nScanFrom - 400) / nStepWave;
                idx2 = (nCenterWave - nScanFrom + 400) / nStepWave;

                if (idx1 < 0 || idx2 > nMeasurePoint)
                {
                    return unchecked((int)0x8000FFFF); //  There is no peak at a given wavelength
                }
            }

            //----------------------------------------------
            // Pass/Fail judge
            //----------------------------------------------
            int nCenterWaveRange = 100;                                               // range ±1nm
            bool bJudgeResult;                              // Pass/Fail result
            // Pass window is the centre ±100 inclusive, in scan units.
            if (nPeakWaveLength >= nCenterWave - nCenterWaveRange &&
                nPeakWaveLength <= nCenterWave + nCenterWaveRange)
            {
                bJudgeResult = true;
            }
            else
            {
                bJudgeResult = false;
            }

            //----------------------------------------------
            // Result data
            //----------------------------------------------

            // Object data creation/configuration
            int nPdwSub = 0;      // index for result data
            double dMeasuredSample;

            // One sample every 100 grid units from idx1 to idx2 inclusive: 800 / 100 + 1 = 9
            // values, so Data must hold at least 9.
            for (i = idx1; i <= idx2; i += (100 / nStepWave))
            {
                dMeasuredSample = measuredSample[i];
                if (dMeasuredSample < 0)
                {
                    dMeasuredSample = 0;
                }
                // Negatives clamp to 0, others round half up to the nearest integer.
                pdwPeakResult.Data[nPdwSub] = (ushort)(dMeasuredSample + 0.5);
                nPdwSub++;
            }
            pdwPeakResult.Code = type;
            // Integer division truncates: a peak of 65617 is reported as 6561.
            pdwPeakResult.Wavelength = nPeakWaveLength / 10;
            pdwPeakResult.Result = bJudgeResult ? 1 : 0;

            result = pdwPeakResult;

            return ret;
        }
        /// <summary>
        /// Returns 0 and a result for types 1 to 4. Any other type gives the parameter error with
        /// result null, after the spectrum has already been resampled.
        /// </summary>
        public static int JudgeLampEnergy(int type, int[] data, PdaEleToWaveTable waveTable, int minimumD2LampEnergy, int minimumWLampEnergy, out PdaLampEnergyCheckResult result)
        {
            result = null;
            int ret = 0;     // return code

            //----------------------------------------------------------
            // Error recognition

            //----------------------------------------------------------

            // measured range
            int nScanFrom = 19000;
            // 19000 to 80000 in steps of 100 gives 611 samples. nStart values 30 and 400 below are
            // indices into this grid, that is 22000 and 59000.
            int nScanTo = 80000;
            int nStepWave = 100;

            double[] measuredSample;
            ret = Measure(data, waveTable, nScanFrom, nScanTo, nStepWave, out measuredSample);
            if (ret != 0)
            {
                return ret;     // parameter error
            }

            int nStart, nMin;

            switch (type)
            {
                case 1: // Deuterium lamp Preheating
                case 3: //Deuterium lamp Full-scale check
                    nStart = 30;
                    nMin = minimumD2LampEnergy;
                    break;
                case 2: // Tungsten lamp Preheating
                case 4: // Tungsten lamp Full-scale check
                    nStart = 400;
                    nMin = minimumWLampEnergy;
                    break;
                default:
                    return unchecked((int)0x80070057);     // parameter error
            }

            //----------------------------------------------------------
            // Calculated strength
            //----------------------------------------------------------

            // The point of maximum value within the range becomes optimum.
            int nIdx;

            int nOptimumTime = nStart;    // optimum time
            // Compares index nIdx + 1, so indices nStart through nStart + 21 (22 samples) are
            // examined. For types 1 and 3 that is 22000 to 24100. The first of equal maxima is
            // kept.
            for (nIdx = nStart; nIdx < nStart + 21; nIdx++)
            {
                if (measuredSample[nIdx + 1] > measuredSample[nOptimumTime])
                {
                    nOptimumTime = nIdx + 1;
                }
            }

            // strength
            int nEnergy = (int)measuredSample[nOptimumTime];

            //----------------------------------------------
            // Pass/Fail judge
            //----------------------------------------------
            bool bJudgeResult;          // Pass/Fail result
            if (nEnergy >= nMin)
            {
                bJudgeResult = true;
            }
            else
            {
                bJudgeResult = false;
            }

            // Object data creation/configuration
            PdaLampEnergyCheckResult pdwEnergyResult = new PdaLampEnergyCheckResult();
            pdwEnergyResult.Code = type;
            pdwEnergyResult.Energy = nEnergy;
            pdwEnergyResult.Result = bJudgeResult ? 1 : 0;

            result = pdwEnergyResult;

            return ret;
        }
        /// <summary>
        /// Passes when the second spectrum at the scan centre is at least twice the first. result
        /// is 1 for pass, 0 for fail.
        /// </summary>
        public static int JudgeVariableSlit(int[] data0, PdaEleToWaveTable waveTable0, int[] data1, PdaEleToWaveTable waveTable1, out int result)
        {
            result = 0;
            int ret = 0;     // return code

            //----------------------------------------------
            // Error recognition

            //----------------------------------------------

            // Measurements range
            int nScanFrom = 29000;
            int nScanTo = 31000;
            int nStepWave = 100;

            double[] measured0;
            ret = Measure(data0, waveTable0, nScanFrom, nScanTo, nStepWave, out measured0);
            if (ret != 0)
            {
                return ret;     // parameter error
            }

            double[] measured1;
            ret = Measure(data1, waveTable1, nScanFrom, nScanTo, nStepWave, out measured1);
            if (ret != 0)
            {
                return ret;     // parameter error
            }

            //----------------------------------------------
            // Pass/Fail judge
            //----------------------------------------------

            int dipValue = (int)measured0[10];

            bool bJudgeResult;    // Pass/Fail result
            // Both readings are truncated to int before a float division. A zero dipValue throws
            // nothing: a positive reading divides to infinity and passes, and 0/0 gives NaN, which
            // also passes because NaN < 2 is false.
            if ((int)measured1[10] / (float)dipValue < 2f)
            {
                bJudgeResult = false;
            }
            else
            {
                bJudgeResult = true;
            }

            result = bJudgeResult ? 1 : 0;

            return ret;
        }
        private static int Measure(int[] data, PdaEleToWaveTable waveTable, int wavelengthFrom, int wavelengthTo, int wavelengthStep, out double[] measuredSample)
        {
            measuredSample = null;
            int ret = 0;     // return code

            // measuredSample stays null on any nonzero spline code, which is passed back
            // unchanged.
            CubicSpline cs = new CubicSpline();

            ret = cs.SetAllData(waveTable.Element, waveTable.Wave, data, 0.0, 0.0);
            if (ret != 0)
            {
                return ret;
            }

            // Both ends are inclusive: 29000 to 31000 in steps of 100 gives 21 samples. A partial
            // last step is dropped.
            int measuredSampleCount = ((wavelengthTo - wavelengthFrom) / wavelengthStep) + 1;
            double[] sampleWork = new double[measuredSampleCount];
            ret = cs.GetSplinedDataFixedStep(measuredSampleCount, wavelengthFrom, wavelengthStep, sampleWork, null);
            if (ret != 0)
            {
                return ret;
            }

            measuredSample = sampleWork;

            return ret;
        }
        private static int FiltrateLowFrequency(double[] pdbSource, int nSourceElement, int nFiltrateBandwidth)
        {
            int ret = 0;     // return code

            //----------------------------------------------
            // Performing the filter
            //----------------------------------------------
            if (nFiltrateBandwidth != 0)
            {
                double[] pdbWork = new double[nSourceElement];
                // Averages always read pdbSource, never pdbWork, so each point is compared with
                // its unfiltered neighbourhood. Writing in place would skew later averages.
                for (int i = 0; i < nSourceElement; i++)
                {
                    // Calculate the average (the band image)
                    double dSum = 0;
                    int nNum = 0;
                    // The window is clipped at the array ends, so edge points average fewer
                    // samples (1201 at index 0 with bandwidth 1200) and nNum is at least 1.
                    for (int j = -nFiltrateBandwidth; j <= nFiltrateBandwidth; j++)
                    {
                        int index = i + j;
                        if (index >= 0 && index < nSourceElement)
                        {
                            dSum += pdbSource[index];
                            nNum++;
                        }
                    }
                    // Data - (average in the vicinity)
                    if (nNum != 0)
                    {
                        pdbWork[i] = pdbSource[i] - (dSum / nNum);
                    }
                }

                // Overwrites the original array
                Array.Copy(pdbWork, pdbSource, nSourceElement);
            }

            return ret;
        }
    }
}
