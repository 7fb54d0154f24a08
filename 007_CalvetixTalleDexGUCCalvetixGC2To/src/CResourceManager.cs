using System;
using System.Resources;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
	/// <summary>
	/// Resource manager class
	///
	/// single instance creation
	/// </summary>
	public sealed class CResourceManager
	{
		/// <summary> single instance </summary>
		[ThreadStatic]
		private static CResourceManager m_resourceManager;

		/// <summary> private constructor </summary>
		private CResourceManager()
		{
		}

		#region ResourceManager processing

		/// <summary>
		/// CResourceManager object setup
		/// </summary>
		/// <remarks>
		/// 呼び出し元で、MainViewクラスのコンストラクタから呼び出されるようにしてください
		/// </remarks>
		/// <example>
		/// public MainView()
		/// {
		///     InitializeComponent();
		/// 
		///     // ResourceManagerの取得
		///     CResourceManager.Initialize();
		/// }
		/// </example>
		public static void Initialize()
		{	
			// Because the field is ThreadStatic, this check and the assignment apply per thread.
			// Each thread gets its own instance.
			if (m_resourceManager != null)
			{
				return;
			}
			m_resourceManager = new CResourceManager();
		}

		/// <summary>
		/// Access to CResourceManager instance to singleton
		/// </summary>
		/// <value>CResourceManager object</value>
		public static CResourceManager Instance
		{
			get
			{
				// This initializes lazily, so calling Initialize first is optional on every
				// thread.
				if (m_resourceManager == null)
				{
					Initialize();
				}
				// The instance returned differs between threads but is stable within one thread.
				return m_resourceManager;
			}
		}

		/// <summary>
		/// ResourceManager acquisition
		/// </summary>
		/// <returns>ResourceManager instance</returns>
		/// <remarks>
		/// このメソッドを呼び出す方側はResourceManagerを解放する必要はありません。
		/// 呼び出すたびに新しいResourceManagerのインスタンスが返ります。
		/// </remarks>
		public ResourceManager GetResourceManager(string resourcename)
		{
			// RootNameSpace.Namespace
			return new ResourceManager(this.GetType().Namespace + "." + resourcename, this.GetType().Assembly);
		}

		#endregion
	}
}
