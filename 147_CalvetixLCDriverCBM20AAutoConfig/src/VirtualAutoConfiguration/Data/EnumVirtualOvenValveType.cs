/*
 * Lists the virtual oven valve kinds: none, two-position or six-position.
 */
namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    /// <summary>
    /// 仮想オーブンのバルブ種別 (値はOvenUIDataのバルブ選択肢の値)
    /// </summary>
    public enum EnumVirtualOvenValveType
    {
        None = 0,
        TwoPosition = 1,
        SixPosition = 2,
    }
}
