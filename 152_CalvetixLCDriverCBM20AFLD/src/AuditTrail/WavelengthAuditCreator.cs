/*
 * Builds audit-trail text for wavelength parameters. Each public method takes the first
 * parameter's ID and matches Wavelength1 to Wavelength4 in it to choose a title resource. The
 * collection is then reduced to one excitation entry and one emission entry, renamed with template
 * labels, with excitation placed first. The result goes to a DefaultAuditTextCreator that is set
 * to always show parameter names. GetAdded and GetDeleted share GetAddOrDeleted, and GetChanged
 * renames the old and new collections separately before comparing them. No state is kept between
 * calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.FLD.AuditTrail
{
    /// <summary>
    /// FLD波長の監査証跡テキストを生成する。
    /// </summary>
    public class WavelengthAuditCreator : IAuditTextCreator
    {
        #region private methods

        /// <summary>
        /// Returns "Rename_Title_" plus the first match in the ID; for example, an ID containing
        /// "Wavelength2" gives "Rename_Title_Wavelength2". With no match it returns an empty
        /// string.
        /// </summary>
        private string GetTitelResourceID(string rcID)
        {
            Regex regex = new Regex("Wavelength[1-4]");
            Match m = regex.Match(rcID);
            if (!m.Success)
            {
                return string.Empty;
            }
            return "Rename_Title_" + m.Value;
        }

        /// <summary>
        /// 見た目と内部の並びを統一を行う。
        /// </summary>
        /// <param name="parameterCollection">入力パラメータ</param>
        private List<ParameterData> CreateRenamedParameters(List<ParameterData> parameterCollection)
        {
            List<ParameterData> renamedCollection = new List<ParameterData>();

            // FirstOrDefault takes the first ID containing each substring, so when several
            // wavelength sets are present only the first of each is used.
            ParameterData emissionWave = parameterCollection.FirstOrDefault(
                oneData => oneData.ID.Contains("EmissionWavelength"));
            ParameterData excitationWave = parameterCollection.FirstOrDefault(
                oneData => oneData.ID.Contains("ExcitationWavelength"));

            // If either wavelength is missing, the result is an empty list. Parameters other than
            // these two are never carried over.
            if (emissionWave == null || excitationWave == null)
            {
                return renamedCollection;
            }

            // Excitation is added before emission, so the output follows the displayed order
            // whatever the input order.
            ParameterData renamedExcitationData = excitationWave.CreateRenamed(
                    AuditTrailTemplate.Rename_ExcitationWavelength);
            renamedCollection.Add(renamedExcitationData);

            ParameterData renamedEmissionData = emissionWave.CreateRenamed(
                    AuditTrailTemplate.Rename_EmissionWavelength);
            renamedCollection.Add(renamedEmissionData);

            return renamedCollection;
        }

        private string GetAddOrDeleted(List<ParameterData> parameterCollection, bool isAdded)
        {
            // The title comes from the first parameter only. An empty list returns empty text
            // before any creator is built.
            ParameterData one = parameterCollection.FirstOrDefault();
            if (one == null)
            {
                return string.Empty;
            }
            string rcID = GetTitelResourceID(one.ID);
            string title = AuditTrailTemplate.ResourceManager.GetString(rcID);

            // "Method" and the wavelength title label the text. SetAlwaysShowParameterName is
            // applied before GetAdded or GetDeleted is called.
            DefaultAuditTextCreator creator = new DefaultAuditTextCreator("Method", title);
            creator.SetAlwaysShowParameterName();

            List<ParameterData> renamedCollection = CreateRenamedParameters(parameterCollection);

            if (!isAdded)
            {
                return (creator.GetDeleted(renamedCollection));
            }

            return (creator.GetAdded(renamedCollection));
        }

        #endregion private methods

        #region public methods

        /// <summary>
        /// IAuditTextCreator.GetAdded に使用されます。
        /// </summary>
        /// <param name="parameterCollection">パラメータ情報。</param>
        /// <returns>指定されたパラメータ情報を監査証跡の追加入力のテキストに変換した結果を返します。</returns>
        public string GetAdded(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, true);
        }

        /// <summary>
        /// IAuditTextCreator.GetDeleted に使用されます。
        /// </summary>
        /// <param name="parameterCollection">パラメータ情報。</param>
        /// <returns>指定されたパラメータ情報を監査証跡の削除のテキストに変換した結果を返します。</returns>
        public string GetDeleted(List<ParameterData> parameterCollection)
        {
            return GetAddOrDeleted(parameterCollection, false);
        }

        /// <summary>
        /// IAuditTextCreator.GetChanged に使用されます。
        /// </summary>
        /// <param name="oldParameterCollection">元のパラメータ情報。</param>
        /// <param name="newParameterCollection">変更後のパラメータ情報。</param>
        /// <returns>
        /// 指定された元のパラメータ情報と変更後のパラメータ情報を比較して追加・削除情報を省略した
        /// 監査証跡の変更のテキストに変換した結果を返します。
        /// </returns>
        public string GetChanged(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            // The title is taken from the new collection. An empty new collection yields empty
            // text even if the old collection had entries.
            ParameterData receivedData = newParameterCollection.FirstOrDefault();
            if (receivedData == null)
            {
                return string.Empty;
            }
            string rcID = GetTitelResourceID(receivedData.ID);
            string title = AuditTrailTemplate.ResourceManager.GetString(rcID);

            DefaultAuditTextCreator creator = new DefaultAuditTextCreator("Method", title);
            creator.SetAlwaysShowParameterName();

            // Both sides are renamed the same way so the creator compares matching names. A side
            // that lacks either wavelength becomes an empty list.
            List<ParameterData> oldCollection = CreateRenamedParameters(oldParameterCollection);
            List<ParameterData> newCollection = CreateRenamedParameters(newParameterCollection);
          
            return creator.GetChanged(oldCollection, newCollection);
        }

        #endregion public methods
    }
}
