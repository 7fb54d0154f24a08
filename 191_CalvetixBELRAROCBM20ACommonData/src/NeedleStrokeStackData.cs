/*
 * Keeps a list of per-rack needle stroke entries, gives the vial capacity for each rack type, and
 * checks whether a stroke value lies in the range allowed for an entry's rack type. Clone goes
 * through a protected copy constructor that clones each nested StackNeedleStroke in turn, so the
 * copy shares no entry objects with the source. Each StackNeedleStroke holds a rack type and a
 * stroke count, and callers outside this assembly can set the rack type only as a raw integer
 * through RackCode. ValidateData reads the rack type to pick its bounds and, on failure, builds a
 * localized range message from the resource class. The static vial-count lookups need no instance.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// MP針ストロークリストを保持するクラス
    /// </summary>
    public class NeedleStrokeStackData : ICloneable
    {
        /// <summary>
        /// 96vialの最大バイアル数
        /// </summary>
        private static readonly int MAX_96_VIAL = 96;
        /// <summary>
        /// 384vialの最大バイアル数
        /// </summary>
        private static readonly int MAX_384_VIAL = 384;
        /// <summary>
        /// 1.5mL Vialの最大バイアル数
        /// </summary>
        private static readonly int MAX_VIAL_1P5_ML = 54;
        /// <summary>
        /// Control Vial Rackの最大バイアル数
        /// </summary>
        private static readonly int MAX_VIAL_CONTROL_VIAL_RACK = 10;

        /// <summary>
        /// Rackに格納する針ストロークのリストを取得・設定する。
        /// </summary>
        public List<StackNeedleStroke> NeedleStrokeData { get; set; }

        /// <summary>
        /// オブジェクトの複製を作成する（インスタンスの生成）。
        /// </summary>
        /// <returns>オブジェクトの複製</returns>
        public object Clone()
        {
            // Delegates to the protected copy constructor so the list and each entry are copied,
            // not shared. The result is always a NeedleStrokeStackData, even when called on a
            // derived instance.
            return new NeedleStrokeStackData(this);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NeedleStrokeStackData()
        {
            // Starts with an empty list so callers can Add without a null check; only the copy
            // constructor can leave it null.
            NeedleStrokeData = new List<StackNeedleStroke>();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="obj"></param>
        protected NeedleStrokeStackData(NeedleStrokeStackData obj)
        {
            // When the source list is null this branch is skipped and the copy's list also stays
            // null rather than becoming empty.
            if (obj.NeedleStrokeData != null)
            {
                this.NeedleStrokeData = new List<StackNeedleStroke>();
                foreach (var item in obj.NeedleStrokeData)
                {
                    if (item != null)
                    {
                        // Each entry is cloned through StackNeedleStroke's copy constructor, so
                        // editing the copy's entries leaves the source untouched.
                        this.NeedleStrokeData.Add((StackNeedleStroke)item.Clone());
                    }
                    else
                    {
                        // Null entries are kept in place so indexes in the copy line up with the
                        // source, e.g. a list [A, null, B] copies to [A', null, B'].
                        this.NeedleStrokeData.Add(null);
                    }
                }
            }
        }

        /// <summary>
        /// MP Rackの最大バイアル数を取得する。
        /// </summary>
        /// <param name="rackType">Rackの種類</param>
        /// <returns>最大バイアル数</returns>
        public static int GetMaxVialNumber(EnumPlateType rackType)
        {
            // Starts at 0, which is what EnumPlateType.None returns, because its case assigns
            // nothing.
            int count = 0;
            switch (rackType)
            {
                case EnumPlateType.Rack_MTP_96:
                case EnumPlateType.Rack_DWP_96:
                    count = MAX_96_VIAL;
                    break;

                case EnumPlateType.Rack_1p5mL:
                    count = MAX_VIAL_1P5_ML;
                    break;

                case EnumPlateType.Rack_MTP_384:
                case EnumPlateType.Rack_DWP_384:
                    count = MAX_384_VIAL;
                    break;

                case EnumPlateType.None:
                    break;
                default:
                    // Any value not listed, such as an integer cast to EnumPlateType that names no
                    // member, lands here and gets the 384 capacity, unlike None, which gets 0.
                    count = MAX_384_VIAL;
                    break;
            }

            return count;
        }

        /// <summary>
        /// Control Vial Rackの最大バイアル数を取得する。
        /// </summary>
        /// <returns>Control Vial Rackの最大バイアル数</returns>
        public static int GetMaxVialNumber_ControlVialRack()
        {
            // A fixed count of 10 that does not depend on any EnumPlateType.
            return MAX_VIAL_CONTROL_VIAL_RACK;
        }

        /// <summary>
        /// MP針ストロークを格納するクラス
        /// </summary>
        public class StackNeedleStroke : ICloneable
        {
            /// <summary>
            /// Internal, so code outside this assembly can set the rack type only through RackCode,
            /// which filters the value.
            /// </summary>
            internal EnumPlateType RackType { get; set; }

            /// <summary>
            /// プレートコードを取得・設定する
            /// </summary>
            public int RackCode
            {
                get
                {
                    // Returns the enum's numeric value, not its declaration position: Rack_MTP_384
                    // gives 2 and Rack_1p5mL gives 7.
                    return (int)RackType;
                }
                set
                {
                    try
                    {
                        // Values that name no EnumPlateType member are ignored and the previous
                        // rack type stays. For example, setting 5 after 4 leaves Rack_DWP_96,
                        // while setting 0 succeeds and gives None.
                        if (Enum.IsDefined(typeof(EnumPlateType), value))
                        {
                            RackType = (EnumPlateType)value;
                        }
                    }
                    catch (Exception)
                    {
                        // 変化しない
                    }
                }
            }

            /// <summary>
            /// 分析装置内部で使用する針ストローク数を取得する
            /// </summary>
            public int NeedleStroke { get; set; }

            /// <summary>
            /// Inclusive bounds used by ValidateData. Every rack type has a minimum of 10, and a
            /// maximum of 52 except the 1.5 mL rack, whose maximum is 46.
            /// </summary>
            private static readonly int RACK_MTP_96_MIN = 10;
            private static readonly int RACK_MTP_96_MAX = 52;

            private static readonly int RACK_DWP_96_MIN = 10;
            private static readonly int RACK_DWP_96_MAX = 52;

            private static readonly int RACK_1P5ML_MIN = 10;
            private static readonly int RACK_1P5ML_MAX = 46;

            private static readonly int RACK_MTP_384_MIN = 10;
            private static readonly int RACK_MTP_384_MAX = 52;

            private static readonly int RACK_DWP_384_MIN = 10;
            private static readonly int RACK_DWP_384_MAX = 52;

            /// <summary>
            /// オブジェクトの複製を作成する（インスタンスの生成）。
            /// </summary>
            /// <returns>オブジェクトの複製</returns>
            public object Clone()
            {
                return new StackNeedleStroke(this);
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public StackNeedleStroke()
            {
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="obj"></param>
            protected StackNeedleStroke(StackNeedleStroke obj)
            {
                // Copies the backing enum directly rather than going through RackCode, so no
                // IsDefined filtering happens here.
                RackType = obj.RackType;
                NeedleStroke = obj.NeedleStroke;
            }

            /// <summary>
            /// 目標Zが針ストロークで指定できる値かを判定する
            /// </summary>
            /// <param name="needleStroke">目標Z</param>
            /// <param name="errorMessage">エラーの場合のメッセージ</param>
            /// <returns>判定結果</returns>
            public bool ValidateData(int needleStroke, out string errorMessage)
            {
                // Only the needleStroke argument is checked; this entry's stored NeedleStroke is
                // not read.
                bool judgeResult = false;

                var minValue = 0;
                var maxValue = 0;
                // The step is fixed at 1 and only feeds the message text; no divisibility check is
                // made.
                var step = 1;

                errorMessage = string.Empty;

                // When RackType is None or an undefined value, no case matches, min and max both
                // stay 0, and only a needleStroke of 0 passes.
                switch (RackType)
                {
                    case EnumPlateType.Rack_MTP_96:
                        minValue = RACK_MTP_96_MIN;
                        maxValue = RACK_MTP_96_MAX;
                        break;

                    case EnumPlateType.Rack_DWP_96:
                        minValue = RACK_DWP_96_MIN;
                        maxValue = RACK_DWP_96_MAX;
                        break;

                    case EnumPlateType.Rack_1p5mL:
                        minValue = RACK_1P5ML_MIN;
                        maxValue = RACK_1P5ML_MAX;
                        break;

                    case EnumPlateType.Rack_MTP_384:
                        minValue = RACK_MTP_384_MIN;
                        maxValue = RACK_MTP_384_MAX;
                        break;

                    case EnumPlateType.Rack_DWP_384:
                        minValue = RACK_DWP_384_MIN;
                        maxValue = RACK_DWP_384_MAX;
                        break;
                }

                // Both bounds are inclusive: for Rack_1p5mL, 10 and 46 pass while 9 and 47 fail.
                if ((needleStroke < minValue) || (maxValue < needleStroke))
                {
                    judgeResult = false;
                    // The placeholders get min, max and step in that order, e.g. 10, 46 and 1 for
                    // the 1.5 mL rack. errorMessage stays empty when the value is valid.
                    errorMessage = string.Format(Calvetix.BELRARO.CBM20A.CommonData.Properties.Resources.InvalidRange_WithStep, minValue, maxValue, step);
                }
                else
                {
                    judgeResult = true;
                }

                return judgeResult;
            }

            /// <summary>
            /// Rackプレートの種類を取得する
            /// </summary>
            /// <returns>Rackプレートの種類</returns>
            public EnumPlateType GetRackType()
            {
                // Gives public read access to the internal RackType, returning the enum rather
                // than the integer that RackCode gives.
                return RackType;
            }
        }

        /// <summary>
        /// Rackの種類
        /// </summary>
        public enum EnumPlateType : int
        {
            /// <summary>
            /// 指定なし
            /// </summary>
            None = 0,

            /// <summary>
            /// MTP Rack(96)
            /// </summary>
            Rack_MTP_96 = 1,

            /// <summary>
            /// DWP Rack(96)
            /// </summary>
            Rack_DWP_96 = 4,

            /// <summary>
            /// 1.5mL Vial Rack
            /// </summary>
            Rack_1p5mL = 7,

            /// <summary>
            /// 384 MTP
            /// </summary>
            Rack_MTP_384 = 2,

            /// <summary>
            /// 384 DWP
            /// </summary>
            Rack_DWP_384 = 3,
        }
    }
}
