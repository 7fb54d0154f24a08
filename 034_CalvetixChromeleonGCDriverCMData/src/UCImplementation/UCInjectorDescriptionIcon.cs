/*
 * Holds an injector icon's index and source string; the copy constructor takes both values from
 * any IUCInjectorDescriptionIcon implementation.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    /// <summary>
    /// IUCInjectorDescriptionIconの実装クラスです。<br/>
    /// IUCInjectorDescriptionIconの情報へのアクセスサービスを提供します。<br/>
    /// オートサンプラオブジェクトは、IUCInjectorDescriptionIconの情報を保存するために、本クラスのインスタンスを作成してください。<br/>
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class UCInjectorDescriptionIcon : IUCInjectorDescriptionIcon
    {
        public int Index { get; set; }
        public string Source { get; set; }

        public UCInjectorDescriptionIcon()
        {
        }

        /// <summary>
        /// コピーコンストラクタです。
        /// </summary>
        /// <param name="srcCommand">ソース</param>
        public UCInjectorDescriptionIcon(IUCInjectorDescriptionIcon srcCommand)
        {
            // A null source throws here. The copy is independent afterward: Index is a value and
            // strings are immutable, so later changes to the source object don't reach it.
            Index = srcCommand.Index;
            Source = srcCommand.Source;
        }
    }
}
