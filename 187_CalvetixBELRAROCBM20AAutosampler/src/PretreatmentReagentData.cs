using System;

namespace Calvetix.BELRARO.CBM20A.Autosampler {
    /// <summary>
    /// 前処理・試薬
    /// </summary>
    public class PretreatmentReagentData : ICloneable {

        #region プロパティ

        #region 試料バイアル

        /// <summary>
        /// 試料バイアル
        /// </summary>
        public int SourceVial { get; set; }

        /// <summary>
        /// 試料バイアルトレイ番号
        /// </summary>
        public int SourceVialTrayNumber { get; set; }

        /// <summary>
        /// 試料バイアル番号
        /// </summary>
        public int SourceVialNumber { get; set; }

        /// <summary>
        /// 試料バイアルピペットOFFSET
        /// </summary>
        public int SourceVialOffset { get; set; }

        /// <summary>
        /// 試料バイアル容量
        /// </summary>
        public int SourceVialVolume { get; set; }

        #endregion

        #region 試薬１

        /// <summary>
        /// 試薬１使用/不使用
        /// </summary>
        public bool Reagent1Use { get; set; }

        /// <summary>
        /// 試薬１トレイ番号
        /// </summary>
        public int Reagent1TrayNumber { get; set; }

        /// <summary>
        /// 試薬１バイアル番号
        /// </summary>
        public int Reagent1VialNumber { get; set; }

        /// <summary>
        /// 試薬１容量
        /// </summary>
        public int Reagent1Volume { get; set; }
        #endregion

        #region 試薬２

        /// <summary>
        /// 試薬２使用/不使用
        /// </summary>
        public bool Reagent2Use { get; set; }

        /// <summary>
        /// 試薬２トレイ番号
        /// </summary>
        public int Reagent2TrayNumber { get; set; }

        /// <summary>
        /// 試薬２バイアル番号
        /// </summary>
        public int Reagent2VialNumber { get; set; }

        /// <summary>
        /// 試薬２容量
        /// </summary>
        public int Reagent2Volume { get; set; }
        #endregion

        #region 試薬３

        /// <summary>
        /// 試薬３使用/不使用
        /// </summary>
        public bool Reagent3Use { get; set; }

        /// <summary>
        /// 試薬３トレイ番号
        /// </summary>
        public int Reagent3TrayNumber { get; set; }

        /// <summary>
        /// 試薬３バイアル番号
        /// </summary>
        public int Reagent3VialNumber { get; set; }

        /// <summary>
        /// 試薬３容量
        /// </summary>
        public int Reagent3Volume { get; set; }
        #endregion

        #region 混合
        /// <summary>
        /// 混合回数
        /// </summary>
        public int MixingCount { get; set; }

        /// <summary>
        /// 混合容量
        /// </summary>
        public int MixingVolume { get; set; }

        /// <summary>
        /// 混合時空打ち有無
        /// </summary>
        public bool UseMixingUpperAir { get; set; }

        /// <summary>
        /// 混合終了待ち時間
        /// </summary>
        public double MixingWaitTime { get; set; }
        #endregion

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment { get; set; }

        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PretreatmentReagentData() {
        }
        #endregion

        #region メソッド

        /// <summary>
        /// クローン
        /// </summary>
        /// <returns></returns>
        public object Clone() {
            // A shallow copy is enough here because every member is a value type or an immutable
            // string, so the clone shares no mutable state with the original.
            return MemberwiseClone();
        }

        /// <summary>
        /// プログラムの作成
        /// </summary>
        /// <returns></returns>
        internal string ApplyToPretreatmentProgram() {
            string steps = string.Empty;

            steps += "end";
            return steps;
        }

        #endregion
    }
}
