/*
 * A single check applied to a keyed-in value, returning an IValidationResult.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataInputValidate
    {
        //値が入力できる領域にkeyboardで入力されたときに、おかしいかのチェック
        //質量数の18.999は入力できない。
        IValidationResult ValidateInputValue( IValueAbstruct value );
    }
}
