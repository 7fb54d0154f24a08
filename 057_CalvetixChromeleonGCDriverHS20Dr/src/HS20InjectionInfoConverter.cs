/*
 * Converts HS20 injection data to UC form: the position string passes through unchanged, and the
 * volume passes through except for Blank samples, which get 0. The unit is always empty.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    /// <summary>
    /// HS20 の位置名と体積のデータ変換を行う
    /// </summary>
    public class HS20InjectionInfoConverter : IInjectionInfoConverter
    {
        /// <summary>
        /// 内部値を UC の形式に変換する
        /// </summary>
        public InjInfoConvertResult<string> ToUCPosition(string ddkPosition, SampleType ddkSampleType)
        {
            // No mapping: the DDK position text is used as the UC position.
            return new InjInfoConvertResult<string>(ddkPosition);
        }

        /// <summary>
        /// 内部値を UC の形式に変換する
        /// </summary>
        public InjInfoConvertResult<double> ToUCVolume(double ddkVolume, SampleType ddkSampleType)
        {
            // Blank samples inject nothing, so their volume is forced to 0 whatever the sequence
            // holds.
            double volume = ddkSampleType != SampleType.Blank ? ddkVolume : 0;
            string unit = string.Empty;
            return new InjInfoConvertResult<double>(volume, unit);
        }
    }
}
