/*
 * Holds one pump status snapshot (flow, B/C/D percentages, compressibility curves, pressure limits
 * with their unit, and an array of three per-module entries) and is serialized as XML under the
 * PumpStatus root. The public constructor fills every module slot so writers can index them
 * directly. Clone goes through the protected copy constructor, which copies the scalar values and
 * deep-clones each module entry. One StatusDataSerializer, created by the static constructor, is
 * shared by all instances through the internal Serializer property.
 */
using System;
using System.Xml.Serialization;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.Pump.Serializers.StatusData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// ステータス情報格納用クラス
    /// </summary>
    [Serializable]
    [XmlRoot("PumpStatus")]
    public class StatusData : UCStatusDataBase, ICloneable
    {
        #region 定数定義

        /// <summary>
        /// モジュール数の最大値
        /// </summary>
        private const int MAX_MODULES = 3;

        #endregion //定数定義

        #region フィールド

        /// <summary>
        /// DataSet用シリアライザ
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 流量
        /// </summary>
        public double Flow { get; set; }

        /// <summary>
        /// 割合B
        /// </summary>
        public double PercentB { get; set; }

        /// <summary>
        /// 割合C
        /// </summary>
        public double PercentC { get; set; }

        /// <summary>
        /// 割合D
        /// </summary>
        public double PercentD { get; set; }

        /// <summary>
        /// 圧縮性設定(B)
        /// </summary>
        public int CurveB { get; set; }

        /// <summary>
        /// 圧縮性設定(C)
        /// </summary>
        public int CurveC { get; set; }

        /// <summary>
        /// 圧縮性設定(D)
        /// </summary>
        public int CurveD { get; set; }

        /// <summary>
        /// 下限圧力リミット
        /// </summary>
        public double MinimumPressureLimit { get; set; }

        /// <summary>
        /// 上限圧力リミット
        /// </summary>
        public double MaximumPressureLimit { get; set; }

        /// <summary>
        /// 圧縮性設定を使用するかどうか
        /// </summary>
        public bool UseCompressibilitySetting { get; set; }

        /// <summary>
        /// 圧力単位
        /// </summary>
        public int PressureUnit { get; set; }

        /// <summary>
        /// モジュールの情報
        /// </summary>
        [XmlElement("ModuleStatus")]
        public ModuleStatusData[] ModuleStatusDataList { get; set; }

        #endregion //プロパティ

        #region パブリックメソッド

        /// <summary>
        /// Returns a separate StatusData built by the copy constructor, so the module entries are
        /// cloned rather than shared with this instance.
        /// </summary>
        public object Clone()
        {
            return new StatusData(this);
        }

        #endregion //パブリックメソッド

        #region プロテクテッド・プライベートメソッド

        /// <summary>
        /// Creates all MAX_MODULES entries, so the parameter loader can write slots 0 to 2 without
        /// null checks; layouts with fewer modules leave the extra slots as freshly built entries.
        /// </summary>
        public StatusData()
        {
            ModuleStatusDataList = new ModuleStatusData[MAX_MODULES];
            for (int module = 0; module < MAX_MODULES; module++)
            {
                ModuleStatusDataList[module] = new ModuleStatusData();
            }
        }

        /// <summary>
        /// Does not chain to the public constructor, so when the source has a null module list the
        /// copy also keeps a null list.
        /// </summary>
        protected StatusData(StatusData obj)
        {
            this.Flow = obj.Flow;
            this.PercentB = obj.PercentB;
            this.PercentC = obj.PercentC;
            this.PercentD = obj.PercentD;
            this.CurveB = obj.CurveB;
            this.CurveC = obj.CurveC;
            this.CurveD = obj.CurveD;
            this.MinimumPressureLimit = obj.MinimumPressureLimit;
            this.MaximumPressureLimit = obj.MaximumPressureLimit;
            this.PressureUnit = obj.PressureUnit;
            this.UseCompressibilitySetting = obj.UseCompressibilitySetting;

            if (obj.ModuleStatusDataList != null)
            {
                this.ModuleStatusDataList = new ModuleStatusData[MAX_MODULES];
                // Reads up to MAX_MODULES entries from the source; slots missing from a source list
                // shorter than 3 (for example one produced by deserialization) get default entries.
                for (int module = 0; module < MAX_MODULES; module++)
                {
                    // Each source entry is deep-copied through its own Clone; entries past index 2
                    // in a longer source list are dropped.
                    if (module < obj.ModuleStatusDataList.Length && obj.ModuleStatusDataList[module] != null)
                    {
                        this.ModuleStatusDataList[module] = (ModuleStatusData)obj.ModuleStatusDataList[module].Clone();
                    }
                    else
                    {
                        this.ModuleStatusDataList[module] = new ModuleStatusData();
                    }
                }
            }
        }

        #endregion //プロテクテッド・プライベートメソッド

        #region インタナル

        /// <summary>
        /// シリアライザ
        /// </summary>
        static internal XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static StatusData()
        {
            // Runs once, before the type is first used; every StatusData shares this single
            // instance through Serializer.
            _xmlSerializer = new StatusDataSerializer();
        }

        #endregion //インタナル
    }
}
