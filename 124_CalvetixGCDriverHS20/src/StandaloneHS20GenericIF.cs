namespace Calvetix.GCDriver.HS20
{
	/// <summary>
	/// HS20用IF
	/// </summary>
	public class StandaloneHS20GenericIF : HS20GenericIF   
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StandaloneHS20GenericIF() : base(false)
		{
		}

	}
}
