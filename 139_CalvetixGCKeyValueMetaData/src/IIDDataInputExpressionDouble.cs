namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// A double data item typed in through an input expression, shown with its unit.
    /// </summary>
    public interface IIDDataInputExpressionDouble : IIDData, IMetaDataInputExpressionDouble, IMetaDataUnit
    {
    }
}
