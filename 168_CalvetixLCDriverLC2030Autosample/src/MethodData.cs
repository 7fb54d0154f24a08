/*
 * Holds one autosampler method (injection, rinse, cooler, time program and pretreatment settings)
 * as a flat set of properties. One shared static XmlSerializer reads and writes these under the
 * root element CombinedSamplerMethod. The parameterless constructor sets the defaults, and these
 * stay in place when an element is absent from a file being deserialized. Clone goes through the
 * protected copy constructor, which copies each group of settings and finishes with SetPretreat.
 * Air-gap and rack-plate values live in the nested InjectionSettingsData object, and the public
 * forwarding properties read and write that object, so it must exist before any of them is used.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.Autosampler.Resources;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    /// <summary>
    /// オートサンプラのメソッド情報クラス
    /// </summary>
    [Serializable]
    [XmlRoot("CombinedSamplerMethod")]
    public class MethodData : ICloneable
    {
        /// <summary>
        /// The parameterless constructor writes this into Version; because XmlSerializer builds
        /// objects through that constructor, a file without a Version attribute deserializes with
        /// Version = 1.
        /// </summary>
        public const int VERSION = 1;   // データフォーマットバージョン

        #region シリアライザ

        ///////////////////////////////////////////////////
        // シリアライザ関連処理
        internal static System.Xml.Serialization.XmlSerializer Serializer { get { return _xmlSerializer; } }
        /// <summary>
        /// Built once in the static constructor and shared by every caller, because constructing an
        /// XmlSerializer for a type is costly and repeating it on each load or save would pay that
        /// cost again.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;
        static MethodData()
        {
            _xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(MethodData));
        }

        #endregion

        #region プロパティ

        ////////////////////////////////////////
        /// プロパティ
        // 基本

        [XmlAttribute("Version")]
        public int Version { get; set; }
        public EnumComponentID Type { get; set; }
        public EnumIntegratedLCModel Model { get; set; }
        public string ConfigurationXml { get; set; }
        // 注入の条件
        public bool UseAutosampler { get; set; }
        public double InjectionVolume { get; set; }
        public bool RackL_UseTemperatureControl { get; set; } 
        public bool RackR_UseTemperatureControl { get; set; } 
        public double CoolerTemperature { get; set; }
        // ニードル洗浄条件
        public double PurgeTime { get; set; }
        /// <summary>
        /// Stored as a plain int, so the XML holds the number; RinseType below gives an enum view
        /// of the same value.
        /// </summary>
        public int RinseMode { get; set; }
        /// <summary>
        /// Values 0 to 3 are the only ones that RinseType's setter will store into RinseMode.
        /// </summary>
        public enum EnumRinseMode
        {
            NoRinsing = 0,
            BeforeAspiration = 1,
            AfterAspiration = 2,
            BeforeAfterAspiration = 3,
        }
        /// <summary>
        /// The getter casts without checking, so a RinseMode of 7 read from XML comes back as
        /// (EnumRinseMode)7 rather than a named member; being internal, this property is not
        /// written by XmlSerializer.
        /// </summary>
        internal EnumRinseMode RinseType
        {
            get { return (EnumRinseMode)(this.RinseMode); }
            // An undefined value such as (EnumRinseMode)5 is ignored, and RinseMode keeps its
            // previous number.
            set { if (Enum.IsDefined(typeof(EnumRinseMode), value)) this.RinseMode = (int)value; }
        }
        public double RinseDipTime { get; set; }
        public double RinseVolume { get; set; }
        public double RinsingSpeed { get; set; }
        public double SamplingSpeed { get; set; }
        // 時間プログラム
        public bool UseOnTimeInjection { get; set; }
        // プレトリーメント設定
        public enum EnumPretreatmentOverlapMode
        {
            Off = 0,
            Automatic = 1,
            Manual = 2,
        }
        /// <summary>
        /// XmlSerializer writes enums by member name (Off, Automatic, Manual), so renaming a member
        /// makes method files that hold the old name fail to load.
        /// </summary>
        public EnumPretreatmentOverlapMode PretreatmentOverlap { get; set; }
        public double PretreatmentOverlapTime { get; set; }
        public string RinseSolutionName { get; set; }

        // 注入設定
        public class InjectionSettingsData : ICloneable
        {
            // エアギャップ
            public bool UseAirGapVolume { get; set; }
            public double AirGapVolume { get; set; }
            // ラック確認
            public bool CheckRackInAnalysis { get; set; }
            public EnumPlateType RackPlateL { get; set; }
            public EnumPlateType RackPlateR { get; set; }

            /// <summary>
            /// MemberwiseClone is enough here because every field is a bool, double or enum value,
            /// so the copy shares no reference with the original.
            /// </summary>
            public object Clone()
            {
                return this.MemberwiseClone();
            }
        }
        /// <summary>
        /// Internal, so XmlSerializer skips it; its values reach the XML only through the public
        /// forwarding properties that follow. The parameterless constructor creates it, and the
        /// forwarders throw NullReferenceException while it is null.
        /// </summary>
        internal InjectionSettingsData InjectionSettings { get; set; }

        /// <summary>
        /// Public forwarder, so XmlSerializer writes it as an element of the method even though the
        /// value is stored in InjectionSettings; the same holds for the forwarders below.
        /// </summary>
        public bool UseAirGapVolume 
        {
            get { return InjectionSettings.UseAirGapVolume; }
            set { InjectionSettings.UseAirGapVolume = value; }
        }
        public double AirGapVolume
        {
            get { return InjectionSettings.AirGapVolume; }
            set { InjectionSettings.AirGapVolume = value; }
        }
        public bool CheckRackInAnalysis
        {
            get { return InjectionSettings.CheckRackInAnalysis; }
            set { InjectionSettings.CheckRackInAnalysis = value; }
        }
        public EnumPlateType RackPlateL
        {
            get { return InjectionSettings.RackPlateL; }
            set { InjectionSettings.RackPlateL = value; }
        }
        /// <summary>
        /// Integer view of RackPlateL for callers holding raw numbers; it is internal, so it is not
        /// serialized.
        /// </summary>
        internal int RackPlateLValue
        {
            get { return (int)InjectionSettings.RackPlateL; }
            set
            {
                // A number that is not a defined EnumPlateType member resets the plate to the
                // enum's zero value. This differs from RinseType's setter, which keeps the old
                // value in that case.
                if (Enum.IsDefined(typeof(EnumPlateType), value))
                    InjectionSettings.RackPlateL = (EnumPlateType)value;
                else
                    InjectionSettings.RackPlateL = default(EnumPlateType);
            }
        }
        public EnumPlateType RackPlateR
        {
            get { return InjectionSettings.RackPlateR; }
            set { InjectionSettings.RackPlateR = value; }
        }
        /// <summary>
        /// Same rules as RackPlateLValue, applied to the right rack.
        /// </summary>
        internal int RackPlateRValue
        {
            get { return (int)InjectionSettings.RackPlateR; }
            set
            {
                if (Enum.IsDefined(typeof(EnumPlateType), value))
                    InjectionSettings.RackPlateR = (EnumPlateType)value;
                else
                    InjectionSettings.RackPlateR = default(EnumPlateType);
            }
        }

        // 時間プログラム
        public List<TimeProgramData> TimeProgram { get; set; }


        // サンプラパージ
        public bool ExecuteSamplerPurge { get; set; }

        // =========================================================
        #region タブ：プレトリーメント

        //---------------------------------------------------------

        public enum EnumPretreatMode
        {
            /// <summary>
            /// Declared without explicit numbers, so the members are 0 to 4 in this order;
            /// inserting one in the middle renumbers the rest for any code that stores them as
            /// integers, while the XML keeps the names.
            /// </summary>
            Standard,
            Program,
            Dilution,
            Reagent,
            CoInjection,
        }
        // 前処理方法
        public EnumPretreatMode PretreatMode { get; set; }
        //---------------------------------------------------------
        // 希釈
        public int Pretreat_Dilution_SourceMode { get; set; }
        public int Pretreat_Dilution_SourceTray { get; set; }
        public int Pretreat_Dilution_SourceVial { get; set; }
        public int Pretreat_Dilution_SourceOffset { get; set; }
        public int Pretreat_Dilution_DiluentTray { get; set; }
        public int Pretreat_Dilution_DiluentVial { get; set; }
        public int Pretreat_Dilution_DilutionTotalVolume { get; set; }
        public int Pretreat_Dilution_DilutionFactor { get; set; }
        public int Pretreat_Dilution_MixingCount { get; set; }
        public int Pretreat_Dilution_MixingVolume { get; set; }
        public bool Pretreat_Dilution_UseMixingUpperAir { get; set; }
        public double Pretreat_Dilution_MixingWaitTime { get; set; }
        public string Pretreat_Dilution_Comment { get; set; }
        //---------------------------------------------------------
        // 試薬添加
        public int Pretreat_Reagent_SourceMode { get; set; }
        public int Pretreat_Reagent_SourceTray { get; set; }
        public int Pretreat_Reagent_SourceVial { get; set; }
        public int Pretreat_Reagent_SourceOffset { get; set; }
        public int Pretreat_Reagent_SourceVolume { get; set; }
        public bool Pretreat_Reagent_Reagent1Use { get; set; }
        public int Pretreat_Reagent_Reagent1Tray { get; set; }
        public int Pretreat_Reagent_Reagent1Vial { get; set; }
        public int Pretreat_Reagent_Reagent1Volume { get; set; }
        public bool Pretreat_Reagent_Reagent2Use { get; set; }
        public int Pretreat_Reagent_Reagent2Tray { get; set; }
        public int Pretreat_Reagent_Reagent2Vial { get; set; }
        public int Pretreat_Reagent_Reagent2Volume { get; set; }
        public bool Pretreat_Reagent_Reagent3Use { get; set; }
        public int Pretreat_Reagent_Reagent3Tray { get; set; }
        public int Pretreat_Reagent_Reagent3Vial { get; set; }
        public int Pretreat_Reagent_Reagent3Volume { get; set; }
        public int Pretreat_Reagent_MixingCount { get; set; }
        public int Pretreat_Reagent_MixingVolume { get; set; }
        public bool Pretreat_Reagent_UseMixingUpperAir { get; set; }
        public double Pretreat_Reagent_MixingWaitTime { get; set; }
        public string Pretreat_Reagent_Comment { get; set; }
        // 試薬インジェクション
        public int Pretreat_CoInjection_UseAdvancedSetting { get; set; }
        public int Pretreat_CoInjection_ReagentTray { get; set; }
        public int Pretreat_CoInjection_ReagentVial { get; set; }
        public bool Pretreat_CoInjection_UseSourceVolume { get; set; }
        public double Pretreat_CoInjection_ReagentVolume { get; set; }
        /// <summary>
        /// Also numbered implicitly, 0 to 2 in declaration order.
        /// </summary>
        public enum EnumCoInjectionTiming
        {
            BeforeSample,
            AfterSample,
            BeforeAfterSample,
        };
        public EnumCoInjectionTiming Pretreat_CoInjection_InjectionTiming { get; set; }
        /// <summary>
        /// MethodPropertyManager.SetDefaultPropertyValue fills this with its own default string
        /// rather than leaving it null.
        /// </summary>
        public string Pretreat_CoInjection_VialSettings { get; set; }
        public int Pretreat_CoInjection_MixingCount { get; set; }
        public double Pretreat_CoInjection_MixingVolume { get; set; }
        public double Pretreat_CoInjection_MixingWaitTime { get; set; }
        public double Pretreat_CoInjection_AirGapVolume { get; set; }
        public string Pretreat_CoInjection_Comment { get; set; }

        #endregion
        #endregion

        #region シャローコピー

        ////////////////////////////////////////
        // シャローコピー
        public object Clone()
        {
            // Returns a new object built by the copy constructor, which gives the copy its own
            // InjectionSettings and its own TimeProgram list instead of sharing the source's.
            return new MethodData(this);
        }

        #endregion

        #region コンストラクタ

        // コンストラクタ
        public MethodData()
        {
            // These values are also what XmlSerializer leaves in place for any element missing
            // from a file, since it calls this constructor before assigning the values it finds.
            Version                         = MethodData.VERSION;

            Type                            = EnumComponentID.SAMPLER;
            TimeProgram                     = new List<TimeProgramData>();
            InjectionSettings               = new InjectionSettingsData();
            RinseSolutionName               = String.Empty;
            // Example: a file without Pretreat_CoInjection_UseSourceVolume loads with true, not
            // with the bool default false.
            Pretreat_CoInjection_UseSourceVolume = true;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so a source with a null TimeProgram or
        /// InjectionSettings leaves that property null here too, rather than getting a fresh empty
        /// default.
        /// </summary>
        protected MethodData(MethodData obj)
        {
            Version                         = obj.Version;

            Type                            = obj.Type;
            Model                           = obj.Model;
            ConfigurationXml                = obj.ConfigurationXml;
            UseAutosampler                  = obj.UseAutosampler;
            InjectionVolume                 = obj.InjectionVolume;
            RackL_UseTemperatureControl     = obj.RackL_UseTemperatureControl; 
            RackR_UseTemperatureControl     = obj.RackR_UseTemperatureControl; 
            CoolerTemperature               = obj.CoolerTemperature;
            PurgeTime                       = obj.PurgeTime;
            RinseMode                       = obj.RinseMode;
            RinseDipTime                    = obj.RinseDipTime;
            RinseVolume                     = obj.RinseVolume;
            RinsingSpeed                    = obj.RinsingSpeed;
            SamplingSpeed                   = obj.SamplingSpeed;
            UseOnTimeInjection              = obj.UseOnTimeInjection;
            PretreatmentOverlap             = obj.PretreatmentOverlap;
            PretreatmentOverlapTime         = obj.PretreatmentOverlapTime;
            RinseSolutionName               = obj.RinseSolutionName;

            // The clone gives this object its own InjectionSettingsData, so later changes to
            // air-gap or rack values on either object do not reach the other.
            if (obj.InjectionSettings != null)
                InjectionSettings = (InjectionSettingsData)obj.InjectionSettings.Clone();
            
            // These assignments go through the forwarding properties into the InjectionSettings
            // cloned just above, storing the same values again, and so need that object to be
            // non-null.
            UseAirGapVolume                 = obj.UseAirGapVolume;
            AirGapVolume                    = obj.AirGapVolume;
            CheckRackInAnalysis             = obj.CheckRackInAnalysis;
            RackPlateL                      = obj.RackPlateL;
            RackPlateR                      = obj.RackPlateR;

            ExecuteSamplerPurge             = obj.ExecuteSamplerPurge;

            // Builds a new list so that adding or removing steps on the copy leaves the source's
            // list untouched; each entry is copied through TimeProgramData.Clone.
            if (obj.TimeProgram != null)
            {
                TimeProgram = new List<TimeProgramData>();
                foreach (TimeProgramData prog in obj.TimeProgram)
                {
                    // Null entries are kept as null at the same index, so the copy has the same
                    // count and order as the source: for example, [a, null, b] becomes [a', null,
                    // b'].
                    if (prog != null)
                        TimeProgram.Add((TimeProgramData)prog.Clone());
                    else
                        TimeProgram.Add((TimeProgramData)null);
                }
            }


            // The copy constructor hands the pretreatment fields to the public SetPretreat, which
            // callers can also use to overwrite only this group on an existing object.
            SetPretreat(obj);
        }

        /// <summary>
        /// プレトリーメント用
        /// </summary>
        /// <param name="obj"></param>
        public void SetPretreat(MethodData obj)
        {
            // Copies the pretreatment mode and the dilution, reagent and co-injection settings
            // from obj by plain assignment. String properties end up referencing the same string
            // objects, and obj must not be null.
            PretreatMode                    = obj.PretreatMode;
            //-----------------------------------------------------
            Pretreat_Dilution_SourceMode    = obj.Pretreat_Dilution_SourceMode;
            Pretreat_Dilution_SourceTray    = obj.Pretreat_Dilution_SourceTray;
            Pretreat_Dilution_SourceVial    = obj.Pretreat_Dilution_SourceVial;
            Pretreat_Dilution_SourceOffset  = obj.Pretreat_Dilution_SourceOffset;
            Pretreat_Dilution_DiluentTray   = obj.Pretreat_Dilution_DiluentTray;
            Pretreat_Dilution_DiluentVial   = obj.Pretreat_Dilution_DiluentVial;
            Pretreat_Dilution_DilutionTotalVolume = obj.Pretreat_Dilution_DilutionTotalVolume;
            Pretreat_Dilution_DilutionFactor= obj.Pretreat_Dilution_DilutionFactor;
            Pretreat_Dilution_MixingCount   = obj.Pretreat_Dilution_MixingCount;
            Pretreat_Dilution_MixingVolume  = obj.Pretreat_Dilution_MixingVolume;
            Pretreat_Dilution_UseMixingUpperAir = obj.Pretreat_Dilution_UseMixingUpperAir;
            Pretreat_Dilution_MixingWaitTime= obj.Pretreat_Dilution_MixingWaitTime;
            Pretreat_Dilution_Comment       = obj.Pretreat_Dilution_Comment;
            //-----------------------------------------------------
            Pretreat_Reagent_SourceMode     = obj.Pretreat_Reagent_SourceMode;
            Pretreat_Reagent_SourceTray     = obj.Pretreat_Reagent_SourceTray;
            Pretreat_Reagent_SourceVial     = obj.Pretreat_Reagent_SourceVial;
            Pretreat_Reagent_SourceOffset   = obj.Pretreat_Reagent_SourceOffset;
            Pretreat_Reagent_SourceVolume   = obj.Pretreat_Reagent_SourceVolume;
            Pretreat_Reagent_Reagent1Use    = obj.Pretreat_Reagent_Reagent1Use;
            Pretreat_Reagent_Reagent1Tray   = obj.Pretreat_Reagent_Reagent1Tray;
            Pretreat_Reagent_Reagent1Vial   = obj.Pretreat_Reagent_Reagent1Vial;
            Pretreat_Reagent_Reagent1Volume = obj.Pretreat_Reagent_Reagent1Volume;
            Pretreat_Reagent_Reagent2Use    = obj.Pretreat_Reagent_Reagent2Use;
            Pretreat_Reagent_Reagent2Tray   = obj.Pretreat_Reagent_Reagent2Tray;
            Pretreat_Reagent_Reagent2Vial   = obj.Pretreat_Reagent_Reagent2Vial;
            Pretreat_Reagent_Reagent2Volume = obj.Pretreat_Reagent_Reagent2Volume;
            Pretreat_Reagent_Reagent3Use    = obj.Pretreat_Reagent_Reagent3Use;
            Pretreat_Reagent_Reagent3Tray   = obj.Pretreat_Reagent_Reagent3Tray;
            Pretreat_Reagent_Reagent3Vial   = obj.Pretreat_Reagent_Reagent3Vial;
            Pretreat_Reagent_Reagent3Volume = obj.Pretreat_Reagent_Reagent3Volume;
            Pretreat_Reagent_MixingCount    = obj.Pretreat_Reagent_MixingCount;
            Pretreat_Reagent_MixingVolume   = obj.Pretreat_Reagent_MixingVolume;
            Pretreat_Reagent_UseMixingUpperAir = obj.Pretreat_Reagent_UseMixingUpperAir;
            Pretreat_Reagent_MixingWaitTime = obj.Pretreat_Reagent_MixingWaitTime;
            Pretreat_Reagent_Comment        = obj.Pretreat_Reagent_Comment;
            //-----------------------------------------------------
            Pretreat_CoInjection_UseAdvancedSetting = obj.Pretreat_CoInjection_UseAdvancedSetting;
            Pretreat_CoInjection_ReagentTray = obj.Pretreat_CoInjection_ReagentTray;
            Pretreat_CoInjection_ReagentVial = obj.Pretreat_CoInjection_ReagentVial;
            Pretreat_CoInjection_UseSourceVolume = obj.Pretreat_CoInjection_UseSourceVolume;
            Pretreat_CoInjection_ReagentVolume = obj.Pretreat_CoInjection_ReagentVolume;
            Pretreat_CoInjection_InjectionTiming = obj.Pretreat_CoInjection_InjectionTiming;
            Pretreat_CoInjection_VialSettings = obj.Pretreat_CoInjection_VialSettings;
            Pretreat_CoInjection_MixingCount = obj.Pretreat_CoInjection_MixingCount;
            Pretreat_CoInjection_MixingVolume = obj.Pretreat_CoInjection_MixingVolume;
            Pretreat_CoInjection_MixingWaitTime = obj.Pretreat_CoInjection_MixingWaitTime;
            Pretreat_CoInjection_AirGapVolume = obj.Pretreat_CoInjection_AirGapVolume;
            Pretreat_CoInjection_Comment    = obj.Pretreat_CoInjection_Comment;
        }
        #endregion
    }
}
