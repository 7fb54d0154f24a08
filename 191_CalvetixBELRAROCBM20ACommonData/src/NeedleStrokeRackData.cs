/*
 * Holds a list of needle-stroke settings, one RackNeedleStroke per rack type, and copies the whole
 * list entry by entry through the copy constructors that Clone calls. The static lookups give the
 * tray count and vial-position count for a rack type. Both return 0 for ChangerRack, which neither
 * lookup lists. A RackNeedleStroke takes its rack type as an integer through RackCode, which
 * accepts only defined EnumRackType codes. Its ValidateData checks a stroke value against an
 * inclusive minimum and maximum chosen by that rack type.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    ///  ニードル移動データ
    /// </summary>
    public class NeedleStrokeRackData : System.ICloneable
    {
        /// <summary>
        /// These are the tray counts that GetMaxTrayNumber returns: 1 for the vial and control-vial
        /// racks and 2 for the plate racks.
        /// </summary>
        private static readonly int MAX_TRAY_NUMBER = 1;            // トレイ一覧数
        private static readonly int MAX_TRAY_NUMBER_DWP = 2;        // トレイ一覧数

        //雑部品改造専用スペック1.5mL 105本ラック
        private static readonly int MAX_105_VIAL = 105;     //1.5mL汎用バイアル容器使用可能数

        //雑部品改造専用スペック1.5mL 70本ラック
        private static readonly int MAX_70_VIAL = 70;       //1.5mL汎用バイアル容器使用可能数

        /// <summary>
        /// These counts are shared by the MTP and deep-well plate racks: both 96 types report 96
        /// positions and both 384 types report 384.
        /// </summary>
        private static readonly int MAX_96_VIAL = 96;       //96プレート使用可能数
        private static readonly int MAX_384_VIAL = 384;     //384プレート使用可能数

        //サンプル温度5℃未満対応：1mL5℃クール収納位置
        //80RBインサート＋サンプラートレイ①チャンバー専用仕様
        private static readonly int MAX_VIAL_1ML_COOL = 175;

        //80RBインサート：4mLサンプラートレイ③専用仕様
        private static readonly int MAX_VIAL_4ML_COOL = 50;

        // Rack1P_CV_10仕様
        private static readonly int MAX_VIAL_CONTROL_VIAL_RACK = 10;

        #region プロパティ

        /// <summary>
        ///  ニードル移動データ
        /// </summary>
        public List<RackNeedleStroke> NeedleStrokeData
        {
            // The public constructor starts with an empty list, but the setter accepts null. When
            // a null list is copied, the copy's list is null too.
            get;
            set;
        }
        #endregion




        #region public 定義
        /// <summary>
        /// インスタンスを複製します。
        /// </summary>
        /// <returns>複製されたインスタンス。</returns>
        public object Clone()
        {
            // Delegates to the protected copy constructor, so the result is a new
            // NeedleStrokeRackData with a list of its own.
            return new NeedleStrokeRackData(this);
        }

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public NeedleStrokeRackData()
        {
            // ラックストロークデータ
            NeedleStrokeData = new List<RackNeedleStroke>();
        }

  
        #endregion

        #region protected 定義
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="other">複製元。</param>
        protected NeedleStrokeRackData(NeedleStrokeRackData other)
        {
            // When the source list is null, nothing is created and the copy's NeedleStrokeData
            // stays null.
            if(other.NeedleStrokeData != null)
            {
                // ラックストロークデータ
                NeedleStrokeData = new List<RackNeedleStroke>();
                // Order and length are kept: a source of [A, null, B] becomes [clone of A, null,
                // clone of B].
                foreach (RackNeedleStroke stroke in other.NeedleStrokeData)
                {
                    if (stroke != null)
                    {
                        // Entries are cloned rather than shared, so editing a stroke in the copy
                        // leaves the source's entry unchanged.
                        NeedleStrokeData.Add((RackNeedleStroke)stroke.Clone());
                    }
                    else
                    {
                        NeedleStrokeData.Add(null);
                    }
                }
            }
        }
        #endregion

        #region staticメソッド

        /// <summary>
        ///  指定したラックのトレイ位置数を返します。
        /// </summary>
        /// <param name="rackType"> ラック種類</param>
        /// <returns> トレイ位置数</returns>
        public static int GetMaxTrayNumber(EnumRackType rackType)
        {
            // The switch has no default branch, so ChangerRack or any undefined value leaves the
            // result at 0.
            int rackMaxNumber = 0;

            switch (rackType)
            {
                case EnumRackType.ControlVialRack:
                case EnumRackType.Rack1p5mL_Vial105:
                case EnumRackType.Rack1p5mL_Vial70:
                case EnumRackType.Rack1mL_Cool:
                case EnumRackType.Rack4mL_Cool:
                    rackMaxNumber = MAX_TRAY_NUMBER;
                    break;

                case EnumRackType.RackMTP96_Cool:
                case EnumRackType.RackMTP384_Cool:
                case EnumRackType.RackDeepWell_96_Cool:
                case EnumRackType.RackDeepWell_384_Cool:
                    rackMaxNumber = MAX_TRAY_NUMBER_DWP;
                    break;

            }
            return rackMaxNumber;
        }

        /// <summary>
        /// 指定したラックのバイアル位置数を返します。
        /// </summary>
        /// <param name="rackType">ラック種類</param>
        /// <returns> バイアル位置数</returns>
        public static int GetMaxVialNumber(EnumRackType rackType)
        {
            // The same pattern applies here. For example, Rack4mL_Cool returns 50 and Rack1mL_Cool
            // returns 175, but ChangerRack returns 0.
            int rackMaxNumber = 0;

            switch (rackType)
            {
                case EnumRackType.Rack1p5mL_Vial105:
                    rackMaxNumber = MAX_105_VIAL;
                    break;

                case EnumRackType.Rack1p5mL_Vial70:
                    rackMaxNumber = MAX_70_VIAL;
                    break;
                case EnumRackType.Rack1mL_Cool:
                    rackMaxNumber = MAX_VIAL_1ML_COOL;
                    break;

                case EnumRackType.Rack4mL_Cool:
                    rackMaxNumber = MAX_VIAL_4ML_COOL;
                    break;

                case EnumRackType.RackDeepWell_96_Cool:
                    rackMaxNumber = MAX_96_VIAL;
                    break;

                case EnumRackType.RackDeepWell_384_Cool:
                    rackMaxNumber = MAX_384_VIAL;
                    break;
                case EnumRackType.ControlVialRack:
                    rackMaxNumber = MAX_VIAL_CONTROL_VIAL_RACK;
                    break;

                case EnumRackType.RackMTP96_Cool:
                    rackMaxNumber = MAX_96_VIAL;
                    break;

                case EnumRackType.RackMTP384_Cool:
                    rackMaxNumber = MAX_384_VIAL;
                    break;
            }
            return rackMaxNumber;
        }
        #endregion

        #region 列挙型

        /// <summary>ラック種類</summary>
        /// <remarks>CBM-20A側で定義されているものと一致しなくてはならない</remarks>
        public enum EnumRackType
        {
          
           Rack1p5mL_Vial105 = 49,
           Rack1p5mL_Vial70 = 65,
            Rack1mL_Cool = 66,

            Rack4mL_Cool = 67,

            RackMTP96_Cool = 68,

            RackMTP384_Cool = 69,

            RackDeepWell_96_Cool = 70,

            RackDeepWell_384_Cool = 71,
            /// <summary>
            /// ControlVialRack is 0, which is also default(EnumRackType). A RackNeedleStroke whose
            /// rack type was never set therefore reports ControlVialRack and RackCode 0.
            /// </summary>
            ControlVialRack = 0,
            ChangerRack = 72,

        }
        #endregion

        #region public クラス
        /// <summary>１種類のラックのニードル移動パラメータを表現するクラス</summary>
        public class RackNeedleStroke : System.ICloneable
        {
            #region プロパティ
            /// <summary>ニードル移動データラック値</summary>
            internal EnumRackType RackType
            {
                get;
                set;
            }

            /// <summary>ニードル移動データラック値</summary>
            public int RackCode
            {
                get
                {
                   // Returns the enum's numeric code; for example, Rack1mL_Cool gives 66.
                   return (int)RackType;
                }

                set
                {
                    try
                    {
                        // Only codes that are members of EnumRackType are accepted: 0, 49, and 65
                        // to 72. Any other number, such as 50, is ignored and the previous
                        // RackType is kept. An exception in this block is caught and discarded
                        // with the same result.
                        if (Enum.IsDefined(typeof(EnumRackType), value))
                        {
                            RackType = (EnumRackType)value;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }


            /// <summary>ニードル移動量</summary>
            public int NeedleStroke
            {
                // Nothing checks this value when it is set. ValidateData takes the stroke as a
                // parameter and does not read this property.
                get;
                set;
            }


            #endregion

            #region public 定義

            /// <summary>
            /// インスタンスを複製します。
            /// </summary>
            /// <returns>複製されたインスタンス。</returns>
            public object Clone()
                    {
                        // Uses the protected copy constructor, so the two fields are copied into a
                        // new instance.
                        return new RackNeedleStroke(this);
                    }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public RackNeedleStroke()
            {

            }
            #endregion

            #region protected 定義
            /// <summary>
            /// コピーコンストラクタ
            /// </summary>
            /// <param name="other">複製元。</param>
            protected RackNeedleStroke(RackNeedleStroke other)
            {
                // The enum is copied directly instead of through RackCode, so the defined-value
                // check is not repeated.
                RackType = other.RackType;
                NeedleStroke = other.NeedleStroke;
            }
            #endregion

            #region 範囲チェック定数

            //1P5_VIAL105仕様------------------------------------------
            private static readonly int
                RACK_1P5ML_VIAL105_MIN = 17;

            private static readonly int
                RACK_1P5ML_VIAL105_MAX = 54;

            //1P5_VIAL70仕様------------------------------------------
            private static readonly int
                RACK_1P5ML_VIAL70_MIN = 17;

            private static readonly int
                RACK_1P5ML_VIAL70_MAX = 54;

            //Rack1mL_Cool仕様------------------------------------------
            private static readonly int
                RACK_1ML_COOL_MIN = 17;

            private static readonly int
                RACK_1ML_COOL_MAX = 54;

            //Rack4mL_Cool仕様------------------------------------------
            private static readonly int
                RACK_4ML_COOL_MIN = 17;

            private static readonly int
                RACK_4ML_COOL_MAX = 54;

            //RackMTP96_Cool仕様------------------------------------------
            private static readonly int
                RACK_MTP96_COOL_MIN = 10;

            private static readonly int
                RACK_MTP96_COOL_MAX = 52;

            //RackMTP384_Cool仕様------------------------------------------
            private static readonly int
                RACK_MTP384_COOL_MIN = 10;

            private static readonly int
                RACK_MTP384_COOL_MAX = 52;

            //RackDeepWell_96_Cool仕様------------------------------------------
            private static readonly int
                RACK_DEEP_WELL_96_COOL_MIN = 10;

            private static readonly int
                RACK_DEEP_WELL_96_COOL_MAX = 52;

            //RackDeepWell_384_Cool仕様------------------------------------------
            private static readonly int
                RACK_DEEP_WELL_384_COOL_MIN = 10;

            private static readonly int
                RACK_DEEP_WELL_384_COOL_MAX = 52;


            // Rack1P_CV_10仕様-------------------------------------------
            private static readonly int
              CONTROL_VIAL_RACK_MIN = 17;


            private static readonly int
              CONTROL_VIAL_RACK_MAX = 54;
            #endregion

            #region public メソッド
            /// <summary>
            /// ニードル移動量のパラメータ検証を行います。
            /// </summary>
            /// <param name="needleStroke">ニードル移動量。</param>
            /// <param name="errorMessage">エラーメッセージ。</param>
            /// <returns>検証結果。</returns>
            public bool ValidateData(int needleStroke, out string errorMessage)
            {
                bool returnVal = false;

                // The minimum and maximum stay 0 when RackType matches no case below, which is
                // ChangerRack. For that rack type only a stroke of 0 passes.
                int maxValue = 0;
                int minValue = 0;
                // stepValue is fixed at 1 and is used only to fill in the error message; no step
                // check is made.
                int stepValue = 1;

                errorMessage = string.Empty;

                // ラック種類ごとの範囲を取得
                switch (RackType)
                {
                    case EnumRackType.Rack1p5mL_Vial105:
                        minValue = RACK_1P5ML_VIAL105_MIN;
                        maxValue = RACK_1P5ML_VIAL105_MAX;
                        break;

                    case EnumRackType.Rack1p5mL_Vial70:
                        minValue = RACK_1P5ML_VIAL70_MIN;
                        maxValue = RACK_1P5ML_VIAL70_MAX;
                        break;

                    case EnumRackType.Rack1mL_Cool:
                        minValue = RACK_1ML_COOL_MIN;
                        maxValue = RACK_1ML_COOL_MAX;
                        break;

                    case EnumRackType.Rack4mL_Cool:
                        minValue = RACK_4ML_COOL_MIN;
                        maxValue = RACK_4ML_COOL_MAX;
                        break;

                    case EnumRackType.RackMTP96_Cool:
                        minValue = RACK_MTP96_COOL_MIN;
                        maxValue = RACK_MTP96_COOL_MAX;
                        break;

                    case EnumRackType.RackMTP384_Cool:
                        minValue = RACK_MTP384_COOL_MIN;
                        maxValue = RACK_MTP384_COOL_MAX;
                        break;

                    case EnumRackType.RackDeepWell_96_Cool:
                        minValue = RACK_DEEP_WELL_96_COOL_MIN;
                        maxValue = RACK_DEEP_WELL_96_COOL_MAX;
                        break;

                    case EnumRackType.RackDeepWell_384_Cool:
                        minValue = RACK_DEEP_WELL_384_COOL_MIN;
                        maxValue = RACK_DEEP_WELL_384_COOL_MAX;
                        break;
                    case EnumRackType.ControlVialRack:
                        minValue = CONTROL_VIAL_RACK_MIN;
                        maxValue = CONTROL_VIAL_RACK_MAX;
                        break;
                }
          

                // Both ends are inclusive. For RackMTP96_Cool (10 to 52), a stroke of 52 passes
                // and 53 fails. For the vial racks and the control-vial rack the range is 17 to
                // 54.
                if((needleStroke < minValue) || (maxValue < needleStroke))
                {
                    returnVal = false;
                    // The message comes from the InvalidRange_WithStep resource, filled in with
                    // the minimum, maximum and step as format arguments 0, 1 and 2.
                    errorMessage = string.Format(
                        Calvetix.BELRARO.CBM20A.CommonData.Properties.Resources.InvalidRange_WithStep
                          , minValue, maxValue, stepValue);
                }
                else
                {
                    // On success errorMessage keeps the empty string it was given at the start.
                    returnVal = true;
                }

                return returnVal;
            }


            /// <summary>
            /// ラック種類をenumで取得する
            /// </summary>
            /// <returns>ラック種類</returns>
            public EnumRackType GetRackType()
            {
                // Gives code outside the assembly the internal RackType, which it otherwise sees
                // only as the integer RackCode.
                return RackType;
            }
            #endregion
        }
        #endregion
    }
}
