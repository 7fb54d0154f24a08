/*
 * Holds one sub-controller method for XML serialization under the root element "SubconMethod",
 * with Version written as an attribute. It stores the component type, model, an embedded
 * configuration XML string, the solenoid and valve positions A to D, the degassing mode and a list
 * of time-program entries. The default constructor sets Version, Type, an empty time-program list
 * and an empty solenoid position. Clone goes through a protected copy constructor that copies
 * every property and clones each time-program entry one by one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.MethodData;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// CBM20Aメソッドデータクラス
    /// </summary>
    [Serializable]
    [XmlRoot("SubconMethod")]
    public class MethodData : ICloneable
    {
        #region メンバ変数

        /// <summary>
        /// Created once when the type is first used and shared by every instance; code in the same
        /// assembly reads it through Serializer.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new MethodDataSerializer();

        /// <summary>
        /// Lower end of the syringe speed range, with MAX_SYRINGE_SPEED as the upper end (1 to
        /// 150).
        /// </summary>
        public static readonly int MIN_SYRINGE_SPEED = 1;

        public static readonly int MAX_SYRINGE_SPEED = 150;

        /// <summary>
        /// Written into Version only by the default constructor. A copy keeps the source's Version,
        /// so a cloned older method is not bumped to this value.
        /// </summary>
        public const int VERSION = 1;

        #endregion

        #region プロパティ

        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// バージョン番号を取得設定
        /// </summary>
        [XmlAttribute("Version")]
        public int Version { get; set; }

        /// <summary>
        /// コンポーネントIDを取得・設定
        /// </summary>
        public EnumComponentID Type { get; set; }
        
        /// <summary>
        /// モデル番号を取得・設定
        /// </summary>
        public EnumSubControllerType Model { get; set; }

        /// <summary>
        /// 構成情報ファイル内容（XML文字列）を取得設定
        /// </summary>
        public string ConfigurationXml { get; set; }

        /// <summary>
        /// 電磁弁ポジションを取得設定
        /// </summary>
        public string SolenoidValve_Position { get; set; }

        /// <summary>
        /// 切替バルブ(A)ポジション
        /// </summary>
        public int ValveA_Position { get; set; }

        /// <summary>
        /// 切替バルブ(B)ポジション
        /// </summary>
        public int ValveB_Position { get; set; }

        /// <summary>
        /// 切替バルブ(C)ポジション
        /// </summary>
        public int ValveC_Position { get; set; }

        /// <summary>
        /// 切替バルブ(D)ポジション
        /// </summary>
        public int ValveD_Position { get; set; }

        /// <summary>
        /// 脱気ユニットモードの取得設定
        /// (0:Off、1:On、2:Vacuum、3:Action)
        /// </summary>
        public int DegassingUnitMode { get; set; }

        /// <summary>
        /// タイムプログラム
        /// </summary>
        public List<TimeProgramData> TimeProgram { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodData()
            : base()
        {
            // 説明：バージョン
            this.Version = VERSION;

            // 説明：コンポーネント ID
            this.Type = EnumComponentID.SUBCON;

            // 説明：タイムプログラムパラメータ（複数）
            this.TimeProgram = new List<TimeProgramData>();

            // 初期値：電磁弁ポジション
            this.SolenoidValve_Position   = "";
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        protected MethodData(MethodData obj)
            :base(){
            
            // Scalar, enum and string values are assigned directly. Because strings cannot be
            // changed in place, sharing them between copy and source has no effect on either.
            ConfigurationXml            = obj.ConfigurationXml;
            DegassingUnitMode           = obj.DegassingUnitMode;
            Model                       = obj.Model;
            SolenoidValve_Position               = obj.SolenoidValve_Position;
            Type                        = obj.Type;
            ValveA_Position             = obj.ValveA_Position;
            ValveB_Position             = obj.ValveB_Position;
            ValveC_Position             = obj.ValveC_Position;
            ValveD_Position             = obj.ValveD_Position;
            Version                     = obj.Version;

            // This constructor chains to object rather than to the default constructor, so
            // TimeProgram stays null in the copy when the source's list is null.
            if (obj.TimeProgram != null)
            {
                this.TimeProgram = new List<TimeProgramData>();

                foreach (TimeProgramData tp in obj.TimeProgram)
                {
                    // Each entry is cloned, so edits to the copy's time program do not reach the
                    // source. A null entry would throw here, and the cast throws if Clone returns
                    // another type.
                    this.TimeProgram.Add((TimeProgramData)tp.Clone());
                }
            }
        }

        /// <summary>
        /// クローン複製作成
        /// </summary>
        /// <returns>複製した本クラスのインスタンス</returns>
        public Object Clone()
        {
            // Returns object as ICloneable requires, so callers must cast the result back to
            // MethodData.
            return new MethodData(this);
        }

        #endregion
    }
}
