namespace Calvetix.LCDriver.CBM20A.CommonUI.UIData.DesignTimeData
{
    /// <summary>
    /// Design Time Data For ErrorIndicatorUIData
    /// </summary>
    public class ErrorIndicatorUIData : CBM20A.CommonUI.UIData.ErrorIndicatorUIData
    {
        /// <summary>
        /// Error Type
        /// </summary>
        public string ErrorType
        {
            // These fixed values are shown only in the designer. They hide any base members of the
            // same name.
            get
            {
                return "Error";
            }
        }

        /// <summary>
        /// Error Code
        /// </summary>
        public string ErrorCode
        {
            get
            {
                return "0x0034";
            }
        }

        /// <summary>
        /// Error Module
        /// </summary>
        public string ErrorModule
        {
            get
            {
                return "Pump";
            }
        }

        /// <summary>
        /// Error Detail
        /// </summary>
        public string ErrorDetail
        {
            get
            {
                return "The temperature control of rack plate L has been turned off because no rack has been set for more than 30 minutes. If the rack is set, the temperature control will be on again.";
            }
        }
    }
}
