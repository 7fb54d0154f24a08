/*
 * Maps a UC key plus its parent path to a DDK property ID by scanning a fixed list of match
 * elements, each of which decides for itself whether it matches. The list is copied at
 * construction, so later changes to the caller's list do not affect matching.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;


namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    //==================================================================
    /// <summary>
    /// ドライバ提供のDDK -> UC用のIDコンバータを作成
    /// </summary>
    public class MapIDConverter : IUCIDConverter
    {
        //------------------------------------------------------------------
        private List<MapIDConverterElement> _elements = new List<MapIDConverterElement>();

        //------------------------------------------------------------------
        public MapIDConverter(List<MapIDConverterElement> elements) 
        { _elements.AddRange(elements); }

        //------------------------------------------------------------------
        public PropertyValueId Convert(string id, List<string> parentIDs)
        {
            //それぞれのアイテムの比較は内部で
            var result = _elements.FirstOrDefault((one) => { return one.IsThis(id, parentIDs); });

            // Elements are tried in constructor order, so the earliest match wins. When nothing
            // matches, the result is null.
            if (result == null) return null;

            PropertyValueId valueID = result.Get();
            return valueID;
        }
    }
}
