using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCGenericReport;
using Calvetix.GCUCDriver;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.HS20
{
	/// <summary>
	/// HS20ドライバの型パタメータ指定(タプル)クラスの定義です。
	/// </summary>
	public class HS20SilentGenericIF : GenericIF
	{
		/// <summary>
		/// メソッド、ステータス、コントロールのタプルを作成します。
		/// </summary>
        /// <param name="gcAssociation">GCAssociation有効性</param>
		public HS20SilentGenericIF(bool gcAssociation) : 
				base(new HS20ResourceGenericItemFactory(new HS20Logger(), new HS20CommandProvider(gcAssociation), gcAssociation))
		{
		}

        /// <summary>
        /// メソッド、ステータス、コントロールのタプルを作成します。
        /// </summary>
        public HS20SilentGenericIF()
            : this(true)
		{
		}
    }
}
