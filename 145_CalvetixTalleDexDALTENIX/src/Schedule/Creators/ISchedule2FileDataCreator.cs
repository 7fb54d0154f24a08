using System.Collections.Generic;
using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.TalleDex.DALTENIX.Schedule.Creators
{
    /// <summary>
    /// Builds the vial schedule (SCHD2) for the samples of one injection, one entry per line.
    /// </summary>
    interface ISchedule2FileDataCreator
    {
        Schedule2FileData Create(List<SampleInfo> sampleInfos, bool specifyTag);
    }

    /// <summary>
    /// Which line each autosampler sits on.
    /// </summary>
    enum InstalledAOCType
    {
        NoAOC,
        OnlyAOC1_Line1,
        OnlyAOC1_Line2,
        DualAOC_AOC1Line1,
        DualAOC_AOC1Line2,
    }

    /// <summary>
    /// Which lines take part in the injection.
    /// </summary>
    enum LineUseType
    {
        NoUse,
        OnlyLine1,
        OnlyLine2,
        Both,
    }

    /// <summary>
    /// Which lines have a vial given (the others are blank runs).
    /// </summary>
    enum VialSpecifiedType
    {
        BothSpecified,
        Line1Specified_Line2Blank,
        Line1Blank_Line2Specified,
        BothBlank,
    }
}
