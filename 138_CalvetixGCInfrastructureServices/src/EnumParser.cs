/*
 * Wraps Enum.Parse in a try pattern: success gives the parsed value and true, and any exception
 * gives default(T) and false.
 */
namespace Calvetix.GCInfrastructureServices
{
    using System;

    /// <summary>
    /// Enumパークラス
    /// 文字列からEnumの値への変換処理を行う
    /// </summary>
    public class EnumParser
    {
        #region Methodes

        /// <summary>
        /// Enumの値への変換を行います
        /// </summary>
        /// <param name="stringValue">対象の文字列</param>
        /// <param name="enumValue">変換されたEnumの値</param>
        /// <typeparam name="T">変換するEnumの型</typeparam>
        /// <returns>変換成功の場合はTrue/変換失敗はFalse</returns>
        public bool TryConvertToEnum<T>(string stringValue,out T enumValue)
        {
            // Enum.Parse is case-sensitive here and also accepts numeric text, so "99" yields a
            // value even when no member has that number. A null string, an unknown name or a T
            // that is not an enum all throw and end in the catch.
            try
            {
                // 受け取ったEnumの型にパースして格納する
                enumValue = (T)Enum.Parse(typeof(T), stringValue);
                return true;
            }
            catch
            {
                // パースに失敗した場合、デフォルト値を格納して
                // falseで終了
                enumValue = default(T);
                return false;
            }
        }

        #endregion
    }
}
