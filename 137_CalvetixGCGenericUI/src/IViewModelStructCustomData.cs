using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// 独自拡張データをクラス扱いにするViewModelインターフェース定義
    /// </summary>
    public interface IViewModelStructCustomData<T> : IViewModelStruct
    {
        /// <summary>
        /// 元のViewModelを取得する(クラス定義処理用でデータ出力用には利用しない。)
        /// </summary>
        IViewModelStruct GetOriginalViewModel();

        /// <summary>
        /// 拡張データを取得する
        /// 
        /// 実装クラスは適切なViewModelを構築して返却すること
        /// 注意；与えられたViewModelを変更して返却しないこと
        /// </summary>
        T GetCustomData();

    }
}
