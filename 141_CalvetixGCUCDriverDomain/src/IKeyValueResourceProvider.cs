using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.ResourceInterfaces;
using System;
using System.Collections.Generic;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>リソースの提供機能インターフェイスです。</summary>
    public interface IKeyValueResourceProvider
    {
        /// <summary>リソースに紐付く識別子を取得します</summary>
        List<String> GetIdentifiers();

        /// <summary>指定の識別子からリソースを取得します。</summary>
        IUCResources GetResources(String identifer);
    }
}
