namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// The specified OEM class for CBM20A Oven construction Information
    /// </summary>
    public class OemProcessIF : ProcessIF
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OemProcessIF()
            : base("JASPER")
        {
        }
    }
}
