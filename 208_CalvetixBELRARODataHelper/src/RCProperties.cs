/*
 * Static factories that return three kinds of IUCKeyValueCollection: a plain KeyValueCollection,
 * an RCProperty_List built from one descriptor, and an RCProperty_Struct built from an array of
 * descriptors.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    public class RCProperties
    {

        /// <summary>
        /// 『入出力変数』の集合を生成
        /// </summary>
        public static IUCKeyValueCollection CreateCollection()
        {
            return new KeyValueCollection();
        }

        /// <summary>
        /// 『入出力変数(list型)』を生成
        /// </summary>
        /// <remarks>
        /// listには特定のエントリ以外を追加できない。
        /// </remarks>
        /// <param name="entry">入出力変数を識別する記述子</param>
        public static IUCKeyValueCollection CreateList(IUCKeyIdentification entry)
        {
            return new RCProperty_List(entry);
        }

        /// <summary>
        /// 『入出力変数(struct型)』を生成
        /// </summary>
        /// <param name="entryDescs">格納する『メソッドパラメータ』記述子の配列</param>
        public static IUCKeyValueCollection CreateStruct(IUCKeyIdentification[] entryDescs)
        {
            // The struct copies this array into its own list, so later changes to the caller's
            // array do not change which IDs it accepts.
            return new RCProperty_Struct(entryDescs);
        }

    }

}
