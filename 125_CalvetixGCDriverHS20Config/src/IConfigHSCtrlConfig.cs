using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Config
{
    /// <summary>
    /// [1293]KeyValue化対応
    /// KeyValueEditKVCollectionが持つ各KeyValueクラスのドライバ値のロードとセットのためのインターフェースクラス
    /// </summary>
    public interface IConfigHSCtrlConfig
    {
        /// <summary>
        /// IMetaDataが持つ値をドライバから取得し、自身の項目にセットする
        /// </summary>
        /// <param name="hsCtrl"></param>
        /// <returns>戻り値は値比較結果</returns>
        EUpdateResult UpdateByHSCtrl(IHSCtrlConfig hsCtrl);

        /// <summary>
        /// IMetaDataが持つ値をドライバへ送信する
        /// </summary>
        /// <param name="hsCtrl"></param>
        void SendByHSCtrl(IHSCtrlConfig hsCtrl);
    }
}
