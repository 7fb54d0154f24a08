/*
 * Builds a resolved copy of a struct in which each leaf keeps its current value if its own
 * validation passes and otherwise takes its default. Nested structs are resolved recursively. The
 * result comes from CreateChanged on the source struct.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// ユーザの設定とデフォルトを適切にマージ・解決を行うクラス
    /// 妥当な設定値はユーザの設定値を使用し、
    /// それ以外はデフォルトの設定を使用して新規のデータを返却する
    /// </summary>
    public class DefaultDataResolver : IDataResolver
    {
        /// <summary>
        /// Returns null when CreateChanged does not produce a struct.
        /// </summary>
        public IIDDataStruct CreateResolved(IIDDataStruct srcCommandData)
        {
            var resolved = GetResolvedValue(srcCommandData);
            return srcCommandData.CreateChanged(resolved) as IIDDataStruct;
        }

        private IValueAbstruct GetResolvedValue(IIDDataStruct srcCommandData)
        {
            // A struct whose value is not an IValueStruct resolves to null; for a nested struct,
            // that null is placed in the parent's list.
            var srcValue = srcCommandData.GetValue() as IValueStruct;
            if (srcValue == null)
            {
                return null;
            }

            // Values are gathered in member enumeration order, with one value per member, matching
            // what IValueStruct.CreateChanged expects.
            var resolvedValues = new List<IValueAbstruct>();
            foreach (var srcData in srcCommandData)
            {
                var srcStructData = srcData as IIDDataStruct;
                if (srcStructData != null)
                {
                    var tempValueStruct = GetResolvedValue(srcStructData);
                    resolvedValues.Add(tempValueStruct);
                    continue;
                }
                var srcMetaData = srcData as IIDMetaData;
                var result = srcMetaData.Validate();
                // For example, a value of 12 with an allowed range of 0 to 10 fails validation, so
                // the default is used in its place.
                var target = result.GetResult() ? srcData.GetValue() : srcData.GetDefault();
                resolvedValues.Add(target);
            }
            return srcValue.CreateChanged(resolvedValues.ToArray());
        }
    }
}
