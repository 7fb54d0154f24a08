/*
 * Decides whether two configuration or method XML strings are equivalent against a reference data
 * object. Both must be accepted by the reference; each is then resolved into a value, and the two
 * values are compared with AreSame. Any unacceptable XML makes them incompatible.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    public class GeneralXMLCompatibilityChecker
    {
        public bool AreCompatible( IConfigData refConfigData, string oldConfigXML, string newConfigXML )
        {
            if ( !refConfigData.IsAcceptable(oldConfigXML) || !refConfigData.IsAcceptable(newConfigXML))
            {
                return false;
            }

            IValueAbstruct oldValue = refConfigData.GetXMLResolved(oldConfigXML);
            IValueAbstruct newValue = refConfigData.GetXMLResolved(newConfigXML);
            return oldValue.AreSame(newValue);
        }

        public bool AreCompatible( IMethodData refMethodData, string oldMethodXML, string newMethodXML )
        {
            if ( !refMethodData.IsAcceptable(oldMethodXML) || !refMethodData.IsAcceptable(newMethodXML) )
            {
                return false;
            }

            // Method data that also implements IMethodDataXMLResolver resolves XML directly. Other
            // method data is resolved by building a changed copy from each XML and taking its
            // value.
            IMethodDataXMLResolver dataStructurResolver = refMethodData as IMethodDataXMLResolver;
            if ( dataStructurResolver == null )
            {
                IIDDataStruct resolvedOldData = refMethodData.CreateChangedByXML(oldMethodXML);
                IValueAbstruct oldValue = resolvedOldData.GetValue();
                IIDDataStruct resolvedNewData = refMethodData.CreateChangedByXML(newMethodXML);
                IValueAbstruct newValue = resolvedNewData.GetValue();
                return oldValue.AreSame(newValue);
            }

            IValueAbstruct oldValue2 = dataStructurResolver.GetXMLResolved(oldMethodXML);
            IValueAbstruct newValue2 = dataStructurResolver.GetXMLResolved(newMethodXML);
            return oldValue2.AreSame(newValue2);
        }
    }
}
