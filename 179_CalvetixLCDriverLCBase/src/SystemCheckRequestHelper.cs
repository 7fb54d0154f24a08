/*
 * Wraps a SystemCheckRequest so its raw fields can be read as typed values: CheckMode is stored as
 * text and parsed into EnumSystemCheckMode, while ReportType is cast to the
 * FlagSystemCheckReportType flags. If either conversion throws, the error is wrapped in a
 * UCControlException marked LogAndAbortCurrentRunOnly, logged, and rethrown. The Is* queries each
 * run GetReportType afresh and test one flag, so they can throw the same way.
 */
namespace Calvetix.LCDriver.LCBase
{
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.Logger;
    using Calvetix.UniversalControl.Types;
    using System;

    public class SystemCheckRequestHelper : SystemCheckRequest
    {
        /// <summary>
        /// Copies only ReportType and CheckMode from the given request. A null request throws here.
        /// </summary>
        public SystemCheckRequestHelper(SystemCheckRequest request)
        {
            base.ReportType = request.ReportType;
            base.CheckMode = request.CheckMode;
        }

        public Calvetix.LCDriver.CommonData.EnumSystemCheckMode GetCheckMode()
        {
            Calvetix.LCDriver.CommonData.EnumSystemCheckMode mode = Calvetix.LCDriver.CommonData.EnumSystemCheckMode.NoCheck;
            try
            {
                // Enum.Parse is case-sensitive and accepts a member name or a numeric string. A
                // null, empty or unrecognized name throws and is turned into the abort exception
                // below.
                mode = (Calvetix.LCDriver.CommonData.EnumSystemCheckMode)Enum.Parse(typeof(Calvetix.LCDriver.CommonData.EnumSystemCheckMode), base.CheckMode);
            }
            catch (Exception innerException)
            {
                // The new exception's message is what gets logged. It is thrown in place of the
                // original, which stays as its inner exception.
                UCControlException exception = new UCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly, innerException);
                DriverLogger.LogUCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly, exception.Message, exception);
                throw exception;
            }
            return mode;
        }

        public Calvetix.LCDriver.CommonData.FlagSystemCheckReportType GetReportType()
        {
            Calvetix.LCDriver.CommonData.FlagSystemCheckReportType reportType = Calvetix.LCDriver.CommonData.FlagSystemCheckReportType.None;
            try
            {
                reportType = (Calvetix.LCDriver.CommonData.FlagSystemCheckReportType)base.ReportType;
            }
            catch (Exception innerException)
            {
                UCControlException exception = new UCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly, innerException);
                DriverLogger.LogUCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly, exception.Message, exception);
                throw exception;
            }
            return reportType;
        }

        public bool IsConsume()
        {
            // Masks out the Consume bit and compares it with the flag itself, so other set flags
            // do not change the result.
            return (this.GetReportType() & Calvetix.LCDriver.CommonData.FlagSystemCheckReportType.Consume) == Calvetix.LCDriver.CommonData.FlagSystemCheckReportType.Consume;
        }

        public bool IsDetail()
        {
            return (this.GetReportType() & Calvetix.LCDriver.CommonData.FlagSystemCheckReportType.Detail) == Calvetix.LCDriver.CommonData.FlagSystemCheckReportType.Detail;
        }

        public bool IsLog()
        {
            return (this.GetReportType() & Calvetix.LCDriver.CommonData.FlagSystemCheckReportType.Log) == Calvetix.LCDriver.CommonData.FlagSystemCheckReportType.Log;
        }

        public bool IsUnitCheck()
        {
            return (this.GetReportType() & Calvetix.LCDriver.CommonData.FlagSystemCheckReportType.UnitCheck) == Calvetix.LCDriver.CommonData.FlagSystemCheckReportType.UnitCheck;
        }

        public bool IsWaveCheck()
        {
            return (this.GetReportType() & Calvetix.LCDriver.CommonData.FlagSystemCheckReportType.WaveCheck) == Calvetix.LCDriver.CommonData.FlagSystemCheckReportType.WaveCheck;
        }

        public void SetCheckMode(Calvetix.LCDriver.CommonData.EnumSystemCheckMode mode)
        {
            // Stores the enum's ToString text, which the Enum.Parse in GetCheckMode reads back to
            // the same value.
            base.CheckMode = mode.ToString();
        }
    }
}
