/*
 * Creates a list of generic items and accepts updated configuration XML.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.GenericInterfaces;
using System.Collections.Generic;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>GenericItemの作成機能を提供します。</summary>
    public interface IGenericItemFacrtory
    {
        /// <summary>
        /// Returns a list of the created generic items.
        /// </summary>
        List<IUCGenericItem> Create();
        void UpdateConfig(string configXML);
    }
}
