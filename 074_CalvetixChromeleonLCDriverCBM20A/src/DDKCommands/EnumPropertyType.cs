namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands
{
    /// <summary>
    /// DDKプロパティのデータのタイプ
    /// </summary>
    public enum EnumPropertyType : int
    {
        /// <summary>
        /// bool型
        /// </summary>
        PropertyBool = 0,

        /// <summary>
        /// int型
        /// </summary>
        PropertyInt = 1,

        /// <summary>
        /// double型
        /// </summary>
        PropertyDouble = 2,

        /// <summary>
        /// string型
        /// </summary>
        PropertyString = 3,
    }
}
