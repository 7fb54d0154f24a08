/*
 * Loads a list of property ID maps from an XML file under the driver folder and expands them into
 * full ID mappings for one device. The device order given at construction is passed to every map
 * during expansion.
 */
using System.Collections.Generic;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    //==================================================================
    /// <summary>
    /// 値の変換テーブルを一括管理する
    /// </summary>
    public class PropertyIDTable
    {
        private int _deviceOrder;
        private List<PropertyIDMap> _map = new List<PropertyIDMap>();
        
        public PropertyIDTable(string mapFileName, int deviceOrder)
        {
            _deviceOrder = deviceOrder;

            XMLStore xmlStore = new XMLStore();
            string filePath = PathCreator.GetUnderDriverFolder(mapFileName);
            var list = xmlStore.Load<List<PropertyIDMap>>(filePath);
            // A null load result keeps the empty list, so CreateIDMap then returns an empty list.
            if (list != null)
                _map = list;

            return;
        }

        //------------------------------------------------------------------
        /// <summary>
        /// Arrayになった場合に対応して、ひたすら下線を付け足して、PropertyValueIDMapを複数作成する。
        /// つまり、UCとDDKのマッピングリストを作る。
        /// </summary>
        /// <returns>マッピング情報。DDKKeyからUCIDが欲しいときは探しなおさないと行けません。</returns>
        public List<FullIDMap> CreateIDMap()
        {
            List<FullIDMap> ids = new List<FullIDMap>();

            // Each map may expand into several entries, and the results are concatenated in file
            // order.
            foreach (var id in _map)
                ids.AddRange(id.CreateFullIDMap( _deviceOrder));

            return ids;
        }
    }
}
