/*
 * Adds a time-program property for module port A to the generic property manager for MethodDataB,
 * next to the simple properties loaded from string resources. The time-program handler decides
 * which property IDs belong to the time program. SetValue, CheckSetValue and GetValue send those
 * IDs to the handler and pass every other ID to the base class. The time-program description is
 * kept in _timeProgramDesc and _descDictEx, and description and resource lookups add it to the
 * base results. GetDescription and GetDescriptions read _timeProgramDesc, so
 * LoadPropertyDescriptionComplexType must run before either of them is called.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// B機用プロパティマネージャです。
    /// </summary>
    public class MethodPropertyManagerB : UCPropertiyManager<MethodDataB>
    {
        /// <summary>
        /// 対応するLCモデル
        /// </summary>
        private EnumSubControllerType _model = EnumSubControllerType.OptionBoxVpB;

        /// <summary>
        /// ポートあたりのタイムプログラム管理構造体
        /// </summary>
        private ITimeProgramHandler _timeProgramHandler;

        /// <summary>
        /// タイムプログラム用識別文字列の型情報
        /// </summary>
        private IUCKeyIdentification _timeProgramDesc;

        /// <summary>
        /// 複合型の型情報
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodPropertyManagerB()
        {
            // The handler is built here as well, so value routing works even before the complex
            // descriptions are loaded.
            var builder = TimeProgramHandler.GetBuilder();
            this._timeProgramHandler = builder.CreateSubconTimeProgramDataHandler( EnumModulePort.A );
            this._descDictEx = new Dictionary<string,IUCKeyIdentification>();
        }

		/// <summary>
		/// 文字列リソースとモデルデータからなる型情報をロードします
		/// </summary>
		protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			System.Resources.ResourceManager namedstrings = Resources.NamedStrings.ResourceManager;
			System.Resources.ResourceManager descirptions = ValDat.Subcon_Method.ResourceManager;
			// Named strings are loaded before the descriptions, which come from the Subcon_Method
			// resource.
			this.LoadNamedStrings( namedstrings );
			this.LoadDescriptions( descirptions );
		}
        
        /// <summary>
        /// 複合型の型情報をロードします。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            this._timeProgramDesc = null;

            // A fresh port-A handler replaces the one from the constructor, and the description is
            // taken from this same handler, so its ID matches what IsTimeProgramProperty
            // recognizes.
            var builder = TimeProgramHandler.GetBuilder();
            this._timeProgramHandler = builder.CreateSubconTimeProgramDataHandler( EnumModulePort.A );
            
            this._timeProgramDesc = this._timeProgramHandler.CreateTimePropramDescription();
            // The indexer overwrites any earlier entry, so loading again replaces the description
            // instead of throwing on a duplicate key.
            this._descDictEx[this._timeProgramDesc.ID] = this._timeProgramDesc;
        }

		/// <summary>
		/// 指定したIDを識別する文字列を取得します
		/// </summary>
		/// <param name="id">IDを指定します</param>
		public override IUCKeyIdentification GetDescription( string id )
		{
			// A null or empty ID returns null without consulting the base class.
			if ( String.IsNullOrEmpty( id ) ) {
				return null;
			}


            // The time-program ID is checked before the base lookup, so it is answered here.
            if ( this._timeProgramDesc.ID.Equals( id ) ) {
                return this._timeProgramDesc;
            }

			return base.GetDescription( id );
		}
        
        /// <summary>
        /// 指定したカテゴリを識別する文字列の配列を取得します
        /// </summary>
        public override IUCKeyIdentification[] GetDescriptions( string category )
        {
            var descs = base.GetDescriptions( category );
            // The time-program description is appended whatever the category is. For example,
            // three base descriptions give an array of four, with the time program at index 3.
            var list = new IUCKeyIdentification[descs.Length + 1];

            descs.CopyTo( list, 0 );
            list[descs.Length] = this._timeProgramDesc;

            return list;
        }

        /// <summary>
        /// 指定のデータセットに対して指定の設定値を書き込みます。
        /// </summary>
        /// <param name="dst">設定先のデータセットを指定します。</param>
        /// <param name="value">設定値を指定します。</param>
        /// <returns>実行結果を返します。</returns>
        public override IUCResourceResult SetValue( MethodDataB dst, IUCKeyValue value )
        {
            // CreateTimeProgram reports its status through ret. dst is changed and a change is
            // notified only when a program is returned, but the status is returned in either case.
            if ( this._timeProgramHandler.IsTimeProgramProperty( value.ID ) ) {
                var ret = EResourceResult.Unavailable;
                var newProgram = this._timeProgramHandler.CreateTimeProgram( value, out ret );
                if ( newProgram != null ) {
                    dst.TimeProgram = newProgram;
                    this.NotifyPropertyChanged( dst, value.ID );
                }

                return UCResourceResult.Create( ret );
            }

            return base.SetValue( dst, value );
        }

        /// <summary>
        /// 指定したプロパティの値をコピーします。
        /// </summary>
        /// <param name="dst">書き込み先のデータセットを指定します。</param>
        /// <param name="src">読み込み元のデータセットを指定します。</param>
        public override void SetPropertyValue( MethodDataB dst, MethodDataB src )
        {
            base.SetPropertyValue( dst, src );
            // The base copies the simple properties first, then the time program is assigned
            // separately because the base copy does not handle it.
            dst.TimeProgram = src.TimeProgram;
        }
        
        /// <summary>
        /// 指定したデータセットから指定のIDの情報を取得します。
        /// </summary>
        /// <param name="src">取得元のデータセットを指定します。</param>
        /// <param name="ID">IDを指定します。</param>
        /// <param name="value">取得値を受け取る参照を指定します。</param>
        /// <returns>実行結果を返します。</returns>
        public override IUCResourceResult GetValue( MethodDataB src, string ID, out IUCKeyValue value )
        {
            if ( this._timeProgramHandler.IsTimeProgramProperty( ID ) ) {
                // A null value from the handler becomes Unavailable, and the out value stays null.
                value = this._timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
                if ( value == null ) {
                    return UCResourceResult.Unavailable;
                }

                return UCResourceResult.OK;
            }

            return base.GetValue( src, ID, out value );
        }
        
        /// <summary>
        /// 指定のデータセットに指定の設定値を書き込み可能かを確認します
        /// </summary>
        /// <param name="dst">設定先のデータセットを指定します。</param>
        /// <param name="value">設定値を指定します。</param>
        /// <returns>実行結果を返します。</returns>
        public override IUCResourceResult CheckSetValue( MethodDataB dst, IUCKeyValue value )
        {
            if ( this._timeProgramHandler.IsTimeProgramProperty( value.ID ) ) {
                var ret = EResourceResult.Unavailable;
                // The program is built only to get its status. dst is left unchanged and the new
                // program is discarded.
                var newProgram = this._timeProgramHandler.CreateTimeProgram( value, out ret );
                return UCResourceResult.Create( ret );
            }

            return base.CheckSetValue( dst, value );
        }
        
        /// <summary>
        /// 指定したデータセットにデフォルト値を設定します。
        /// </summary>
        /// <param name="dst">設定先のデータセットを指定します。</param>
        public override void SetDefaultPropertyValue( MethodDataB dst )
        {
            base.SetDefaultPropertyValue( dst );

            // The model is set after the base defaults, so it replaces any model value those
            // defaults assigned.
            dst.Model = this._model;
        }

        /// <summary>
        /// 指定したプロパティにアクセス可能かを確認します
        /// </summary>
        /// <param name="id">取得対象のプロパティのIDを指定します。</param>
        public override IUCResourceResult CheckResource( string id )
        {
            // IDs registered in _descDictEx, such as the time program's ID, are reported as
            // available before the base check runs.
            if ( this._descDictEx.ContainsKey( id ) ) {
                return UCResourceResult.OK;
            }

            return base.CheckResource( id );
        }
    }
}
