/*
 * Named string choices narrowed by a filter: its name and options, the choices for a filter value,
 * and an internal value's filter value.
 */
namespace Calvetix.GCKeyValueMetaData
{ 
    public interface IMetaDataPossibleStringFilter : IMetaDataPossibleString
    {
        string GetFilterName();
        INamedString[] GetFilter();
        INamedString[] GetFilteredNamedValues( string filterValue );
        string GetFilterValue( string internalValue );
    }
}
