/*
 * Translates in both directions between the driver's model enums (EGCZModel, EAOCType,
 * EAOCSamplerType) and the Unit_ID codes of GC2Def. Each conversion is a switch over the supported
 * members, and anything else maps to UNKNOWN, or to NONE for the sampler type. ToAOCValue builds
 * on ToNCBMUnitID(EAOCType) to pack an AOC model into one number, with the Unit_ID in the upper
 * half and a model sub-code in the lower half.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Definitions
{
    /// <summary>
    /// GCModelとUnitIDの変換クラス
    /// </summary>
    public class ModelTypeConverter
    {
        #region GC2030

        /// <summary>
        /// EGCModel→Unit_IDの変換
        /// サポートされていないモデルであれば、Unit_ID.UNKNOWNを返却.
        /// </summary>
        public Unit_ID ToNCBMUnitID(EGCZModel gczModel)
        {
            // Only GC2030 is supported; every other model, including UNKNOWN, gives Unit_ID.UNKNOWN.
            switch (gczModel)
            {
                case EGCZModel.GC2030:
                    return Unit_ID.GCZ;
            }
            return Unit_ID.UNKNOWN;
        }

        /// <summary>
        /// Unit_ID→EGCZModelの変換
        /// サポートされていないモデルであれば、EGCZModel.UNKNOWNを返却.
        /// </summary>
        public EGCZModel ToGCZModel(Unit_ID unitID)
        {
            // Only Unit_ID.GCZ maps back; any other unit, AOC units included, gives
            // EGCZModel.UNKNOWN.
            switch (unitID)
            {
                case Unit_ID.GCZ:
                    return EGCZModel.GC2030;
            }
            return EGCZModel.UNKNOWN;
        }
        #endregion

        #region AOC

        /// <summary>
        /// EAOCType→Unit_IDの変換
        /// サポートされていないモデルであれば、Unit_ID.UNKNOWNを返却.
        /// </summary>
        public Unit_ID ToNCBMUnitID(EAOCType aocModel)
        {
            // The five AOC types map one-to-one onto Unit_ID members of the same name;
            // EAOCType.UNKNOWN and any other value give Unit_ID.UNKNOWN.
            switch (aocModel)
            {
                case EAOCType.AOC20i:
                    return Unit_ID.AOC20i;
                case EAOCType.AOC20is:
                    return Unit_ID.AOC20is;
                case EAOCType.AOC20s:
                    return Unit_ID.AOC20s;
                case EAOCType.AOC20dMaster:
                    return Unit_ID.AOC20dMaster;
                case EAOCType.AOC20dSlave:
                    return Unit_ID.AOC20dSlave;
            }
            return Unit_ID.UNKNOWN;
        }

        /// <summary>
        /// Unit_ID→EAOCTypeの変換
        /// IDの解析なので、最上位16bitは不要。
        /// サポートされていないモデルであれば、EAOCType.Unknownを返却.
        /// </summary>
        public EAOCType ToAOCModel(Unit_ID unitID)
        {
            // Mirror of the EAOCType overload, so a round trip through both returns the same type
            // for these five models.
            switch (unitID)
            {
                case Unit_ID.AOC20i:
                    return EAOCType.AOC20i;
                case Unit_ID.AOC20is:
                    return EAOCType.AOC20is;
                case Unit_ID.AOC20s:
                    return EAOCType.AOC20s;
                case Unit_ID.AOC20dMaster:
                    return EAOCType.AOC20dMaster;
                case Unit_ID.AOC20dSlave:
                    return EAOCType.AOC20dSlave;
            }
            return EAOCType.UNKNOWN;
        }

        /// <summary>
        /// EAOCSamplerType→Unit_IDの変換
        /// サポートされていないモデルであれば、Unit_ID.UNKNOWNを返却.
        /// </summary>
        public Unit_ID ToNCBMUnitID(EAOCSamplerType aocSamplerModel)
        {
            // Only AOC20s converts, giving the same Unit_ID.AOC20s that the EAOCType overload
            // gives for EAOCType.AOC20s.
            switch (aocSamplerModel)
            {
                case EAOCSamplerType.AOC20s:
                    return Unit_ID.AOC20s;
            }
            return Unit_ID.UNKNOWN;
        }

        /// <summary>
        /// Unit_ID→EAOCSamplerTypeの変換
        /// IDの解析なので、最上位16bitは不要。
        /// サポートされていないモデルであれば、EAOCSamplerType.NONEを返却.
        /// </summary>
        public EAOCSamplerType ToAOCSampler(Unit_ID unit_ID)
        {
            switch(unit_ID)
            {
                case Unit_ID.AOC20s:
                    return EAOCSamplerType.AOC20s;
            }
            // Unmatched units give NONE rather than an UNKNOWN member.
            return EAOCSamplerType.NONE;
        }

        /// <summary>
        /// EAOCTypeから、AOC型式情報の数値を作る
        /// </summary>
        public uint ToAOCValue(EAOCType aocType)
        {
            // An unsupported AOC type gives Unit_ID.UNKNOWN here, which is still shifted and returned
            // with no sub-code set.
            Unit_ID unitID = this.ToNCBMUnitID(aocType);
            // After the cast, only the low 16 bits of the Unit_ID value survive the left shift
            // into the upper half.
            uint unitIDsetting = (uint)unitID;                      //GC 2030は最上位16bit、2025互換は下位16bit
            unitIDsetting = unitIDsetting << 16;
            // The switch runs on the mapped unit, so the sub-code is 1 to 4 for AOC20i, AOC20is,
            // AOC20dMaster and AOC20dSlave. For example, AOC20is gives ((uint)Unit_ID.AOC20is <<
            // 16) | 2, while AOC20s and UNKNOWN keep a low half of 0.
            switch(unitID)
            {
                case Unit_ID.AOC20i:
                    unitIDsetting |= 1;

                    break;
                case Unit_ID.AOC20is:
                    unitIDsetting |= 2;
                    break;
                case Unit_ID.AOC20dMaster:
                    unitIDsetting |= 3;
                    break;
                case Unit_ID.AOC20dSlave:
                    unitIDsetting |= 4;
                    break;
                default:        //サンプラとの共有はAOCType.AOC20s(==Unit_ID.AOC20s)のみ
                    break;
            }
            return unitIDsetting;
        }
        #endregion
    }
}
