/*
 * Extracts the name of the member that a lambda's body accesses, and returns an empty string for
 * any other kind of expression.
 */
namespace Calvetix.GCInfrastructureServices
{
    using System;
    using System.Linq.Expressions;
    using System.Reflection;
    
    /// <summary>
    /// 
    /// プロパティ名の取得用クラス
    /// 
    /// </summary>
    public class PropertyNameGetter
    {
        
        ////////////////////////////////////////////////////////////////////////////////
        //
        //　Public関数
        //
        ////////////////////////////////////////////////////////////////////////////////
        #region Public関数

        /// <summary>
        /// プロパティ名取得関数
        /// </summary>
        /// <typeparam name="T">対象プロパティの型</typeparam>
        /// <param name="expression">対象プロパティの式木</param>
        /// <returns>取得したプロパティ名</returns>
        public string GetName<T>(Expression<Func<T>> expression)
        {
            // () => settings.Timeout gives "Timeout", and fields work the same way. When T is
            // object and the member has a value type, the body is a Convert node rather than a
            // member access, so the result is empty.
            MemberExpression memberExpression = expression.Body as MemberExpression;
            if (memberExpression == null)
            {
                return string.Empty;
            }

            MemberInfo memberInfo = memberExpression.Member;
            if (memberInfo == null)
            {
                return string.Empty;
            }

            return memberInfo.Name;
        }

        #endregion Public関数

    }
}
