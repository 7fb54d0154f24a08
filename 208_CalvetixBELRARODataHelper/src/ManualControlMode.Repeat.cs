/*
 * Three modes, read by TileDataBase, deciding when manual control is allowed.
 */
namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// ランニング中の操作可能状態を表わす列挙型
    /// </summary>
    public enum ManualControlMode
    {
        Never,
        IdleOnly,
        Anytime
    }
}
