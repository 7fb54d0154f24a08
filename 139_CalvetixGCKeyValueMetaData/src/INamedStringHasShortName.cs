/*
 * Named string choice that also carries short display text for the same value.
 */
namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// Short値と内部値があったら厄介なので紐づけておかないといけない
    /// </summary>
    public interface INamedStringHasShortName : INamedString
    {
        string GetShortDisplayValue();
    }
}
