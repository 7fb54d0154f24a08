/*
 * Builds sequence data by adding methods, can switch to read-only, and validates the whole
 * sequence.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>シーケンス情報の提供機能インターフェイスです。</summary>
    public interface ISequenceData
    {
        void SetReadOnly(bool isReadonly);
        /// <summary>
        /// Adds method settings XML under the given method ID.
        /// </summary>
        void AddMethod(int idMethod, string xmlMethodSettings);
        SequenceValidationResult Validate();
    }
}
