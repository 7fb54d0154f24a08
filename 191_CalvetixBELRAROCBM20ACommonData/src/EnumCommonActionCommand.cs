/*
 * Command kind; None is 0, so an unset command reads as None.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// 共通処理アクションステートのアクションコマンド
    /// </summary>
    public enum EnumCommonActionCommand
    {
        None,
        SetProperty,
        GetProperty
    }
}
