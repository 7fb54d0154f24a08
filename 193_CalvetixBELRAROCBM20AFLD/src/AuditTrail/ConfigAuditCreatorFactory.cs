using System;
using System.Linq;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using Calvetix.BELRARO.CBM20A.FLD.Report;

namespace Calvetix.BELRARO.CBM20A.FLD.AuditTrail
{
	public class ConfigAuditCreatorFactory: IAuditTextCreatorFactory
	{
		#region 定数・列挙型定義
        #endregion

		#region パブリック メソッド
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
		/// 工程タイトルのリソース文字列
		/// </param>
		/// <param name="title">
		/// 工程のタイトルを示す文字列
		/// </param>
		/// <returns></returns>
		public IAuditTextCreator Get(string id, string title)
		{
			// The list is split on commas without trimming. An id matches only if it equals an
			// entry exactly, including any surrounding spaces.
			string members = ConfigReportSection.SystemCheckSettings_Member;
			string[] settings = members.Split(new Char[]{','});
			if(settings.Contains(id))
			{
				return new DefaultWithCategoryCreator(title,ConfigReportSection.SystemCheckSettings_Name);
			}

			// All other ids get the generic creator under the "Config" category.
			return new DefaultAuditTextCreator("Config",title);
		}
		#endregion
	}
}
