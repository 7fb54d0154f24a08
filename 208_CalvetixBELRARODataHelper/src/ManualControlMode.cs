using System;

namespace Calvetix.BELRARO.DataHelper
{    
    /// <summary>
    /// Various manual control modes
    /// </summary>
    [Serializable]
    public enum ManualControlMode
    {
        /// <summary>
        /// Manual control disabled
        /// </summary>
        Never,

        /// <summary>
        /// Manual control is allowed during current run
        /// </summary>
        IdleOnly,

        /// <summary>
        /// Manual control is allowed any time 
        /// </summary>
        Anytime,
    }
}
