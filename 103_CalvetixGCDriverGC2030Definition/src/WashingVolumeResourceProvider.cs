/*
 * Supplies display strings for enum values by adding a suffix to the lookup key and delegating the
 * lookup. WashingVolumeResourceProvider appends the syringe size to the enum name and queries a
 * GCZEnumResourceProvider, so one enum can show different text per syringe size.
 * GCZRelayStatusResourceProvider instead appends the relay type to the enum value and queries a
 * DefaultEnumResourceProvider over EnumResource.ResourceManager, with both a localized and an
 * invariant lookup. Each provider takes its suffix source in the constructor and keeps it for its
 * lifetime.
 */
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.GC2030Definitions
{
    public class WashingVolumeResourceProvider : IEnumResourceProvider
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="syringeSize">注入シリンジサイズ</param>
        public WashingVolumeResourceProvider(AOCSyringeSize syringeSize)
        {
            _syringeSize = syringeSize;
        }

        private AOCSyringeSize _syringeSize;

        private GCZEnumResourceProvider _enumProvider = new GCZEnumResourceProvider();

        public string Get(string enumName, string enumValue)
        {
            // The suffix goes on the enum name, not the value: name N with a syringe size whose
            // ToString() is S becomes the key N_S, and enumValue is passed through unchanged.
            return _enumProvider.Get(enumName + "_" + _syringeSize.ToString(), enumValue);
        }
    }

    public class GCZRelayStatusResourceProvider : IEnumResourceProvider
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="relayType">リレー種類</param>
        public GCZRelayStatusResourceProvider(EGCRelayType relayType)
        {
            _relayType = relayType;
        }


        private EGCRelayType _relayType;
        
        /// <summary>
        /// Built on EnumResource.ResourceManager, so relay keys resolve against that resource set
        /// rather than through GCZEnumResourceProvider.
        /// </summary>
        private DefaultEnumResourceProvider _defaultProvider = new DefaultEnumResourceProvider(Calvetix.GCDriver.GC2030Definitions.EnumResource.ResourceManager);

        /// <summary>
        /// 与えられた列挙名と列挙値(どちらも、識別子)から、列挙表示文字列を取得します。
        /// </summary>
        /// <param name="enumName">列挙名 識別子</param>
        /// <param name="enumValue">列挙値 識別子</param>
        /// <returns>与えられた列挙識別子からグローバリゼーションを行いその言語での表現を返します。取得できない場合は null を返します。</returns>
        public string Get(string enumName, string enumValue)
        {

            // With PtAPtB and value Ready the key becomes Ready_PtAPtB, and with OnOff it becomes
            // Ready_OnOff; an undefined relay number such as 2 formats as its digits, giving
            // Ready_2.
            string relayTypedValue = enumValue + "_" + _relayType.ToString();

            return _defaultProvider.Get(enumName, relayTypedValue);
        }

        /// <summary>
        /// 与えられた列挙名と列挙値(どちらも、識別子)から、列挙表示文字列を取得します。
        /// </summary>
        /// <param name="enumName">列挙名 識別子</param>
        /// <param name="enumValue">列挙値 識別子</param>
        /// <returns>与えられた列挙識別子からグローバリゼーションを行いその言語での表現を返します。取得できない場合は null を返します。</returns>
        public string GetInvariant(string enumName, string enumValue)
        {

            // Builds the same suffixed value as Get, so Get and GetInvariant always query the same
            // key.
            string relayTypedValue = enumValue + "_" + _relayType.ToString();

            return _defaultProvider.GetInvariant(enumName, relayTypedValue);
        }

    }
}
