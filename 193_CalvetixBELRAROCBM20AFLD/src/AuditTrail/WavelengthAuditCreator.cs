/*
 * Builds audit-trail text for wavelength settings. The title is chosen from the WavelengthN part
 * of the first parameter's ID. The parameter list is reduced to the excitation and emission
 * entries, renamed to short labels. Formatting is then handed to a DefaultAuditTextCreator with
 * the "Method" category and parameter names always shown. GetAdded and GetDeleted share
 * GetAddOrDeleted, and GetChanged applies the same reduction to both the old and the new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.FLD.AuditTrail
{
	public class WavelengthAuditCreator: IAuditTextCreator
    {
		#region メソッド定義
		private string GetTitelResourceID(string rcID)
		{
			// For an ID containing "Wavelength2", the first match is "Wavelength2" and the result
			// is "Rename_Title_Wavelength2"; only the digits 1 to 4 can match.
			Regex rex = new Regex("Wavelength[1-4]");
			Match m = rex.Match(rcID);
			if (m.Success==false)
			{
				return string.Empty;
			}
            return "Rename_Title_" + m.Value;
		}


		private System.Collections.Generic.List<ParameterData> CreateRenamedParameters(List<ParameterData> parameterCollection)
		{
			List<ParameterData> newParameters = new List<ParameterData>();

            // Contains is a substring match, and the first matching entry wins.
            ParameterData param = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("EmissionWavelength"));
            ParameterData paramex = parameterCollection.FirstOrDefault(oneData => oneData.ID.Contains("ExcitationWavelength"));

            // If either wavelength is missing, every parameter is dropped and an empty list is
            // returned.
            if (param == null || paramex == null)
			{
				return newParameters;
			}
            // The output order is fixed, excitation first and emission second, whatever order the
            // input uses.
            ParameterData newparamex = paramex.CreateRenamed(AuditTrailTemplate.Rename_ExcitationWavelength);
            newParameters.Add(newparamex);

            ParameterData newparam = param.CreateRenamed(AuditTrailTemplate.Rename_EmissionWavelength);
            newParameters.Add(newparam);

			return newParameters;
		}
		private string GetAddOrDeleted(List<ParameterData> parameterCollection, bool isAdded)
		{
            // Only the first parameter decides the title; an empty list produces an empty string.
            ParameterData param = parameterCollection.FirstOrDefault();

			if (param == null)
			{
				return string.Empty;
			}

            string resourceID = GetTitelResourceID(param.ID);
			ResourceManager rm = AuditTrailTemplate.ResourceManager;
			// No culture is passed, so the current UI culture is used rather than
			// AuditTrailTemplate.Culture.
			string title = rm.GetString(resourceID);

            DefaultAuditTextCreator creator = new DefaultAuditTextCreator("Method", title);
			creator.SetAlwaysShowParameterName();

			var renamedParameters = CreateRenamedParameters(parameterCollection);
			// False selects the deleted wording, and true falls through to the added wording.
			if (isAdded==false)
			{
				return creator.GetDeleted(renamedParameters);
			}

			return creator.GetAdded(renamedParameters);
		}
		#endregion

		#region パブリック メソッド
		/// <summary>
		/// 監査証跡出力内容の生成
		/// </summary>
		/// <remarks>
		/// 波長設定用の実装
		/// 監査証跡出力の出力内容を返却する。
		/// </remarks>
		/// <param name="parameterCollection">
		/// 監査証跡情報のパラメータを格納したリスト
		/// </param>
		/// <returns></returns>
		public string GetAdded(List<ParameterData> parameterCollection)
		{
			return GetAddOrDeleted(parameterCollection, true);
		}
		/// <summary>
		/// 監査証跡出力内容の生成
		/// </summary>
		/// <remarks>
		/// 波長設定用の実装
		/// 監査証跡出力の出力内容を返却する。
		/// </remarks>
		/// <param name="parameterCollection">
		/// 監査証跡情報のパラメータを格納したリスト
		/// </param>
		/// <returns></returns>
		public string GetDeleted(List<ParameterData> parameterCollection)
		{
			return GetAddOrDeleted(parameterCollection, false);
		}
		/// <summary>
		/// 監査証跡出力内容の生成
		/// </summary>
		/// <remarks>
		/// 波長設定用の実装
		/// 監査証跡出力の出力内容を返却する。
		/// </remarks>
		/// <param name="oldParameterCollection">
		/// 編集前の監査証跡情報のパラメータを格納したリスト
		/// </param>
		/// <param name="newParameterCollection">
		/// 編集後の監査証跡情報のパラメータを格納したリスト
		/// </param>
		/// <returns></returns>
		public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
		{
			// The title is taken from the new collection only; if the new list is empty, the
			// result is empty even when the old list has entries.
			var param = newParameterCollection.FirstOrDefault();

			if (param == null)
			{
				return string.Empty;
			}

            string resourceID = GetTitelResourceID(param.ID);
			ResourceManager rm = AuditTrailTemplate.ResourceManager;
			string title = rm.GetString(resourceID);
            DefaultAuditTextCreator creator = new DefaultAuditTextCreator("Method", title);
			creator.SetAlwaysShowParameterName();

			// Each list is reduced on its own, so a list missing either wavelength becomes empty.
			var oldRenamedParams = CreateRenamedParameters(oldParameterCollection);
			var newRenamedParams = CreateRenamedParameters(newParameterCollection);

			return creator.GetChanged(oldRenamedParams,newRenamedParams);
		}
		#endregion
	}
}
