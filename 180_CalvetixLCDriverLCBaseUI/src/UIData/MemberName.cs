/*
 * Returns the member name from a lambda's body, so property names can be taken from code rather
 * than string literals.
 */
using System;
using System.Linq.Expressions;

namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    /// <summary>
    /// プロパティ名を式から取り出します(MemberName&lt;T&gt;.Get(x =&gt; x.Prop) は "Prop")。
    /// </summary>
    public static class MemberName<T>
    {
        public static string Get(Expression<Func<T, object>> expression)
        {
            Expression body = expression.Body;
            // 値型のプロパティは object への変換に包まれる
            UnaryExpression convert = body as UnaryExpression;
            if (convert != null)
            {
                body = convert.Operand;
            }
            // Any other body, such as a method call x => x.ToString(), fails this cast with
            // InvalidCastException.
            return ((MemberExpression)body).Member.Name;
        }
    }
}
