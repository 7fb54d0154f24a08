/*
 * Builds Schedule2FileData for a two-line setup from a pair of per-line SampleInfo entries. The
 * constructor classifies the AOC placement and the line use once. Create dispatches on both of
 * these and on which samples are blank, picks a numbered case and emits one row (single AOC or
 * none) or two rows (two AOCs). Each row carries a vial number or a sentinel, tagged Tag1 or Tag2.
 * The chosen case number is stored in _caseNo and logged. The two-list Create reads it after the
 * first build to decide whether to build a second schedule for the next injection, resetting
 * _caseNo and _tags in between, so this state carries over from call to call.
 */
using System;
using System.Collections.Generic;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.GC2Def;


namespace Calvetix.TalleDex.DALTENIX.Schedule.Creators
{
    class DualLineSchedule2FileDataFactory : ISchedule2FileDataCreator
    {

        #region Private Members

        /// <summary>
        /// Set by the constructor from the two AOC numbers. Create dispatches on it.
        /// </summary>
        private InstalledAOCType _installedAOCType;
        private LineUseType _lineUseType;
        private List<SampleInfo> _samoleInfos = new List<SampleInfo>(); //Buffer
        /// <summary>
        /// Always two elements. Index 0 tags the first row and index 1 the second. Both stay zero
        /// unless Create runs with specifyTag.
        /// </summary>
        private List<uint> _tags;
        /// <summary>
        /// Number of the case chosen by the most recent build path. The two-list Create reads it to
        /// judge whether a next-injection build is allowed.
        /// </summary>
        private int _caseNo;

        private uint Tag1
        {
            get { return _tags[0]; }
        }

        private uint Tag2
        {
            get { return _tags[1]; }
        }
        #endregion

        #region CreatorMethods
        public DualLineSchedule2FileDataFactory(List<AOCNo> lineAOCNos, List<bool> lineUses)
        {
            if (lineAOCNos.Count != 2 || lineUses.Count != 2)
            {
                throw new ArgumentException("List count must be 2");
            }

            //AOC Confinguration
            switch (lineAOCNos[0])
            {
                // Accepted pairs are None/None, None/AOC1, AOC1/None, AOC1/AOC2 and AOC2/AOC1. A
                // line with AOC2 and no AOC1 on the other line, or the same AOC on both lines,
                // throws.
                case AOCNo.None:
                    switch (lineAOCNos[1])
                    {
                        case AOCNo.None:
                            _installedAOCType = InstalledAOCType.NoAOC;
                            break;
                        case AOCNo.AOC1:
                            _installedAOCType = InstalledAOCType.OnlyAOC1_Line2;
                            break;
                        case AOCNo.AOC2:
                            throw new System.ArgumentException("AOC2 exist, but AOC1 NOT exist");
                    }
                    break;
                case AOCNo.AOC1:
                    switch (lineAOCNos[1])
                    {
                        case AOCNo.None:
                            _installedAOCType = InstalledAOCType.OnlyAOC1_Line1;
                            break;
                        case AOCNo.AOC1:
                            throw new System.ArgumentException("Line1:AOC1, Line2:AOC1");
                        case AOCNo.AOC2:
                            _installedAOCType = InstalledAOCType.DualAOC_AOC1Line1;
                            break;
                    }
                    break;
                case AOCNo.AOC2:
                    switch (lineAOCNos[1])
                    {
                        case AOCNo.None:
                            throw new System.ArgumentException("AOC2 exist, but AOC1 NOT exist");
                        case AOCNo.AOC1:
                            _installedAOCType = InstalledAOCType.DualAOC_AOC1Line2;
                            break;
                        case AOCNo.AOC2:
                            throw new System.ArgumentException("Line1:AOC2, Line2:AOC2");
                    }
                    break;
            }

            //LineUse Configuration
            if (lineUses[0] && lineUses[1])
            {
                // The two flags map to four use types. For example, false and true give OnlyLine2,
                // and both false give NoUse.
                _lineUseType = LineUseType.Both;
            }
            else if (lineUses[0] && !lineUses[1])
            {
                _lineUseType = LineUseType.OnlyLine1;
            }
            else if (!lineUses[0] && lineUses[1])
            {
                _lineUseType = LineUseType.OnlyLine2;
            }
            else
            {
                _lineUseType = LineUseType.NoUse;
            }


            // Tags start at zero, so rows built before any tagged Create carry tag 0.
            _tags = new List<uint>(new uint[]{0,0}); // Initialize List;
        }

        public Schedule2FileData Create(List<SampleInfo> sampleInfos, bool specifyTag)
        {
            if (specifyTag)
            {
                // The tick count is cast to uint and masked to 31 bits, so the second tag fits
                // without wrapping. A tick count of -5 becomes 0xFFFFFFFB, masks to 0x7FFFFFFB,
                // and Tag2 is then 0x7FFFFFFC. The largest possible Tag2 is 0x80000000.
                uint tag = unchecked((uint)Environment.TickCount);
                tag &= 0x7FFFFFFF;
                _tags[0] = tag;
                _tags[1] = tag+1;
            }

            Schedule2FileData result = null;
            // If no AOC type matched, or the chosen path finds NoUse, result stays null and
            // _caseNo keeps its earlier value.
            switch (_installedAOCType)
            {
                case InstalledAOCType.DualAOC_AOC1Line1:
                    result = CreateSchedule2FileData_DualAOC_Line1AOC1(sampleInfos);
                    break;
                case InstalledAOCType.DualAOC_AOC1Line2:
                    result = CreateSchedule2FileData_DualAOC_Line2AOC1(sampleInfos);
                    break;
                case InstalledAOCType.OnlyAOC1_Line1:
                    result = CreateSchedule2FileData_OnlyLine1AOC(sampleInfos);
                    break;
                case InstalledAOCType.OnlyAOC1_Line2:
                    result = CreateSchedule2FileData_OnlyLine2AOC(sampleInfos);
                    break;
                case InstalledAOCType.NoAOC:
                    result = CreateSchedule2FileData_NoAOC(sampleInfos);
                    break;
            }

            // The case number is logged on every call, including one that returns null.
            NCBMLogger.Logger.LogValue(ELogLevel.Info, "DualLineCreateSchedule2Data:Case#", _caseNo.ToString());

            return result;
        }

        /// <summary>
        /// Exceptions from the first build propagate to the caller. Exceptions from the
        /// next-injection part are caught and logged, and nextSchedule2Data is left null.
        /// </summary>
        public void Create(List<SampleInfo> sampleInfos, List<SampleInfo> nextSampleInfos, out Schedule2FileData schedule2Data, out Schedule2FileData nextSchedule2Data)
        {
            // First injection
            schedule2Data = Create(sampleInfos, false);
            nextSchedule2Data = null;
            // The case must be captured before ResetResultMembers zeroes it.
            int caseNoNOI = this._caseNo; // NOI : Normal Of Injection

            try
            {
                // Reset Members for result
                ResetResultMembers();

                if (nextSampleInfos == null || nextSampleInfos.Count == 0)
                {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "nextSampleInfos is null or empty.");
                    return;
                }

                // Is next injection cases?
                bool boolNextInjection = IsNextInjectionCase(caseNoNOI, sampleInfos, nextSampleInfos);

                if (boolNextInjection)
                {
                    // The second build draws new tags, so its rows do not share tags with the
                    // first schedule.
                    nextSchedule2Data = Create(nextSampleInfos, true);
                }
            }
            catch (Exception ex)
            {
                nextSchedule2Data = null;
                NCBMLogger.Logger.LogException(ELogLevel.Error, "DualLineSchedule2FileDataFactory.Create : Failed to CreateNextInjectionInfo", ex);
            }
        }

        private void ResetResultMembers()
        {
            this._caseNo = 0;
            this._tags = new List<uint>(new uint[] { 0, 0 });
        }

        private bool IsNextInjectionCase(int caseNo, List<SampleInfo> sampleInfos, List<SampleInfo> nextSampleInfos)
        {
            bool boolNextInjection = false;
            bool boolCheckLine1 = false;
            bool boolCheckLine2 = false;

            switch (caseNo)
            {
                case 5:
                case 13:
                    boolNextInjection = true;
                    boolCheckLine1 = true;
                    boolCheckLine2 = true;
                    break;
                case 21:
                case 22:
                case 25:
                    boolNextInjection = true;
                    boolCheckLine1 = true;
                    boolCheckLine2 = false;
                    break;
                case 29:
                case 31:
                case 35:
                    boolNextInjection = true;
                    boolCheckLine1 = false;
                    boolCheckLine2 = true;
                    break;
                default:
                    boolNextInjection = false;
                    break;
            }
            if (!boolNextInjection)
            {
                return boolNextInjection;
            }

            if (boolCheckLine1)
            {
                // Both lists must be long enough for the index being checked. A short
                // nextSampleInfos raises an exception that the two-list Create catches, and no
                // next schedule results.
                if (sampleInfos[0] == null || nextSampleInfos[0] == null)
                {
                    boolNextInjection = false;
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "NextInjection: Line1 (sampleInfo == null || nextSampleInfo == null)");
                }
                else if (sampleInfos[0].Volume != nextSampleInfos[0].Volume) 
                {
                    boolNextInjection = false;
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "NextInjection: Line1 volume is different");
                }
            }

            if (boolCheckLine2)
            {
                if (sampleInfos[1] == null || nextSampleInfos[1] == null)
                {
                    boolNextInjection = false;
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "NextInjection: Line2 (sampleInfo == null || nextSampleInfo == null)");
                }
                else if (sampleInfos[1].Volume != nextSampleInfos[1].Volume)
                {
                    boolNextInjection = false;
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "NextInjection: Line2 volume is different");
                }
            }

            return boolNextInjection;
        }

        private Schedule2FileData CreateOneRowSchedule2FileData(short vialNo)
        {
            Schedule2FileData result = new Schedule2FileData();
            // A single row always carries Tag1.
            Schedule2FileData.RowData line = new Schedule2FileData.RowData(vialNo, this.Tag1);
            result.AddRow(line);
            return result;
        }

        /// <summary>
        /// The first row gets Tag1 and the second gets Tag2. Rows follow AOC order, not line order,
        /// as the Line2AOC1 paths show.
        /// </summary>
        private Schedule2FileData CreateTwoRowsSchedule2FileData(short vialNo1st, short vialNo2nd)
        {
            Schedule2FileData result = new Schedule2FileData();
            Schedule2FileData.RowData line = null;
            line = new Schedule2FileData.RowData(vialNo1st, this.Tag1);
            result.AddRow(line);
            line = new Schedule2FileData.RowData(vialNo2nd, this.Tag2);
            result.AddRow(line);
            return result;
        }

        private VialSpecifiedType GetVialSpecifiedType(List<SampleInfo> sampleInfos)
        {
            // Every branch below overwrites this starting value. Both entries are read, whatever
            // the line use, so neither may be null.
            VialSpecifiedType specifiedType = VialSpecifiedType.BothSpecified;
            if (!sampleInfos[0].IsBlank && !sampleInfos[1].IsBlank)
            {
                specifiedType = VialSpecifiedType.BothSpecified;
            }
            else if (!sampleInfos[0].IsBlank && sampleInfos[1].IsBlank)
            {
                specifiedType = VialSpecifiedType.Line1Specified_Line2Blank;
            }
            else if (sampleInfos[0].IsBlank && !sampleInfos[1].IsBlank)
            {
                specifiedType = VialSpecifiedType.Line1Blank_Line2Specified;
            }
            else
            {
                specifiedType = VialSpecifiedType.BothBlank;
            }

            return specifiedType;
        }
        #endregion

        #region Create Methods for each InstalledAOCType

        /// <summary>
        /// Line-1:AOC1, Line-2:AOC2
        /// </summary>
        private Schedule2FileData CreateSchedule2FileData_DualAOC_Line1AOC1(List<SampleInfo> sampleInfos)
        {
            Schedule2FileData schedule2Data = null;
            switch (_lineUseType)
            {
                case LineUseType.Both:
                    schedule2Data = CreateSchedule2FileData_DualAOC_Line1AOC1_LineUseBoth(sampleInfos);
                    break;
                case LineUseType.OnlyLine1:
                    if (!sampleInfos[0].IsBlank)
                    {
                        this._caseNo = 9;
                        schedule2Data = CreateTwoRowsSchedule2FileData(sampleInfos[0].VialNo, Schedule2FileData.VIALNO_AOCNOTEXECUTE);
                    }
                    else
                    {
                        this._caseNo = 10;
                        schedule2Data = CreateTwoRowsSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT, Schedule2FileData.VIALNO_AOCNOTEXECUTE);
                    }
                    break;
                case LineUseType.OnlyLine2:
                    if (!sampleInfos[1].IsBlank)
                    {
                        this._caseNo = 11;
                        schedule2Data = CreateTwoRowsSchedule2FileData(Schedule2FileData.VIALNO_AOCNOTEXECUTE, sampleInfos[1].VialNo);
                    }
                    else
                    {
                        this._caseNo = 12;
                        schedule2Data = CreateTwoRowsSchedule2FileData(Schedule2FileData.VIALNO_AOCNOTEXECUTE, Schedule2FileData.VIALNO_NOTINJECT);
                    }
                    break;
            }

            return schedule2Data;
        }

        /// <summary>
        /// Line-1:AOC2, Line-2:AOC1
        /// </summary>
        private Schedule2FileData CreateSchedule2FileData_DualAOC_Line2AOC1(List<SampleInfo> sampleInfos)
        {
            Schedule2FileData schedule2Data = null;
            switch (_lineUseType)
            {
                case LineUseType.Both:
                    schedule2Data = CreateSchedule2FileData_DualAOC_Line2AOC1_LineUseBoth(sampleInfos);
                    break;
                case LineUseType.OnlyLine1:
                    if (!sampleInfos[0].IsBlank)
                    {
                        this._caseNo = 17;
                        schedule2Data = CreateTwoRowsSchedule2FileData(Schedule2FileData.VIALNO_AOCNOTEXECUTE, sampleInfos[0].VialNo);
                    }
                    else
                    {
                        this._caseNo = 18;
                        schedule2Data = CreateTwoRowsSchedule2FileData(Schedule2FileData.VIALNO_AOCNOTEXECUTE, Schedule2FileData.VIALNO_NOTINJECT);
                    }
                    break;
                case LineUseType.OnlyLine2:
                    if (!sampleInfos[1].IsBlank)
                    {
                        this._caseNo = 19;
                        schedule2Data = CreateTwoRowsSchedule2FileData(sampleInfos[1].VialNo, Schedule2FileData.VIALNO_AOCNOTEXECUTE);
                    }
                    else
                    {
                        this._caseNo = 20;
                        schedule2Data = CreateTwoRowsSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT, Schedule2FileData.VIALNO_AOCNOTEXECUTE);
                    }
                    break;
            }

            return schedule2Data;
        }

        /// <summary>
        /// Line-1:AOC1, Line-2:AOC2
        /// </summary>
        private Schedule2FileData CreateSchedule2FileData_DualAOC_Line1AOC1_LineUseBoth(List<SampleInfo> sampleInfos)
        {
            VialSpecifiedType specifiedType = GetVialSpecifiedType(sampleInfos);
            Schedule2FileData result = null;
            switch (specifiedType)
            {
                case VialSpecifiedType.BothSpecified:
                    this._caseNo = 5;
                    result = CreateTwoRowsSchedule2FileData(sampleInfos[0].VialNo, sampleInfos[1].VialNo);
                    break;
                case VialSpecifiedType.Line1Specified_Line2Blank:
                    this._caseNo = 6;
                    result = CreateTwoRowsSchedule2FileData(sampleInfos[0].VialNo, Schedule2FileData.VIALNO_NOTINJECT);
                    break;
                case VialSpecifiedType.Line1Blank_Line2Specified:
                    this._caseNo = 7;
                    result = CreateTwoRowsSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT, sampleInfos[1].VialNo);
                    break;
                case VialSpecifiedType.BothBlank:
                    this._caseNo = 8;
                    result = CreateTwoRowsSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT, Schedule2FileData.VIALNO_NOTINJECT);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Line-1:AOC2, Line-2:AOC1
        /// </summary>
        private Schedule2FileData CreateSchedule2FileData_DualAOC_Line2AOC1_LineUseBoth(List<SampleInfo> sampleInfos)
        {
            VialSpecifiedType specifiedType = GetVialSpecifiedType(sampleInfos);
            Schedule2FileData result = null;
            switch (specifiedType)
            {
                case VialSpecifiedType.BothSpecified:
                    this._caseNo = 13;
                    result = CreateTwoRowsSchedule2FileData(sampleInfos[1].VialNo, sampleInfos[0].VialNo);
                    break;
                case VialSpecifiedType.Line1Specified_Line2Blank:
                    this._caseNo = 14;
                    result = CreateTwoRowsSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT, sampleInfos[0].VialNo);
                    break;
                case VialSpecifiedType.Line1Blank_Line2Specified:
                    this._caseNo = 15;
                    result = CreateTwoRowsSchedule2FileData(sampleInfos[1].VialNo, Schedule2FileData.VIALNO_NOTINJECT);
                    break;
                case VialSpecifiedType.BothBlank:
                    this._caseNo = 16;
                    result = CreateTwoRowsSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT, Schedule2FileData.VIALNO_NOTINJECT);
                    break;
            }

            return result;
        }
        #endregion

        #region Create Methods for each InstalledAOCType

        private Schedule2FileData CreateSchedule2FileData_OnlyLine1AOC(List<SampleInfo> sampleInfos)
        {
            Schedule2FileData schedule2Data = null;
            switch (_lineUseType)
            {
                case LineUseType.Both:
                    schedule2Data = CreateSchedule2FileData_OnlyLine1AOC_LineUseBoth(sampleInfos);
                    break;
                case LineUseType.OnlyLine1:
                    if (!sampleInfos[0].IsBlank)
                    {
                        this._caseNo = 25;
                        schedule2Data = CreateOneRowSchedule2FileData(sampleInfos[0].VialNo);
                    }
                    else
                    {
                        this._caseNo = 26;
                        schedule2Data = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT);
                    }
                    break;
                case LineUseType.OnlyLine2:
                    if (!sampleInfos[1].IsBlank)
                    {
                        this._caseNo = 27;
                        schedule2Data = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_AOCNOUSE);
                    }
                    else
                    {
                        this._caseNo = 28;
                        schedule2Data = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT);
                    }
                    break;
            }

            return schedule2Data;
        }

        private Schedule2FileData CreateSchedule2FileData_OnlyLine2AOC(List<SampleInfo> sampleInfos)
        {
            Schedule2FileData schedule2Data = null;
            switch (_lineUseType)
            {
                case LineUseType.Both:
                    schedule2Data = CreateSchedule2FileData_OnlyLine2AOC_LineUseBoth(sampleInfos);
                    break;
                case LineUseType.OnlyLine1:
                    if (!sampleInfos[0].IsBlank)
                    {
                        this._caseNo = 33;
                        schedule2Data = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_AOCNOUSE);
                    }
                    else
                    {
                        this._caseNo = 34;
                        schedule2Data = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT);
                    }
                    break;
                case LineUseType.OnlyLine2:
                    if (!sampleInfos[1].IsBlank)
                    {
                        this._caseNo = 35;
                        schedule2Data = CreateOneRowSchedule2FileData(sampleInfos[1].VialNo);
                    }
                    else
                    {
                        this._caseNo = 36;
                        schedule2Data = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT);
                    }
                    break;
            }

            return schedule2Data;
        }

        private Schedule2FileData CreateSchedule2FileData_NoAOC(List<SampleInfo> sampleInfos)
        {
            // With no AOC, a non-blank sample writes the literal vial 1 instead of the sample's
            // VialNo (cases 41 to 44).
            Schedule2FileData schedule2Data = null;
            switch (_lineUseType)
            {
                case LineUseType.Both:
                    schedule2Data = CreateSchedule2FileData_NoAOC_LineUseBoth(sampleInfos);
                    break;
                case LineUseType.OnlyLine1:
                    if (!sampleInfos[0].IsBlank)
                    {
                        this._caseNo = 41;
                        schedule2Data = CreateOneRowSchedule2FileData(1);
                    }
                    else
                    {
                        this._caseNo = 42;
                        schedule2Data = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT);
                    }
                    break;
                case LineUseType.OnlyLine2:
                    if (!sampleInfos[1].IsBlank)
                    {
                        this._caseNo = 43;
                        schedule2Data = CreateOneRowSchedule2FileData(1);
                    }
                    else
                    {
                        this._caseNo = 44;
                        schedule2Data = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT);
                    }
                    break;
            }

            return schedule2Data;
        }

        /// <summary>
        /// Line-1:AOC1, Line-2:Nothing
        /// </summary>
        private Schedule2FileData CreateSchedule2FileData_OnlyLine1AOC_LineUseBoth(List<SampleInfo> sampleInfos)
        {
            VialSpecifiedType specifiedType = GetVialSpecifiedType(sampleInfos);
            Schedule2FileData result = null;
            switch (specifiedType)
            {
                case VialSpecifiedType.BothSpecified:
                    this._caseNo = 21;
                    result = CreateOneRowSchedule2FileData(sampleInfos[0].VialNo);
                    break;
                case VialSpecifiedType.Line1Specified_Line2Blank:
                    this._caseNo = 22;
                    result = CreateOneRowSchedule2FileData(sampleInfos[0].VialNo);
                    break;
                case VialSpecifiedType.Line1Blank_Line2Specified:
                    this._caseNo = 23;
                    result = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_AOCNOUSE);
                    break;
                case VialSpecifiedType.BothBlank:
                    this._caseNo = 24;
                    result = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Line-1:Nothing, Line-2:AOC1
        /// </summary>
        private Schedule2FileData CreateSchedule2FileData_OnlyLine2AOC_LineUseBoth(List<SampleInfo> sampleInfos)
        {
            VialSpecifiedType specifiedType = GetVialSpecifiedType(sampleInfos);
            Schedule2FileData result = null;
            switch (specifiedType)
            {
                case VialSpecifiedType.BothSpecified:
                    this._caseNo = 29;
                    result = CreateOneRowSchedule2FileData(sampleInfos[1].VialNo);
                    break;
                case VialSpecifiedType.Line1Specified_Line2Blank:
                    this._caseNo = 30;
                    result = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_AOCNOUSE);
                    break;
                case VialSpecifiedType.Line1Blank_Line2Specified:
                    this._caseNo = 31;
                    result = CreateOneRowSchedule2FileData(sampleInfos[1].VialNo);
                    break;
                case VialSpecifiedType.BothBlank:
                    this._caseNo = 32;
                    result = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Line-1:Nothing, Line-2:Nothing
        /// </summary>
        private Schedule2FileData CreateSchedule2FileData_NoAOC_LineUseBoth(List<SampleInfo> sampleInfos)
        {
            // Cases 37 to 39 all write vial 1 once any line is sampled. Only both blank gives
            // VIALNO_NOTINJECT (case 40).
            VialSpecifiedType specifiedType = GetVialSpecifiedType(sampleInfos);
            Schedule2FileData result = null;
            switch (specifiedType)
            {
                case VialSpecifiedType.BothSpecified:
                    this._caseNo = 37;
                    result = CreateOneRowSchedule2FileData(1);
                    break;
                case VialSpecifiedType.Line1Specified_Line2Blank:
                    this._caseNo = 38;
                    result = CreateOneRowSchedule2FileData(1);
                    break;
                case VialSpecifiedType.Line1Blank_Line2Specified:
                    this._caseNo = 39;
                    result = CreateOneRowSchedule2FileData(1);
                    break;
                case VialSpecifiedType.BothBlank:
                    this._caseNo = 40;
                    result = CreateOneRowSchedule2FileData(Schedule2FileData.VIALNO_NOTINJECT);
                    break;
            }

            return result;
        }
        #endregion
    }
}
