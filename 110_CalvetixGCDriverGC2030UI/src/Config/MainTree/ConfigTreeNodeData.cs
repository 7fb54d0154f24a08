using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// ツリーノードタイプ
    /// </summary>
    public enum ConfigTreeNodeType
    {
        /// <summary>
        /// Kinds of node in the configuration tree. GetNodeType returns one of these.
        /// </summary>
        GC,
        AnalyticalLine,
        Autosampler,
        InjectionPort,
        Detector,
        AdditionalHeater,
        AdditionalFlow,
        Aft
    }

    /// <summary>
    /// ツリーノードデータのインターフェイス
    /// </summary>
    public interface IConfigTreeNodeData
    {
        /// <summary>
        /// プロパティが見れるか否か
        /// </summary>
        bool HasProperty { get; }

        /// <summary>
        /// プロパティ表示
        /// </summary>
        /// <param name="readOnly">読み取り専用</param>
        /// <returns>変更があったかどうか（true:コンフィグ編集可能、かつコンフィグ内容に変更があった、false:それ以外）</returns>
        bool ShowProperty(bool readOnly);

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>複製したIConfigTreeNodeData</returns>
        IConfigTreeNodeData Clone();

        /// <summary>
        /// ノードの順序取得
        /// </summary>
        /// <returns>階層を考慮したノードの順序</returns>
        long GetNodeOrder();

        /// <summary>
        /// ノードのキー取得
        /// </summary>
        /// <returns>ノードのキー</returns>
        string GetNodeKey();

        /// <summary>
        /// ノードのテキスト取得
        /// </summary>
        /// <returns>ノードのテキスト</returns>
        string GetNodeText();

        /// <summary>
        /// ノードの種類を取得
        /// </summary>
        /// <returns>ノードの種類</returns>
        ConfigTreeNodeType GetNodeType();

        /// <summary>
        /// 移動可能か否か
        /// </summary>
        /// <returns>移動可能な場合はtrue</returns>
        bool IsMovable();

        /// <summary>
        /// ラインノードを追加する
        /// </summary>
        /// <param name="lineNo">ライン番号</param>
        void AddLineData(int lineNo);

        /// <summary>
        /// ラインノードを削除する
        /// </summary>
        void RemoveLineData();

        /// <summary>
        /// ノードのテキストを更新する
        /// </summary>
        void SetNodeText();
    }


    /// <summary>
    /// ツリーノードデータコレクションのインターフェイス
    /// </summary>
    public interface IConfigTreeNodeDataCollection :
        IConfigTreeNodeData,
        IEnumerable<IConfigTreeNodeData>
    {
        /// <summary>
        /// 子ノード追加
        /// </summary>
        /// <param name="childNode">子ノードデータ</param>
        /// <param name="createClone">複製を追加する場合はtrue</param>
        void AddChild(IConfigTreeNodeData childNode, bool createClone);

        /// <summary>
        /// 子ノード削除
        /// </summary>
        /// <param name="childNode">子ノードデータ</param>
        void RemoveChild(IConfigTreeNodeData childNode);

        /// <summary>
        /// このノードに対して子ノードの追加可否
        /// </summary>
        /// <param name="childNode">追加したい子ノードデータ</param>
        /// <returns>追加したい子ノードデータを追加してよい場合はtrue</returns>
        bool IsCanAddChild(IConfigTreeNodeData childNode);

        /// <summary>
        /// 指定した子ノードデータが存在するか否か
        /// </summary>
        /// <param name="childNode">確認対象の子ノード</param>
        /// <returns>指定した子ノードが存在するか否か</returns>
        bool IsExistChild(IConfigTreeNodeData childNode);

        /// <summary>
        /// 指定したノードの数を取得
        /// </summary>
        /// <param name="childNode">指定したノード</param>
        /// <returns>指定した子ノードの数</returns>
        int GetNodeCount(IConfigTreeNodeData childNode);
    }

    /// <summary>
    /// ツリーノードの拡張ユニットのインターフェイス
    /// </summary>
    public interface IConfigTreeNodeDataExtension :
        IConfigTreeNodeDataUIDataCreater
    {
        /// <summary>
        /// 使用する拡張ユニットのDLLID取得
        /// </summary>
        /// <returns>使用する拡張ユニットのDLLID</returns>
        EDllID GetExtensionID();

        /// <summary>
        /// 使用可否設定
        /// </summary>
        /// <param name="isUsing">true:使用可能、それ以外;false</param>
        void SetUsing(bool isUsing);

        /// <summary>
        /// ライン番号設定
        /// </summary>
        /// <param name="lineNo">ライン番号</param>
        void SetLineNo(int lineNo);
    }

    /// <summary>
    /// ツリーノードのUIデータ作成処理のインターフェイス
    /// </summary>
    public interface IConfigTreeNodeDataUIDataCreater : IConfigTreeNodeData
    {
        /// <summary>
        /// TreeUltraNodeを作成して返す
        /// </summary>
        /// <param name="isAvailable">使用可能状態</param>
        /// <returns>作成したツリーノード</returns>
        UltraTreeNode Create(bool isAvailable);
    }
}
