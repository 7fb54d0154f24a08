using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// A double value shown in a unit that depends on related values. Display values are converted
    /// from internal values and back.
    /// </summary>
    public interface IMetaDataDependentUnitDouble : IMetaDataDependent
    {
        /// <summary>
        /// 単位
        /// </summary>
        /// <param name="candidateRelatedValues"></param>
        /// <returns></returns>
        string GetUnit( List<IValueAbstruct> candidateRelatedValues );

        /// <summary>
        /// ツールチップなどに表示する範囲に関する情報。
        /// (M/Z)の19から1000まで　のような。
        /// </summary>
        /// <returns></returns>
        string GetRangeInformation( List<IValueAbstruct> candidateRelatedValues );

        /// <summary>
        /// 表示値取得 変換、丸めを含む
        /// </summary>
        /// <param name="candidateRelatedValues"></param>
        /// <param name="internalValue"></param>
        /// <returns></returns>
        IValueDouble GetDisplayValue( List<IValueAbstruct> candidateRelatedValues, IValueDouble internalValue );

        /// <summary>
        /// 表示値取得 変換のみ。丸めはしない。
        /// </summary>
        /// <param name="candidateRelatedValues"></param>
        /// <param name="internalValue"></param>
        /// <returns></returns>
        IValueDouble GetDisplayValueNoRounded( List<IValueAbstruct> candidateRelatedValues, IValueDouble internalValue );

        /// <summary>
        /// 表示値から内部値を取得
        /// </summary>
        /// <param name="candidateRelatedValues"></param>
        /// <param name="displayValue"></param>
        /// <returns></returns>
        IValueDouble GetInternalValue( List<IValueAbstruct> candidateRelatedValues, IValueDouble displayValue );

        /// <summary>
        /// Validates a value that is already in display units, without converting it back first.
        /// </summary>
        IValidationResult ValidateByConvertedValue( List<IValueAbstruct> candidateRelatedValues, IValueAbstruct convertedValue );

        /// <summary>
        /// The number of decimals shown can change with the unit, for example when a different unit
        /// is selected.
        /// </summary>
        int GetDecimalPlaces( List<IValueAbstruct> candidateRelatedValues );
    }
}
