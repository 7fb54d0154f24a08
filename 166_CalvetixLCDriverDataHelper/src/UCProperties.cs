using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;


namespace Calvetix.LCDriver.DataHelper
{
	/// <summary>
	/// UCPropertyコントロールを生成するクラスです。ペア型キーバリューに属しているインターフェイスを
	/// コントロールに対しても適応しているので、そちらも参照してください。
	/// </summary>
    public class UCProperties
    {
		/// <summary>
		///  id(プロパティを取得するコードID)とvalue(格納されている値を表す文字列)から構成される、
		///  任意の個数のプロパティコレクションを生成します。
		/// </summary>
		/// <returns></returns>
		public static IUCKeyValueCollection CreateCollection()
		{
			// Returns an unbounded collection with no ID definitions to check against, unlike
			// CreateStruct.
			return new UCProperty_Collection();
		}

		/// <summary>
		/// id(プロパティを取得するコードID)とitem(項目名)、value(格納されている値を示す文字列)から構成された
		/// プロパティコレクションを生成します。
		/// <para>IDを変化させることで、任意の個数を保持するリストにすることが容易になります。</para>
		/// </summary>
		/// <param name="entry"></param>
		/// <returns></returns>
        public static IUCKeyValueCollection CreateList(IUCKeyIdentification entry)
        {
            // Takes a single identifier, so every entry in the resulting list is described by that
            // one definition.
            return new UCProperty_List(entry);
        }

		/// <summary>
		/// キーバリューのIDのみから構成された固定個数を格納するプロパティを生成します。
		/// リストとの違いは、リストは任意の個数を持つプロパティのリストに対して、こちらは
		/// 固定個数となる違いがあります。
		/// </summary>
		/// <param name="entryDescs"></param>
		/// <returns></returns>
		public static IUCKeyValueCollection CreateStruct(IUCKeyIdentification[] entryDescs)
		{
			// The array becomes the only IDs the structure accepts; passing null throws inside the
			// constructor.
			return new UCProperty_Struct(entryDescs);
		}
	}
}
