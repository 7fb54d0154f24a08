/*
 * Read-only contract giving the unit text of a view model, with no way to set it.
 */
using System.Windows.Forms;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// BaseModeで採用している単位系を保持しているインターフェース
    /// 
    /// ViewModelClassUnitがこのインスタンスを総称的に扱うため定義したもの。
    /// </summary>
    public interface IViewModelUnit
    {
        string Unit { get; }
    }
}
