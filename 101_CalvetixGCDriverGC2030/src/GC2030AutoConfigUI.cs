/*
 * Builds the GC2030 auto configuration page from its contents control, a new GCZAutoConfigInfo and
 * a view model factory with a single creator, for the serial number. The private constructor chain
 * carries contents.Size along, so the page can take that size after the base constructor has run.
 */
namespace Calvetix.GCDriver.GC2030
{
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCGenericUI;
    using Calvetix.GCUCDriver;

    /// <summary>
    /// GC2030の自動構成画面（通信方式・シリアル番号・IPアドレス）。
    /// GC2030AutoConfigUIContents を GCZAutoConfigInfo のビューモデルで表示します。
    /// </summary>
    public class GC2030AutoConfigUI : AutoConfigUI<GCZAutoConfigInfo>
    {
        /// <summary>
        /// このクラスのインスタンスを初期化します。
        /// </summary>
        public GC2030AutoConfigUI()
            : this(new GC2030AutoConfigUIContents())
        {
        }

        /// <summary>
        /// 内容の大きさは基底クラスが内容を Dock.Fill で載せる前に読んでおく。
        /// </summary>
        private GC2030AutoConfigUI(GC2030AutoConfigUIContents contents)
            : this(contents, contents.Size)
        {
        }

        /// <summary>
        /// The serial number creator takes its ID from a second, separate GCZAutoConfigInfo, so
        /// only the ID links it to the model passed to the base.
        /// </summary>
        private GC2030AutoConfigUI(GC2030AutoConfigUIContents contents, System.Drawing.Size contentsSize)
            : base(new GCZAutoConfigInfo(),
                   new DefaultViewModelFactory<GCZAutoConfigInfo>(new IViewModelCreator[]
                       {
                           // シリアル番号はコンフィグ画面と同じく USB で見つかった GC から選ぶ
                           new Calvetix.GCDriver.GC2030UI.SerialNoViewModelCreator(new GCZAutoConfigInfo().SerialNo.GetID(), Calvetix.TalleDex.GC2Def.Unit_ID.GCZ)
                       }),
                   contents,
                   new GC2030Logger())
        {
            // 画面の大きさは内容の大きさに合わせる
            this.Size = contentsSize;
        }
    }
}
