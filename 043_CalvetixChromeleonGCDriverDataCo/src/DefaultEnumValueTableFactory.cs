/*
 * Builds a string-to-integer lookup table from the string choices that a driver key identification
 * offers, numbering each choice by its position so that a named value can be turned into an index.
 */
namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    using Calvetix.ChromeleonGCDriver.AbstructInstrument;
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    using System.Diagnostics;

    /// <summary>
    /// 定義されている値リスト作成用のテーブルの雛形を作成します。
    /// </summary>
    [DebuggerStepThrough]
    public class DefaultEnumValueTableFactory : IEnumValueTableFactory
    {
        /// <summary>
        /// 定義されている値リストの作成をする。
        /// </summary>
        /// <param name="deviceUID">対象となるModuleのUID</param>
        /// <param name="tableID">テーブルのID</param>
        /// <param name="identification">テーブルに定義されている値を持っているドライバ関数</param>
        /// <returns>定義されている値リスト</returns>
        public IEnumValueTable Create(ModuleUniqueID deviceUID, string tableID, IUCKeyIdentification identification)
        {
            IUCKeyIdentificationPossibleValuesString possibleValues = 
                identification as IUCKeyIdentificationPossibleValuesString;

            if (possibleValues != null)
            {
                IUCKeyIdentificationPossibleValuesNamedString[] values =
                    possibleValues.PossibleValues;

                var dynamicTable = new System.Collections.Generic.Dictionary<string, int>();
                int count = 0;
                foreach (IUCKeyIdentificationPossibleValuesNamedString namedValue in values)
                {
                    // Each choice maps to its zero-based position, so choices "A", "B", "C" become
                    // A→0, B→1, C→2. Dictionary.Add throws ArgumentException if two choices share
                    // the same string.
                    dynamicTable.Add(namedValue.Value, count);
                    count++;
                }
                return new EnumValueTableStringInt(tableID, dynamicTable);
            }

            // Identifications that offer no string choices produce null, so callers must check the
            // result.
            return null;
        }
    }
}
