/*
 * Pairs an old and a new wavelength-channel row in RowCheckList by parameter count alone.
 * ReportDiffCollectionFactory uses it for tables whose ID contains WavelengthSetting2D_Ch or
 * WavelengthSettingAnalog_Ch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// PDAChannelの変更前と変更後を比較するかを決定するクラス
    /// </summary>
    /// <remarks>
    /// PDAChannel関連箇所では、接続デバイス数が違う場合には比較判定は行わないため
    /// </remarks>
    public class PDAChannelCheckModifiedSame : ICheckModifiedSame
    {
        #region ICheckModifiedSame メンバ

        /// <summary>
        /// 変更前と変更後を比較するかを決定する
        /// </summary>
        /// <param name="oldParameterCollection">変更前のパラメータ</param>
        /// <param name="newParameterCollection">比較対象のパラメータ</param>
        /// <returns>True:変更前と変更後が同じ、 False:同じではない</returns>
        /// <remarks>
        /// 接続デバイス数に変更がある場合は、Idの比較判定しない
        /// </remarks>
        public bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            // A list present on one side only, or empty on one side only, never pairs.
            if (newParameterCollection == null && oldParameterCollection != null)
            {
                return false;
            }
            if (newParameterCollection != null && oldParameterCollection == null)
            {
                return false;
            }
            if (newParameterCollection.Count == 0 && oldParameterCollection.Count != 0)
            {
                return false;
            }
            if (newParameterCollection.Count != 0 && oldParameterCollection.Count == 0)
            {
                return false;
            }
            if (newParameterCollection.Count != oldParameterCollection.Count)
            {
                return false;
            }

            // Values are never looked at: lists of 3 and 3 pair, 3 and 4 do not, and two empty
            // lists pair.
            return true;
        }

        #endregion
    }
}
