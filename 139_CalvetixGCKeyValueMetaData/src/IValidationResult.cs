namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// The result of a validation, with a message for the user.
    /// </summary>
    public interface IValidationResult
    {
        string GetMessage();
        /// <summary>
        /// バリデーションの結果は、trueOK falseNG
        /// </summary>
        /// <returns></returns>
        bool GetResult();
    }
}
