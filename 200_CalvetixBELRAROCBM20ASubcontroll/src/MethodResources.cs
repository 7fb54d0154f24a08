using System;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// The resources class of 'Method'
    /// </summary>
    /// <seealso cref="MethodResources">
    ///  <seealso cref="Agilent.RapidControl.ProviderInterfaces.IRCResourceRef">
    ///  <seealso cref="Agilent.RapidControl.ProviderInterfaces.IRCResource">
    ///  <seealso cref="Agilent.RapidControl.ProviderInterfaces.IRCResourceService">
    ///  <seealso cref="Agilent.RapidControl.ProviderInterfaces.IRCExtendResourceHolder">
    ///  <seealso cref="Agilent.RapidControl.ProviderInterfaces.IDataSource">
    /// </seealso>		
    [global::System.Serializable]
    internal class MethodResources : RCResources<MethodData, MethodPropertyManager> { }

    /// <summary>
    /// This is the variant of MethodResources that is built on MethodDataB and the manager that
    /// handles its timed program; it is Serializable in the same way.
    /// </summary>
    [global::System.Serializable]
    internal class MethodResourcesB : RCResources<MethodDataB, MethodPropertyManagerB> { }


}
