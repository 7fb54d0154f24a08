/*
 * Writes a value from a Chromeleon set-property event straight into the property, choosing the
 * update call by the property's symbol type. Only int, double and string properties are handled;
 * any other type is left unchanged. Each branch casts the event arguments to the class that
 * matches that type.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// DDKのプロパティ更新 非同期用
    /// </summary>
    public class DDKPropertyUpdater
    {
        /// <summary>
        /// プロパティの更新
        /// </summary>
        /// <param name="args"><see cref="SetPropertyEventArgs" />クラスのインスタンス</param>
        public static void UpdatePropertyOnly(SetPropertyEventArgs args)
        {
            // The cast in each branch relies on the event argument class matching the property's
            // symbol type; if they differ, the cast throws InvalidCastException.
            switch (args.Property.Type)
            {
                case SymbolType.Int:
                    var intArgs = (SetIntPropertyEventArgs)args;
                    ((IIntProperty)args.Property).Update(intArgs.NewValue);
                    break;

                case SymbolType.Double:
                    var doubleArgs = (SetDoublePropertyEventArgs)args;
                    ((IDoubleProperty)args.Property).Update(doubleArgs.NewValue);
                    break;

                case SymbolType.String:
                    var strArgs = (SetStringPropertyEventArgs)args;
                    ((IStringProperty)args.Property).Update(strArgs.NewValue);
                    break;
            }
        }
    }
}
