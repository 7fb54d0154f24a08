using System.Collections.Generic;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>コマンド供給者です。</summary>
    public interface ICommandProvider
    {
        /// <summary>コンフィグ情報を更新します。</summary>
        void UpdateConfig(string configXML);
        /// <summary>コンフィグ情報を更新します。</summary>
        void UpdateConfig(Calvetix.GCKeyValueMetaData.IValueAbstruct configValue);

        /// <summary>
        /// コマンドのセットを取得します。
        /// </summary>
        List<ICommand> GetCommandCollection();
    }
}
