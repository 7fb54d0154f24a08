using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
	/// <summary>
	/// メインツリー情報を保持するベースクラス
	/// </summary>
	public abstract class ConfigTreeNodeDataBase
	{
		/// <summary>
        /// 対象データを探すクラス
        /// </summary>
        protected static ViewModelFindService Service { get; private set; }
		
		#region プロパティ

		/// <summary>
		/// 個別の引数情報
		/// </summary>
		public ConfigTreeArgument ArgInfo { get; set; }

		/// <summary>
		/// ツリーを区別するキー
		/// </summary>
		public string NodeKey { get; set; }

		/// <summary>
		/// ノードの表示テキスト
		/// </summary>
		public string NodeText { get; set; }

		/// <summary>
		/// ノードの種別
		/// </summary>
		public ConfigTreeNodeType NodeType { get; set; }

		/// <summary>
		/// ノードの移動可否の設定値
		/// </summary>
		/// <remarks>
		/// CE用途で、移動禁止にしたいノードに対して設定しておく
		/// ノード自身は移動禁止でも、親かつノードが移動可能な場合は
		/// 一緒にそのノードも移動するので、
		/// 予め親ノードも移動不可に設定しておくこと
		/// </remarks>
		public bool Movable { get; set; }

		/// <summary>
		/// ソート時に利用するノード情報
		/// </summary>
		/// <remarks>
		/// Inlet5 → 205
		/// Inlet1 → 201
		/// AFT3 → 253
		/// などのような計算によって設定し
		/// 機種間等で生じる余剰ノードの追加順番は影響しない数値を返す
		/// </remarks>
		public long NodeNumber { get; protected set; }
		#endregion

		/// <summary>
		/// Subclasses pass a placeholder number and then set NodeNumber themselves.
		/// </summary>
		public ConfigTreeNodeDataBase(
			ConfigTreeArgument argInfo,
			string key,
			string text,
			bool movable,
			long number)
		{
			this.ArgInfo = argInfo;
            this.NodeKey = key;
            this.NodeText = text;
            this.Movable = movable;
            this.NodeNumber = number;
            // Every node construction replaces this shared static service. Create methods call
            // Service.Find before building their node, so some node must already have been
            // constructed.
            Service = new ViewModelFindService();
		}
	}
}
