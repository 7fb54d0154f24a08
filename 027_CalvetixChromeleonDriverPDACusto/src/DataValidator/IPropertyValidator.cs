using System.Collections.Generic;

using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.DataValidator
{
    /// <summary>
    /// PropertyID用のValidator (the PDA family's form of the GC/LC DataValidator interface,
    /// on 020's IPropertyValue).
    /// </summary>
    public interface IPropertyValidator
    {
        /// <summary>
        /// ValidatorのインスタンスごとのIDを返す
        /// </summary>
        string ValidatorID { get; }

        /// <summary>
        /// Validate対象のPropertyIDを取得する。
        /// </summary>
        List<string> GetTargetPropertyIDs();

        /// <summary>
        /// コレクション単位で値の妥当性を検証し、Result値を返す。
        /// </summary>
        ValidateResult ValidateValues(List<IPropertyValue> targetCollection);
    }
}
