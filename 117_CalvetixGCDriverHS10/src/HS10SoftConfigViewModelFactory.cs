/*
 * Builds the view model for the HS10 software configuration. It first generates the default view
 * model tree, then, for non-null data, returns a new struct holding only the overlap injection and
 * batch configuration view models found in that tree.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS10ビューモデル生成ファクトリ（ソフトコンフィグ用）
    /// </summary>
    public class HS10SoftConfigViewModelFactory : IViewModelFactory<HS10ConfigData>
    {
        /// <summary>
        /// ビューモデルを生成します
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IViewModelStruct Create(HS10ConfigData data)
        {
            // デフォルト生成
            var creator = new DefaultViewModelFactory<HS10ConfigData>(new IViewModelCreator[0]);
            var viewModelMetaData = creator.Create(data);

            var finder = new ViewModelFindService();

            var rootData = data;
            // With null data, the default tree is returned unchanged.
            if (rootData is null)
            {
                return viewModelMetaData;
            }

            var batchViewModel = finder.Find(rootData.BatchConfig.GetID(), viewModelMetaData);
            var enableOverlapViewModel = finder.Find(rootData.EnableOverlapInjection.GetID(), viewModelMetaData);

            // The overlap injection view model is placed first, followed by the batch
            // configuration view model.
            return new ViewModelStruct(data, new List<IViewModel>() { enableOverlapViewModel, batchViewModel });
        }
    }
}
