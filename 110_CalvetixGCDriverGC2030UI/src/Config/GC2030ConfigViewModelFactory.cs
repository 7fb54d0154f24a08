/*
 * Builds the view-model tree for the GC2030 configuration screen and supplies the UI resources for
 * its option entry. The constructor gives a default factory a fixed set of view-model creators.
 * Create lets that factory build the root, then wraps the root together with a ConfigTreeData made
 * from it and the shared option. GetSettingsResources answers only for that same option's ID.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030UI.Config.MainTree;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using System.IO;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using System;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    /// <summary>
    /// コンフィグ画面用の ViewModel をファクトリする
    /// </summary>
    public class GC2030ConfigViewModelFactory : IViewModelFactory<GCZConfigData>
    {
        /// <summary>
        /// Does all the actual view-model building; this class only supplies the creators and wraps
        /// what comes back.
        /// </summary>
        private DefaultViewModelFactory<GCZConfigData> _defaultfactory;

        /// <summary>
        /// The one option instance used both by every tree built in Create and by the ID match in
        /// GetSettingsResources.
        /// </summary>
        private GCConfigUIOption _option = new GCConfigUIOption();

        public GC2030ConfigViewModelFactory()
        {

            // A fresh default config instance is built here only to read the serial-number item's
            // ID, which is handed to the serial-number creator.
            string serialNo = new GCZConfigData().CommunicationSettings.IdentifySerialNo.GetID();

            _defaultfactory = new DefaultViewModelFactory<GCZConfigData>(new IViewModelCreator[]
                { 
                    new NumberOfLinesViewModelCreator(),
                    new AUXSamplingPeriodViewModelCreator(), 
                    new SerialNoViewModelCreator(serialNo, (Calvetix.TalleDex.GC2Def.Unit_ID)4102), 
                    new PressUnitViewModelCreator() ,
                    new TCDLRefGasTypeViewModelCreator()
            });
        }

        /// <summary>
        /// ビューモデルのルートとなるインスタンスを作成して返す。
        /// </summary>
        /// <param name="data">設定値クラスのインスタンス</param>
        /// <returns>作成した ViewModel</returns>
        public IViewModelStruct Create(GCZConfigData data)
        {
            //データ作成
            IViewModelStruct configData = _defaultfactory.Create(data);

            //ユーザコントロールで使用するデータをプロパティ「CustomData」に格納する。
            ConfigTreeData treeData = new ConfigTreeData(configData, _option);


            // The returned root keeps the factory's view model and carries the tree data as custom
            // data for the user control.
            return new ViewModelStructCustomData<ConfigTreeData>(configData, treeData);
        }

        /// <summary>
        /// ViewModel の id に対応する UI の表示/編集に必要なリソースを返す。
        /// </summary>
        /// <param name="identifier">表示するのに必要なリソースを知るためのユニーク ID</param>
        /// <returns>GC コンフィグ UI の表示/編集に必要なリソース</returns>
        public UCResources GetSettingsResources(string identifier)
        {

            // Only the shared option's ID is recognised.
            if (identifier == _option.GetID())
            {
                // Pairs a default value converter with the shared option object.
                return new UCResources(new DefaultValueConverter(), _option as IIDDataStruct);
            }
            // Every other identifier yields null, so callers must check for it.
            return null;

        }
    }
}
