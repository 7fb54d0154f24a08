using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// A interface to update Range of EnumData.
    /// </summary>
    public interface IEnumMetaDataRange
    {
        /// <summary>
        /// عͭ̉˕Ƃ̐܂܂ݒ肵
        /// </summary>
        /// <returns>ͺ޵ؖ</returns>
        List<string> GetRelatedIDs();

        /// <summary>
        /// ̒lƁAlMetaData̖LԂwܲ٥ǂݎ݂lwܲوɃmData̒lBݖedʎqɑΉlv^ɂ;
        /// </summary>
        /// <param name="candidateRelatedValues">Ƀ֘A֘AlۗB</param>
        /// <returns>p镶ڽ</returns>
        INamedString[] GetNamedValues(List<IValueAbstruct> candidateRelatedValues);

        /// <summary>
        /// Ԃ肷ʎqɑΉNamedݒ肳Ă邩Ԃ܂
        /// </summary>
        /// <param name="candidateRelatedValues">Ƀ֘A֘AlۗB</param>
        /// <param name="isAvailable">isAvailable</param>
        /// <returns>Ԋ܂܂lۂB</returns>
        bool IsEnabled(List<IValueAbstruct> candidateRelatedValues, bool isAvailable);

        /// <summary>
        /// lۗisValidԂ܂
        /// </summary>
        /// <param name="candidateRelatedValues">Ƀ؂֘Alۗ</param>
        /// <param name="value">bl</param>
        /// <param name="isEnabled">Nisɂtlۗ</param>
        /// <returns>isValidԂ܂B</returns>
        IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value, bool isEnabled);
    }
}
