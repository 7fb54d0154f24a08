/*
 * Builds and reads the string keys that name config tree nodes. Parent keys are the "[ParentKey]"
 * marker, a colon, a category name and any extra parts. Child keys are an enum's type name and
 * value name joined by a colon. Analytical-line keys add a line number to a fixed prefix, and
 * GetAnalyticalLineNo parses that number back out. IsParent and IsAnalyticalLineKey test keys by
 * substring, not by prefix.
 */
using System;
using System.Linq;
using System.Text;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// GCコンフィグ用ツリーのノードキー生成
    /// </summary>
    public class ConfigTreeNodeKeyCreator
    {
        #region 定数

        /// <summary>
        /// 親要素
        /// </summary>
        private const string NODEKEY_PARENT = "[ParentKey]";

        /// <summary>
        /// 接続文字
        /// </summary>
        private const string NODEKEY_CONNECTOR = ":";

        /// <summary>
        /// 分析ラインの親ノードのキー
        /// </summary>
        private const string NODEKEY_ANALYTICALLINE = "[ParentKey]:AnalyticalLine";

        #endregion

        #region 生成系メソッド

        /// <summary>
        /// 親ノードのキー生成
        /// </summary>
        /// <param name="keyCategory">カテゴリ</param>
        /// <param name="addParams">追加情報</param>        
        public static string GetParentNodeKey(NodeKeyCategory keyCategory, params string[] addParams)
        {
            // GC and unknown categories map to an empty name, which makes the whole key empty and
            // drops addParams.
            string keyName = GetKeyName(keyCategory);
            //一つ目の要素
            if (string.IsNullOrEmpty(keyName)) return string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append(NODEKEY_PARENT);
            sb.Append(NODEKEY_CONNECTOR);
            sb.Append(keyName);

            // Extra parts are added with no separator, so Detector with "1" gives
            // "[ParentKey]:Detector1".
            foreach (string str in addParams)
            {
                sb.Append(str);
            }

            return sb.ToString();
        }

        /// <summary>
        /// 子ノードのキーを生成
        /// </summary>
        /// <param name="enumValue">列挙体</param>        
        public static string GetChildNodeKey(Enum enumValue)
        {
            // Uses the runtime enum type, so a FlowPort_General value gives "FlowPort_General:"
            // followed by the value's name.
            Type type = enumValue.GetType();

            StringBuilder sb = new StringBuilder();
            sb.Append(type.Name);
            sb.Append(NODEKEY_CONNECTOR);
            sb.Append(enumValue.ToString());

            return sb.ToString();
        }

        #endregion

        #region 分析ライン特化系メソッド

        /// <summary>
        /// 分析ラインのキーを取得
        /// </summary>
        /// <param name="lineNo">分析ラインNo</param>
        public static string GetAnalyticalLineKey(int lineNo)
        {
            return NODEKEY_ANALYTICALLINE + lineNo.ToString();
        }

        /// <summary>
        /// 分析ラインか判定
        /// </summary>
        /// <param name="key">ノードキー</param>        
        public static bool IsAnalyticalLineKey(string key)
        {
            // Matches the prefix anywhere in the key, and also matches the bare prefix with no
            // line number.
            return key.Contains(NODEKEY_ANALYTICALLINE);
        }

        /// <summary>
        /// ラインNoの取得
        /// </summary>
        /// <param name="key">ノードキー</param>
        /// <param name="lineNo">ラインNo</param>
        public static bool GetAnalyticalLineNo(string key, out int lineNo)
        {
            // Assumes the key starts with the prefix; Substring throws ArgumentOutOfRangeException
            // if the key is shorter than the prefix.
            string strLine = key.Substring(NODEKEY_ANALYTICALLINE.Length);
            if (string.IsNullOrEmpty(strLine))
            {
                lineNo = 1;
                return false;
            }
            // A suffix of "3" gives 3 and true; a non-numeric suffix gives false with lineNo set
            // to 0.
            return int.TryParse(strLine, out lineNo);
        }

        #endregion

        #region その他

        /// <summary>
        /// 親ノードの判定
        /// </summary>
        /// <param name="key">ノードキー</param>        
        public static bool IsParent(string key)
        {
            // True for every non-empty parent key, analytical lines included; the empty GC key
            // never matches.
            return key.Contains(NODEKEY_PARENT);
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// Maps each category to the name text used after the parent marker; GC deliberately maps
        /// to an empty name.
        /// </summary>
        private static string GetKeyName(NodeKeyCategory keyCategory)
        {
            switch (keyCategory)
            {
                case NodeKeyCategory.Autosampler: return @"Autosampler";
                case NodeKeyCategory.InjectionPort: return @"InjectionPort";
                case NodeKeyCategory.Detector: return @"Detector";
                case NodeKeyCategory.AdditionalHeater: return @"AddHeater";
                case NodeKeyCategory.AdditionalFlow: return @"AddFlow";
                case NodeKeyCategory.GC: return @"";
                case NodeKeyCategory.AnalyticalLine: return "AnalyticalLine";
                case NodeKeyCategory.AFT: return "Aft";
                default: break;
            }

            return string.Empty;
        }

        #endregion

        #region 列挙体

        /// <summary>
        /// ノードキー生成用のカテゴリ
        /// </summary>
        public enum NodeKeyCategory
        {
            Autosampler,
            InjectionPort,
            Detector,
            AdditionalHeater,
            AdditionalFlow,            
            GC,
            AnalyticalLine,
            AFT
        }

        #endregion
    }
}
