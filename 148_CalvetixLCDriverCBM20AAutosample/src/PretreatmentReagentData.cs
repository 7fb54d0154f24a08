using System;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Settings for one pretreatment step: the source vial, up to three reagents, and the mixing
    /// and waiting after them.
    /// </summary>
    public class PretreatmentReagentData : ICloneable
    {
        /// <summary>
        /// 検体
        /// </summary>
        public int SourceVial { get; set; }
        /// <summary>
        /// 検体トレイ番号
        /// </summary>
        public int SourceVialTrayNumber { get; set; }
        /// <summary>
        /// 検体バイアル位置
        /// </summary>
        public int SourceVialNumber { get; set; }
        /// <summary>
        /// 検体下死点
        /// </summary>
        public int SourceVialOffset { get; set; }
        /// <summary>
        /// 検体容量
        /// </summary>
        public int SourceVialVolume { get; set; }

        /// <summary>
        /// 試薬１使用
        /// </summary>
        public bool Reagent1Use { get; set; }
        /// <summary>
        /// 試薬１トレイ番号
        /// </summary>
        public int Reagent1TrayNumber { get; set; }
        /// <summary>
        /// 試薬１バイアル位置
        /// </summary>
        public int Reagent1VialNumber { get; set; }
        /// <summary>
        /// 試薬１容量
        /// </summary>
        public int Reagent1Volume { get; set; }

        /// <summary>
        /// 試薬２使用
        /// </summary>
        public bool Reagent2Use { get; set; }
        /// <summary>
        /// 試薬２トレイ番号
        /// </summary>
        public int Reagent2TrayNumber { get; set; }
        /// <summary>
        /// 試薬２バイアル位置
        /// </summary>
        public int Reagent2VialNumber { get; set; }
        /// <summary>
        /// 試薬２容量
        /// </summary>
        public int Reagent2Volume { get; set; }

        /// <summary>
        /// 試薬３使用
        /// </summary>
        public bool Reagent3Use { get; set; }
        /// <summary>
        /// 試薬３トレイ番号
        /// </summary>
        public int Reagent3TrayNumber { get; set; }
        /// <summary>
        /// 試薬３バイアル位置
        /// </summary>
        public int Reagent3VialNumber { get; set; }
        /// <summary>
        /// 試薬３容量
        /// </summary>
        public int Reagent3Volume { get; set; }

        /// <summary>
        /// 攪拌回数
        /// </summary>
        public int MixingCount { get; set; }
        /// <summary>
        /// 攪拌量
        /// </summary>
        public int MixingVolume { get; set; }
        /// <summary>
        /// 攪拌後液面上昇
        /// </summary>
        public bool UseMixingUpperAir { get; set; }
        /// <summary>
        /// 攪拌後待機時間
        /// </summary>
        public double MixingWaitTime { get; set; }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// A shallow copy is enough here because every field is a value type or a string, and
        /// strings cannot be changed in place.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Builds the program text for this step; as written, it always returns only "end",
        /// whatever the field values are.
        /// </summary>
        internal string ApplyToPretreatmentProgram()
        {
            string mp = string.Empty;
            mp += "end";
            return mp;
        }
    }
}
