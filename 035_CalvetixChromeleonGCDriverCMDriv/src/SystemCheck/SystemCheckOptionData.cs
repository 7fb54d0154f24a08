namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// SystemCheckOptionData
    /// </summary>
    public class SystemCheckOptionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemCheckOptionData"/> class.
        /// </summary>
        public SystemCheckOptionData()
        {
        }
    }

    /// <summary>
    /// CMSystemCheckOptionData
    /// </summary>
    public class CMSystemCheckOptionData : SystemCheckOptionData
    {
        /// <summary>
        /// wavelength check 
        /// </summary>
        private bool _detectorWavelenth;

        /// <summary>
        /// consume check 
        /// </summary>
        private bool _consumable;

        /// <summary>
        /// lc check 
        /// </summary>
        private bool _lcCheck;

        /// <summary>
        /// include autodetail
        /// </summary>
        private bool _detail;

        /// <summary>
        /// include log data
        /// </summary>
        private bool _log;

        /// <summary>
        /// operator name
        /// </summary>
        private string _operator;

        /// <summary>
        /// Initializes a new instance of the <see cref="CMSystemCheckOptionData"/> class.
        /// </summary>
        /// <param name="detectorWavelength">wavelength check</param>
        /// <param name="consumable">consume check</param>
        /// <param name="lcCheck">check lc unit</param>
        /// <param name="detail">include autodetail</param>
        /// <param name="log">include log data</param>
        /// <param name="operatorName">opratorname</param>
        public CMSystemCheckOptionData(
            bool detectorWavelength,
            bool consumable,
            bool lcCheck,
            bool detail,
            bool log,
            string operatorName)
        {
            // Every option is fixed here and is read-only afterwards, so the mode and the report
            // flags stay the same for the whole life of the object.
            this._detectorWavelenth = detectorWavelength;
            this._consumable = consumable;
            this._lcCheck = lcCheck;
            this._detail = detail;
            this._log = log;
            this._operator = operatorName;
        }

        /// <summary>
        /// Gets wavelength check 
        /// </summary>
        public bool DetectorWavelenth
        {
            get
            {
                return this._detectorWavelenth;
            }
        }

        /// <summary>
        /// Gets consume check
        /// </summary>
        public bool Consumable
        {
            get
            {
                return this._consumable;
            }
        }

        /// <summary>
        /// Gets lc check 
        /// </summary>
        public bool LcCheck
        {
            get
            {
                return this._lcCheck;
            }
        }

        /// <summary>
        /// Gets include autodetail
        /// </summary>
        public bool Detail
        {
            get
            {
                return this._detail;
            }
        }

        /// <summary>
        /// Gets include log data
        /// </summary>
        public bool Log
        {
            get
            {
                return this._log;
            }
        }

        /// <summary>
        /// Gets operator name
        /// </summary>
        public string Operator
        {
            get
            {
                return this._operator;
            }
        }

        /// <summary>
        /// Convert CheckMode to usecase request.
        /// </summary>
        /// <returns>EnumSystemCheckMode</returns>
        public string GetUCCheckMode()
        {
            // Only the wavelength option picks the mode: off gives Check and on gives StrictCheck.
            // The other options do not affect the mode string.
            if (!this._detectorWavelenth)
            {
                return EnumSystemCheckMode.Check.ToString();
            }
            else
            {
                return EnumSystemCheckMode.StrictCheck.ToString();
            }
        }

        /// <summary>
        /// Convert reportType to usecase request.
        /// </summary>
        /// <returns>FlagSystemCheckReportType</returns>
        public int GetUCReportType()
        {
            // The flags start at None, so when every option is false the method returns the
            // integer value of None.
            FlagSystemCheckReportType type = FlagSystemCheckReportType.None;

            if (this._consumable)
            {
                type |= FlagSystemCheckReportType.Consume;
            }

            // Detail is added only together with UnitCheck. If lcCheck is false, detail is ignored
            // even when it is true.
            if (this._lcCheck)
            {
                type |= FlagSystemCheckReportType.UnitCheck;

                // For example, lcCheck and detail both true with every other option false gives
                // UnitCheck | Detail.
                if (this._detail)
                {
                    type |= FlagSystemCheckReportType.Detail;
                }
            }

            if (this._log)
            {
                type |= FlagSystemCheckReportType.Log;
            }

            // Wavelength checking both sets StrictCheck in GetUCCheckMode and adds WaveCheck here,
            // so the two results always agree.
            if (this._detectorWavelenth)
            {
                type |= FlagSystemCheckReportType.WaveCheck;
            }

            // The result is cast to int for the usecase request. The receiving side has to decode
            // it with the same FlagSystemCheckReportType values.
            return (int)type;
        }
    }
}
