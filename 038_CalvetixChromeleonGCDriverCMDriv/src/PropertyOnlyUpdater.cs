/*
 * Copies the new value carried by a Chromeleon set-property event onto the property that raised
 * it, taking the typed path that matches the property's symbol type. Only integer, double and
 * string properties are handled; any other type leaves the property unchanged.
 */
using System;
using Dionex.Chromeleon.Symbols;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>値のセットのみを行う任意プロパティ更新処理クラス
    /// </summary>
    public class PropertyOnlyUpdater
    {
        /// <summary>EventArgs
        /// </summary>
        private SetPropertyEventArgs _args;
        

        /// <summary>コンストラクタ
        /// </summary>
        /// <param name="args">プロパティセットイベントの情報</param>
        public PropertyOnlyUpdater(SetPropertyEventArgs args)
        {
            // The event is kept as given and read only when Update runs.
            this._args = args;
        }

        /// <summary>SetPropertyの値をプロパティに反映
        /// </summary>
        public void Update()
        {
            // Both the event arguments and the property must cast to the matching typed
            // interfaces; if either cast fails, the update is skipped silently instead of
            // throwing.
            if( _args.Property.Type == SymbolType.Int ){
                var intArgs = this._args as SetIntPropertyEventArgs;
                var intProperty = this._args.Property as IIntProperty;
                if( intArgs == null || intProperty == null ){
                    return;
                }

                intProperty.Update(intArgs.NewValue);
            }
            else if( _args.Property.Type == SymbolType.Double ){
                var doubleArgs = this._args as SetDoublePropertyEventArgs;
                var doubleProperty = this._args.Property as IDoubleProperty;
                if( doubleArgs == null || doubleProperty == null ){
                    return;
                }

                doubleProperty.Update(doubleArgs.NewValue);
            }
            else if( _args.Property.Type == SymbolType.String ){
                var stringArgs = this._args as SetStringPropertyEventArgs;
                var stringProperty = this._args.Property as IStringProperty;
                if( stringArgs == null || stringProperty == null ){
                    return;
                }

                stringProperty.Update(stringArgs.NewValue);
            }
        }
    }
}
