/*
 * Builds the view model for a method. The default factory makes a base view model, which is paired
 * with selector data built from the same method data and the current device name table. Both are
 * then wrapped together in a GCMethodViewModel.
 */
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCKeyValue;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// MethodViewModelFactory
    /// </summary>
    public class GC2030MethodViewModelFactory : IViewModelFactory<GCZMethodData>
    {
        private GC2030MethodDefaultViewModelFactory _viewModelfactory;
        /// <summary>
        /// Starts as an empty table so Create can run even if SetNameSettings is never called.
        /// </summary>
        private LogicalDeviceIDNameTable _nameSettings = new LogicalDeviceIDNameTable();

        /// <summary>
        /// このクラスのコンストラクタです
        /// </summary>
        public GC2030MethodViewModelFactory()
        {
            _viewModelfactory = new GC2030MethodDefaultViewModelFactory();
        }

        /// <summary>
        /// 言語設定から論理デバイスのIDテーブルを取得して設定します
        /// </summary>
        /// <param name="nameSettings">論理デバイスの名前テーブル</param>
        public void SetNameSettings(LogicalDeviceIDNameTable nameSettings)
        {
            // A null table is ignored, so the previous table stays in place.
            if (nameSettings == null) { return; }
            _nameSettings = nameSettings;
        }

        /// <summary>
        /// 与えられたGCMethodにマッチする、DefaultのUIを持ったViewModelを返します。
        /// </summary>
        /// <returns>初期化されたViewModel</returns>
        public IViewModelStruct Create(GCZMethodData data)
        {
            //まず、ベースになるデフォルトのViewModelを生成する。
            IViewModelStruct vm = _viewModelfactory.Create(data);

            // The selector data receives the table object held at this moment, so a later
            // SetNameSettings call does not change view models that were already created.
            DeviceMethodSelectorData selectorData = new DeviceMethodSelectorData(data, vm, _nameSettings);

            vm.Update(data);

            return new GCMethodViewModel(vm, selectorData);
        }
    }
}
