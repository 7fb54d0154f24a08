using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.FLD.AuditTrail
{
	public class MethodAuditCreatorFactory: IAuditTextCreatorFactory
    {
		#region IAuditTextCreatorFactory メンバ
		/// <summary>
		/// 監査証跡出力内容の生成メソッド
		/// </summary>
		/// <remarks>
		/// IAuditTextCreatorFactory.Get の実装
		/// idの値によって、ファクトリが得たい
		/// 監査証跡出力の出力内容を表すクラスを生成して、
		/// 返却するメソッド。
		/// ==========================
		/// ****注意事項****
		/// 返却値である、IAuditTextCreatorインターフェースを
		/// 実装したクラスは
		/// 共通を使用してください。
		/// 監査証跡出力の出力内容を表すクラスは
		/// GetAdded・GetDeleted・GetChanged
		/// のメソッドを持たなくてはならない。
		/// ==========================
		/// </remarks>
		/// <param name="id">
		/// 監査対象を示す文字列
		/// </param>
		/// <param name="title">
		/// 監査対象のタイトルを示す文字列
		/// </param>
		/// <returns></returns>
		public IAuditTextCreator Get(string id, string title)
		{
			// Only the exact, case-sensitive id "Wavelength" gets the renaming creator. Every
			// other id gets the default "Method" text.
			if (id == "Wavelength")
			{
				return new WavelengthAuditCreator();
			}

			return new DefaultAuditTextCreator("Method", title);
		}
		#endregion
	}
}
