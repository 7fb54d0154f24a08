namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    /// <summary>
    /// モジュールの列挙型
    /// </summary>
    public enum EnumVirtualComponent
    {
        /// <summary>
        /// SystemController
        /// </summary>
        Syscon=0,  
        
        /// <summary>
        /// Pump
        /// </summary>
        Pump=1,  
        
        /// <summary>
        /// Sampler
        /// </summary>
        Sampler=2,
        
        /// <summary>
        /// Oven
        /// </summary>
        Oven=3,     

        /// <summary>
        /// UVD
        /// </summary>
        UVD=4,

        /// <summary>
        /// FLD
        /// </summary>
        FLD=5,

        /// <summary>
        /// RID
        /// </summary>
        RID=6,

        /// <summary>
        /// RackChanger
        /// </summary>
        RackChanger=7,

        /// <summary>
        /// SubController
        /// </summary>
        Subcon=8,

        /// <summary>
        /// PDA
        /// </summary>
        PDA=9,
    }
}
