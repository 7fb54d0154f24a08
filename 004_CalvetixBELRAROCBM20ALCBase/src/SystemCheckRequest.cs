/*
 * A request with two properties, CheckMode as an enum name and ReportType as an int; these are the
 * elements the precompiled SystemCheckRequestSerializer reads from XML. GetCheckMode and
 * GetReportType turn them into enums, and the Is methods each test one report flag. Failures are
 * logged and rethrown as UCControlException with LogAndAbortCurrentRunOnly.
 */
using System;
using System.Xml.Serialization;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.LCBase.Serializers.SystemCheckRequest;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    [Serializable]
	public class SystemCheckRequest
	{
        /// <summary>
        /// Created once in the static constructor and shared by every caller of Serializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer;
        static SystemCheckRequest()
        {
            _xmlSerializer = new SystemCheckRequestSerializer();
        }

	    public static XmlSerializer Serializer
	    {
	        get { return _xmlSerializer; }
	    }

        public string CheckMode
        {
            get;
            set;
        }
        /// <summary>
        /// Holds the report flags as a plain int so it reads from XML as an integer; GetReportType
        /// gives the typed view.
        /// </summary>
        public int ReportType
        {
            get;
            set;
        }

		public SystemCheckRequest()
		{
			// New requests default to Check mode; this is also the value kept when XML leaves
			// CheckMode out.
			SetCheckMode(EnumSystemCheckMode.Check);
		}

		/// <summary>
		/// Stores the enum name, which GetCheckMode parses back.
		/// </summary>
		public void SetCheckMode(EnumSystemCheckMode mode)
		{
			CheckMode = mode.ToString();
		}

		public EnumSystemCheckMode GetCheckMode()
		{
			EnumSystemCheckMode mode = EnumSystemCheckMode.Check;

			try
			{
				// Enum.Parse is case-sensitive here and throws on null or on an unknown name;
				// failures are logged and rethrown as UCControlException.
				mode = (EnumSystemCheckMode)Enum.Parse(typeof(EnumSystemCheckMode), this.CheckMode);
			}
			catch (Exception ex)
			{
				UCControlException newEx = new UCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly, ex);
                DriverLogger.LogRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly, newEx.Message, newEx);
                throw newEx;
			}

			return mode;
		}

		public bool IsConsume()
		{
			var type = GetReportType();
			// Each flag test reads ReportType again. With Consume and UnitCheck both set,
			// IsConsume and IsUnitCheck return true and IsWaveCheck returns false.
			return (type & FlagSystemCheckReportType.Consume) == FlagSystemCheckReportType.Consume;
		}

		public bool IsUnitCheck()
		{
			var type = GetReportType();
			return (type & FlagSystemCheckReportType.UnitCheck) == FlagSystemCheckReportType.UnitCheck;
		}

		public bool IsWaveCheck()
		{
			var type = GetReportType();
			return (type & FlagSystemCheckReportType.WaveCheck) == FlagSystemCheckReportType.WaveCheck;
		}

		public bool IsLog()
		{
			var type = GetReportType();
			return (type & FlagSystemCheckReportType.Log) == FlagSystemCheckReportType.Log;
		}

		public bool IsDetail()
		{
			var type = GetReportType();
			return (type & FlagSystemCheckReportType.Detail) == FlagSystemCheckReportType.Detail;
		}

		public FlagSystemCheckReportType GetReportType()
		{
			FlagSystemCheckReportType type = FlagSystemCheckReportType.None;

			try
			{
				// Casting an int to the enum keeps every bit, including bits that no named flag
				// uses.
				type = (FlagSystemCheckReportType)ReportType;
			}
			catch (Exception ex)
			{
				UCControlException newEx = new UCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly, ex);
                DriverLogger.LogRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly, newEx.Message, newEx);
                throw newEx;
			}

			return type;
		}
	}
}
