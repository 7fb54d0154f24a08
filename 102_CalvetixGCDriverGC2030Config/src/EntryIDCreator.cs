/*
 * Forms entry IDs by joining a parent ID and a name with an underscore, so parent "Injs" and name
 * "Inj1" give "Injs_Inj1"; the expression overload first turns a property lambda into its name
 * through PropertyNameGetter.
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using Calvetix.GCInfrastructureServices;
    using System;
    using System.Linq.Expressions;

    public class EntryIDCreator
    {
        public EntryIDCreator(string parentID)
        {
            _parentID = parentID;
        }

        private string _parentID = string.Empty;
        private PropertyNameGetter _getter = new PropertyNameGetter();

        public string Create<T>(Expression<Func<T>> property)
        {
            return _parentID + "_" + _getter.GetName(property);
        }

        public string Create(string propertyName)
        {
            return _parentID + "_" + propertyName;
        }
    }
}
