using System;
using System.Collections.Generic;
using System.Collections;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    /// <summary>
    /// TimeProgram data of AFT</summary>
    public class AFTTimeProgramData
    {
        /// <summary>TimeProgram Event - AFT SW First value</summary>
        public const Int16 _swFIRST = 0;
        /// <summary>TimeProgram Event - AFT SW Second value</summary>
        public const Int16 _swSECOND = 1;

        /// <summary>TimeProgram Event - Dev Number</summary>
        public const Int16 _devNum = 0;
        /// <summary>TimeProgram Event - Event Number</summary>
        public const Int16 _eveNum = 22;

        /// <summary>AFT Value 1</summary>
        public const float _valueFirst = -110.0F;
        /// <summary>AFT Value 2</summary>
        public const float _valueSecond = 110.0F;

        #region メンバ変数

        /// <summary>GUX_MethodWrapper Instance</summary>
        private GUX_MethodWrapper _guxMetWrapper;
        /// <summary>Release flag</summary>
        private bool _initialized;
        /// <summary>Step Count</summary>
        private int _step;

        /// <summary>List of TimeProgram Line data</summary>
        private List<AFTTimeProgramLineData> _listPgData;
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public AFTTimeProgramData()
        {
            _initialized = false;
            _step = 0;
            _listPgData = new List<AFTTimeProgramLineData>();
        }

        /// <summary>
        /// desttructor
        /// </summary>
        ~AFTTimeProgramData()
        {
            //Release list reference
            _listPgData = null;
        }

        /// <summary>
        /// Object initialize</summary>
        /// <param name="objGUXMetWrapper">GUX_MethodWrapper Instance</param>
        /// <param name="line">Line number</param>
        /// <remarks>
        /// <p>- First, GUX_MethodWrapper and Line check.</p>
        /// </remarks>
        public void Initialize(IGUX_MethodWrapper objGUXMetWrapper, Int16 line)
        {
            // Only lines 1 and 2 are accepted; any other line leaves the object uninitialized with
            // an empty list and no exception.
            if (line < 1 || line > 2)
            {
                //Nothing to do.
                return;
            }

            //GUX_MethodWrapper Instance
            _guxMetWrapper = (GUX_MethodWrapper)objGUXMetWrapper;

            // A null wrapper, or one that is not a GUX_MethodWrapper instance, returns before the
            // program is read, so _initialized stays false and the list stays empty.
            if (_guxMetWrapper != null)
            {
                _initialized = true;
            }
            else
            {
                return;
            }

            //Get AFTSW Program.
            IGUD_TimeProgram pgObj = null;
            // The parameter ID combines unit "GC" 1, the line, unit "AFT" 1 and the "SwitchPg"
            // program; SetAFTProgram builds the same ID so that the read and the write target one
            // program.
            GC2ParameterId id = new GC2ParameterId("GC", 1, line, "AFT", 1, "SwitchPg");
            _guxMetWrapper.GetProgram(id.ToString(), ref pgObj);
            if (pgObj == null)
            {
                // A missing program is treated as a hard failure, unlike the bad-line and
                // null-wrapper cases, which return quietly.
                throw new Exception("failed to get timeprogram - Initialize ");
            }

            //GetCount　
            Int16 programNum = 0;
            // Program rows are 1-based, so the loop runs from 1 to programNum inclusive.
            programNum = pgObj.GetCount();
            //Get AFTSW Program is next.
            for (Int16 i = 1; i < (programNum + 1); i++)
            {
                //GetLineDataCount
                int nNumOfItem = 0;
                // A row with zero or negative item count still adds an empty
                // AFTTimeProgramLineData, so the list keeps one entry per program row.
                pgObj.GetLineDataCount((short)i, ref nNumOfItem);
                //nNumOfItem == Item number of i-th Program
                //nDevNo 1 Line = 1 Item
                if (0 >= nNumOfItem)
                {
                    nNumOfItem = 0;
                }

                // One line-data object collects the Tim and Val cells of row i; its end time and
                // switch come from the same cell in row i + 1.
                AFTTimeProgramLineData lineData = new AFTTimeProgramLineData();
                //GetValue
                for (int n = 1; n <= nNumOfItem; n++)
                {
                    String strEvent = null;
                    String strNewEvent = null;
                    String strArgs = null;
                    String strNewArgs = null;
                    object value = null;
                    object OldValue = null;

                    // Cells of row i are read by item index n, and the lookahead reads index n of
                    // row i + 1, so both rows must share the same cell layout.
                    pgObj.GetValue((short)i, n, ref strEvent, ref strArgs, ref value);

                    if (strEvent != String.Empty)
                    {
                        //Time?
                        if (strEvent.Contains("Tim"))
                        {
                            //start time get 
                            float startTime = 0.0F;
                            // 0.01 is read back as 0 because SetAFTProgram writes 0.01 for a zero
                            // start time; this undoes that substitution.
                            if (AFTTimeProgramData.IsEqualDouble((float)value, 0.01F))
                            {
                                startTime = 0.0F;
                            }
                            else
                            {
                                startTime = (float)value;
                            }
                            lineData.StartTime = startTime;

                            //end time next line is check & get 
                            if (programNum != i)
                            {
                                // The end time of a row is the start time of the next row. For
                                // example, rows at 0.01, 2.5 and 4.0 give end times 2.5, 4.0 and
                                // -1.
                                pgObj.GetValue((short)(i + 1), n, ref strNewEvent, ref strNewArgs, ref OldValue);
                                if (strNewEvent.Contains("Tim"))
                                {
                                    lineData.EndTime = (float)OldValue;
                                }
                                else
                                {
                                    //-1 if the next cell is not time event
                                    lineData.EndTime = (float)-1;
                                }
                            }
                            else
                            {
                                //-1 if it is the last time event
                                lineData.EndTime = (float)-1;
                            }
                        }
                        else if (strEvent.Contains("Val"))
                        {
                            //value

                            float fTmp = (float)value;
                            // The stored value is truncated to Int16 before it is compared with
                            // the switch constants, so -110.0 becomes -110 and 110.0 becomes 110.
                            Int16 currentValue = (Int16)fTmp;
                            float fOldValue = 0.0F;
                            Int16 nextValue = 0;
                            //The next line is also checked when it is not the last line.
                            if (programNum != i)
                            {
                                //value is next line checked
                                pgObj.GetValue((short)(i + 1), n, ref strNewEvent, ref strNewArgs, ref OldValue);
                                if (strNewEvent.Contains("Val"))
                                {
                                    //value is checked
                                    fOldValue = (float)OldValue;
                                    nextValue = (Int16)fOldValue;

                                    // The switch is decided by the pair of values: -110 then 110
                                    // gives the first switch, and 110 then -110 gives the second.
                                    // Any other pair leaves DetID at its default.
                                    if ((Int16)_valueFirst == currentValue && (Int16)_valueSecond == nextValue)
                                    {
                                        //SW 1
                                        lineData.DetID = _swFIRST;
                                    }
                                    else if ((Int16)_valueSecond == currentValue && (Int16)_valueFirst == nextValue)
                                    {
                                        //SW 2
                                        lineData.DetID = _swSECOND;
                                    }
                                }
                                else 
                                {
                                    //SW 1 if the next cell is not value event
                                    lineData.DetID = _swFIRST;
                                }
                            }
                            else
                            {
                                //-1 
                                lineData.EndTime = (float)-1;
                                if ((Int16)_valueSecond == currentValue)
                                {
                                    //SW 2
                                    lineData.DetID = _swSECOND;
                                }
                                else
                                {
                                    //SW 1
                                    lineData.DetID = _swFIRST;
                                }
                            }
                        }
                    }
                }
                //add data
                _listPgData.Add(lineData);

            }//for loop

        }



        /// <summary>
        /// Get TimeProgram AFTSW data.</summary>
        /// <param name="pgdata">List of TimeProgram Line data</param>
        public void GetPGData(ref List<AFTTimeProgramLineData> pgdata)
        {
            // The caller receives the internal list itself, not a copy, so changes the caller
            // makes alter this object's data.
            pgdata = this._listPgData;
        }

        /// <summary>
        /// Set TimeProgram AFTSW data.</summary>
        /// <param name="listData">List of TimeProgram Line data</param>
        /// <param name="nLine">Line number</param>
        public void SetAFTProgram(List<AFTTimeProgramLineData> listData, Int16 nLine)
        {
            // A fresh, empty time program is created through the GUD manager, so rows are built
            // from scratch rather than merged with the existing program.
            IGUD_Manager oMan = new GUD_Manager() as IGUD_Manager;
            IntPtr value = IntPtr.Zero;

            Guid guidGUD_TimeProgram = new Guid("A3B4BE56-017F-4AB5-95EC-C3374656B963");//SetProgram Before IGUD_TimeProgram

            object oIGUD_TimeProgram = null;

            // New returns a raw interface pointer in value; the finally block releases that
            // reference even if building the program throws.
            oMan.New(ref guidGUD_TimeProgram, ref value);

            //for CLR
            try
            {
                oIGUD_TimeProgram = System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(value);
                IGUD_TimeProgram pIGUD_TimeProgram = (IGUD_TimeProgram)oIGUD_TimeProgram;
                GC2ParameterId id = new GC2ParameterId("GC", 1, nLine, "AFT", 1, "SwitchPg");

                //lineData Sort by starttime - endtime
                SortData(ref listData);

                // Rows must be written in start-time order, so the list is sorted in place first;
                // the caller's list is reordered as a result.
                for (int i = 1; i < (listData.Count + 1); i++)
                {
                    Int32 oldLineCount = 0;
                    pIGUD_TimeProgram.AddLine(ref oldLineCount);

                    //event order 
                    //Tim
                    AFTTimeProgramLineData lineData = listData[i - 1];
                    object cellValue;

                    // A start time of 0 is written as 0.01; Initialize maps 0.01 back to 0 when it
                    // reads the program.
                    if (AFTTimeProgramData.IsEqualDouble(lineData.StartTime, 0.0))
                    {
                        //zero is not specified
                        cellValue = (float)0.01;
                    }
                    else
                    {
                        cellValue = lineData.StartTime;
                    }
                    // Each row holds four cells in the fixed order Tim, Dev, Ev, Val, and the
                    // reader depends on this layout.
                    pIGUD_TimeProgram.AddValue(i, "Tim", "", cellValue);
                    pIGUD_TimeProgram.SetTime(i, (float)cellValue);
                    cellValue = null;

                    //dev
                    cellValue = _devNum;
                    pIGUD_TimeProgram.AddValue(i, "Dev", "", cellValue);
                    cellValue = null;

                    //Ev
                    cellValue = _eveNum;
                    pIGUD_TimeProgram.AddValue(i, "Ev", "", cellValue);
                    cellValue = null;

                    //value
                    if (lineData.DetID == _swFIRST)
                    {
                        cellValue = _valueFirst;
                    }
                    else
                    {
                        cellValue = _valueSecond;
                    }
                    // Only the row's start value is written; the switch direction is encoded by
                    // how consecutive rows alternate between -110 and 110.
                    pIGUD_TimeProgram.AddValue(i, "Val", "", cellValue);
                    cellValue = null;
                }

                // The program's name, line, unit and program identity must be set from the ID
                // before SetProgram hands it to the method wrapper.
                SetParameter(id, pIGUD_TimeProgram);

                //GUX_MethodWrapper Call
                _guxMetWrapper.SetProgram(id.ToString(), pIGUD_TimeProgram);

            }
            finally
            {
                // This releases the reference returned by New. The runtime wrapper from
                // GetObjectForIUnknown holds its own reference.
                if (IntPtr.Zero != value)
                {
                    System.Runtime.InteropServices.Marshal.Release(value);
                }
            }
        }

        /// <summary>
        /// SetParameter.</summary>
        /// <param name="paramID">bstrParamID</param>
        /// <param name="pIGUD_TimeProgram">Set time program data.</param>
        public void SetParameter(GC2ParameterId paramID, IGUD_TimeProgram pIGUD_TimeProgram)
        {
            pIGUD_TimeProgram.SetName(paramID.GumName);
            pIGUD_TimeProgram.SetLineIndex((Int16)paramID.LineNo);
            pIGUD_TimeProgram.SetUnitName(paramID.UnitName);
            pIGUD_TimeProgram.SetUnitIndex((Int16)paramID.UnitNo);
            pIGUD_TimeProgram.SetProgramName(paramID.ParameterName);

        }


        /// <summary>
        /// Sort data</summary>
        /// <param name="listData">List of TimeProgram Line data</param>
        public void SortData(ref List<AFTTimeProgramLineData> listData)
        {
            SortComparer comparer = new SortComparer();
            listData.Sort(comparer);
        }

        /// <summary>
        /// double compare equals</summary>
        /// <param name="a">double a</param>
        /// <param name="b">double b</param>
        /// <returns>equel Return.</returns>
        public static bool IsEqualDouble(double a, double b)
        {
            bool ret = false;

            // The match is within DOUBLE_EPSILON, so 0.01 written as a float still matches 0.01
            // passed as a double only when their difference stays under that tolerance.
            if (Math.Abs(a - b) < DecimalPlacesService.DOUBLE_EPSILON)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// compare float</summary>
        /// <param name="a">float a</param>
        /// <param name="b">float b</param>
        /// <returns>0: equal, 1: a large, 2: a small, 3: otherwise</returns>
        public static Int16 CompareFloat(float a, float b)
        {
            // Differences within FLOAT_EPSILON count as equal before the direction is tested; for
            // example, with a tolerance of 0.001, 1.0 and 1.0005 return 0.
            if (Math.Abs(a - b) < DecimalPlacesService.FLOAT_EPSILON)
            {
                return 0;
            }

            if (a - b < -1.0 * DecimalPlacesService.FLOAT_EPSILON)
            {
                return 2;
            }
            else if (a - b > DecimalPlacesService.FLOAT_EPSILON)
            {
                return 1;
            }
            else
            {
                // This branch is reached only when the difference is not comparable, for example
                // NaN.
                return 3;
            }
        }

        /// <summary>
        /// Sort TimeProgram AFTSW data by start time.</summary>
        class SortComparer : IComparer<AFTTimeProgramLineData>
        {
            public int Compare(AFTTimeProgramLineData a, AFTTimeProgramLineData b)
            {
                int ans;
                // Rows are ordered by start time, and ties are broken by end time.
                float time = a.StartTime;

                //Start time Sort
                ans = time.CompareTo(b.StartTime);

                if (ans == 0)
                {
                    //End time Sort
                    ans = a.EndTime.CompareTo(b.EndTime);
                }

                return ans;
            }
        }

    }
}
