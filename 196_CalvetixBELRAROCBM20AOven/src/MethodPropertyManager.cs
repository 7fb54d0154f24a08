/*
 * Manages column oven method properties. Their descriptions are built from a base table, a
 * model-specific table and optional left and right valve tables, and a time program property is
 * handled apart through a handler built from model, port and valve models. SetValue, GetValue and
 * CheckSetValue send every ID the handler recognizes to that handler and every other ID to the
 * base class. Model, ModulePort and the valve settings are only read when the description load
 * methods run, so they must be set first. The handler built in the constructor uses the field
 * defaults, and the time program description stays null until LoadPropertyDescriptionComplexType
 * has run.
 */
namespace Calvetix.BELRARO.CBM20A.Oven
{
    using System;
    using System.Collections.Generic;
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using Calvetix.BELRARO.CBM20A.CommonData;
	using Calvetix.BELRARO.CBM20A.LCBase;
    using Calvetix.BELRARO.DataHelper;
    
    /// <summary>
    /// カラムオーブンのメソッドプロパティを管理するクラスです。
    /// </summary>
	public class MethodPropertyManager : RCPropertiyManager<MethodData>
    {
        #region Variables
		/// <summary>
		/// Default model. It feeds the constructor's handler and is stamped onto each MethodData by
		/// SetDefaultPropertyValue.
		/// </summary>
		private EnumOvenType _model = EnumOvenType.CTO30A;
        private EnumModulePort _port = EnumModulePort.A;
		/// <summary>
		/// The installed flags only decide whether valve description tables are loaded. The time
		/// program handler receives the valve models, never these flags.
		/// </summary>
		private bool _valveL_Installed = false;
        private EnumOvenValveType _valveL_Model = EnumOvenValveType.None;
        private bool _valveR_Installed = false;
        private EnumOvenValveType _valveR_Model = EnumOvenValveType.None;

        /// <summary>
        /// Decides which IDs belong to the time program and converts between key-values and lists
        /// of TimeProgramData.
        /// </summary>
        private ITimeProgramHandler _timeProgramHandler;
        /// <summary>
        /// Null until LoadPropertyDescriptionComplexType runs. GetDescription and GetDescriptions
        /// dereference or append it.
        /// </summary>
        private IUCKeyIdentification _timeProgramDesc;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public MethodPropertyManager()
        {
            // No property can be set before the constructor, so this handler always reflects
            // CTO30A, port A and no valves. It is rebuilt later with current settings.
            ITimeProgramHandlerBuilder Builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = Builder.CreateOvenTimeProgramDataHandler(
                                                                            _model, 
                                                                            _port,
                                                                            _valveL_Model, 
                                                                            _valveR_Model);
        }
        #endregion

        #region Override methods
        /// <summary>
        /// ResourceManagerを設定します。
        /// </summary>
		protected sealed override void LoadPropertyDescriptionSimpleType()
        {
			System.Resources.ResourceManager RST = Resources.NamedStrings.ResourceManager;
			System.Resources.ResourceManager RMBase = ValDat.OvenMethod.ResourceManager;
			System.Resources.ResourceManager RM_Oven = null;
            System.Resources.ResourceManager RM_ValveL = null;
            System.Resources.ResourceManager RM_ValveR = null;

            // A model other than these two leaves RM_Oven null, and only the base tables get
            // loaded.
            switch (this.Model)
            {
                case EnumOvenType.CTO30A:
                {
                    RM_Oven = ValDat.CTO30A_Method.ResourceManager;
                    break;
                }

                case EnumOvenType.CTO20AC:
                {
                    RM_Oven = ValDat.CTO20AC_Method.ResourceManager;
                    break;
                }
            }

            if (this.ValveL_Installed)
            {
                switch (this.ValveL_Model)
                {
                    // FCV14AH selects the RVL6 table, and FCV12AH and FCV32AH share RVL2. Any
                    // other type, including None, loads no left valve table even when installed.
                    case EnumOvenValveType.FCV14AH:
                        {
                            RM_ValveL = ValDat.RVL6_Method.ResourceManager;
                            break;
                        }

                    case EnumOvenValveType.FCV12AH:
                    case EnumOvenValveType.FCV32AH:
                        {
                            RM_ValveL = ValDat.RVL2_Method.ResourceManager;
                            break;
                        }
                }
            }

            // Same mapping for the right valve using the RVR tables. The left and right valves are
            // decided independently.
            if (this.ValveR_Installed)
            {
                switch (this.ValveR_Model)
                {
                    case EnumOvenValveType.FCV14AH:
                        {
                            RM_ValveR = ValDat.RVR6_Method.ResourceManager;
                            break;
                        }

                    case EnumOvenValveType.FCV12AH:
                    case EnumOvenValveType.FCV32AH:
                        {
                            RM_ValveR = ValDat.RVR2_Method.ResourceManager;
                            break;
                        }
                }
            }

            // Tables are loaded in a fixed order: named strings, base, oven model, left valve,
            // right valve. Tables left null are skipped.
            base.LoadNamedStrings(RST);
            base.LoadDescriptions(RMBase);

            if (RM_Oven != null) { base.LoadDescriptions(RM_Oven); }
            if (RM_ValveL != null) { base.LoadDescriptions(RM_ValveL); }
            if (RM_ValveR != null) { base.LoadDescriptions(RM_ValveR); }
        }
        
        /// <summary>
        /// 複合型解析搭載プロパティ定義のロードを行います。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Cleared first, so a failure while building the new handler leaves no description
            // from the old configuration behind.
            _timeProgramDesc = null;
            ITimeProgramHandlerBuilder Builder = TimeProgramHandler.GetBuilder();
            // Rebuilt from the current fields, so changes to Model, ModulePort or the valve models
            // after construction take effect only here.
            _timeProgramHandler = Builder.CreateOvenTimeProgramDataHandler(
                                                                               _model,
                                                                               _port,
                                                                               _valveL_Model,
                                                                               _valveR_Model);

            _timeProgramDesc = _timeProgramHandler.CreateTimePropramDescription();
        }

        /// <summary>
        /// 明示的なプロパティ初期化を行います。
        /// 通常のTypeConverterアトリビュートでは、構造体等の内部処理が心配な為、
        /// 克服しました。
        /// </summary>
        /// <param name="dst">メソッドプロパティインスタンス</param>
		public override void SetDefaultPropertyValue(MethodData dst)
        {
            base.SetDefaultPropertyValue(dst);
			// Model is applied after the base defaults so it overrides whatever the base set.
			dst.Model = _model;
        }

        /// <summary>
        /// 明示的なプロパティ設定を行います。 
        /// 構造体等、リフレクションでは設定がうまくいかない時でも対応できる様に修正しました。
        /// </summary>
        /// <remarks>
        /// 現状、設計と別の形になっていますが、複合型プロパティの扱いに
        /// ついて今回は実験的なケースな為、モジュールの設計面から継承させて頂いています。
        /// クラスの追加による煩雑化は避けるのが常識的判断と考え、以下の様にしています。
        /// </remarks>
        /// <param name="dst">メソッドプロパティインスタンス</param>
        /// <param name="src">設定值を持ったプロパティインスタンス</param>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {

            base.SetPropertyValue(dst, src);
            // TimeProgram is assigned separately after the base copy. Being a List reference, it
            // is shared by dst and src afterwards, not duplicated.
            dst.TimeProgram = src.TimeProgram;
        }

        /// <summary>
        /// IDからプロパティの説明を取得します。
        /// </summary>
        /// <param name="id">プロパティランタイム I</param>
        /// <returns>プロパティ説明IF</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // Null or empty IDs return before _timeProgramDesc is touched.
            if(string.IsNullOrEmpty(id))
            {
                return null;
            }

            // The time program ID is matched before any base lookup, so it takes precedence over a
            // base entry with the same ID.
            if(_timeProgramDesc.ID.Equals(id))
            {
                return _timeProgramDesc;
            }

            return base.GetDescription(id);
        }

        /// <summary>
        /// カテゴリから一括して、プロパティの説明を取得します。
        /// </summary>
        /// <param name="category">カテゴリ名称</param>
        /// <returns>プロパティ説明IF配列</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // The time program description is appended whatever the category is. For example, 3
            // base entries give an array of 4 with the time program at index 3.
            IUCKeyIdentification[] Arrays = base.GetDescriptions(category);
            IUCKeyIdentification[] Newarrays = new IUCKeyIdentification[Arrays.Length + 1];

            Arrays.CopyTo(Newarrays, 0);
            Newarrays[Arrays.Length] = _timeProgramDesc;

            return Newarrays;
        }

        /// <summary>
        /// 名称的なオーブン時間プログラムに実装を行います。
        /// </summary>
        /// <param name="dst">メソッドプロパティインスタンス</param>
        /// <param name="value">キーインスタンス</param>
        /// <returns>設定結果</returns>
        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            if(_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult Result;
                // A null program leaves dst unchanged and raises no notification, but the
                // handler's Result is still reported to the caller.
                List<TimeProgramData> Program = _timeProgramHandler.CreateTimeProgram(value, out Result);
                if(Program != null)
                {
                    dst.TimeProgram = Program;
                    // Notification fires only after the new list is stored, so listeners see the
                    // updated value.
                    NotifyPropertyChanged(dst, value.ID);
                }
                return RCResourceResult.Create(Result);
            }

            return base.SetValue(dst, value);
        }

        /// <summary>
        /// 名称的なオーブン時間プログラムに実装を行います。
        /// </summary>
        /// <param name="src">メソッドプロパティインスタンス</param>
        /// <param name="ID">ターゲットID</param>
        /// <param name="value">キーインスタンス</param>
        /// <returns>取得結果</returns>
        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            if (_timeProgramHandler.IsTimeProgramProperty(ID))
            {
                // A null conversion result is reported as Unavailable, with value left null for
                // the caller.
                value = _timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
                if(value == null)
                {
                    return RCResourceResult.Unavailable;
                }

                return RCResourceResult.OK;
            }

            return base.GetValue(src, ID, out value);
        }

        /// <summary>
        /// 名称的なオーブン時間プログラムに実装を行います。
        /// </summary>
        /// <param name="dst">メソッドプロパティインスタンス</param>
        /// <param name="value">キーインスタンス</param>
        /// <returns>設定結果</returns>
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult Result;
                // Parses exactly as SetValue does but discards the list, so dst is never changed
                // and only the validation result is returned.
                _timeProgramHandler.CreateTimeProgram(value, out Result);
                return RCResourceResult.Create(Result);
            }

            return base.CheckSetValue(dst, value);
        }
        #endregion 

        #region Properties
        /// <summary>
        /// Model info
        /// </summary>
        public EnumOvenType Model
        {
            get
            {
                return _model;
            }

            set
            {
                _model = value;
            }
        }

        /// <summary>
        /// The port is used only when the time program handler is built. The description tables
        /// chosen in LoadPropertyDescriptionSimpleType do not depend on it.
        /// </summary>
        public EnumModulePort ModulePort
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        /// <summary>
        /// ValveL installed info
        /// </summary>
		public bool ValveL_Installed
        {
            get
            {
                return _valveL_Installed;
            }
            
            set
            {
                _valveL_Installed = value;
            }
        }

        /// <summary>
        /// ValveR installed info
        /// </summary>
		public bool ValveR_Installed
        {
            get
            {
                return _valveR_Installed;
            }

            set
            {
                _valveR_Installed = value;
            }
        }

        /// <summary>
        /// ValveL Model
        /// </summary>
        public EnumOvenValveType ValveL_Model
        {
            get
            {
                return _valveL_Model;
            }

            set
            {
                _valveL_Model = value;
            }
        }

        /// <summary>
        /// ValveR Model
        /// </summary>
        public EnumOvenValveType ValveR_Model
        {
            get
            {
                return _valveR_Model;
            }

            set
            {
                _valveR_Model = value;
            }
        }
        #endregion
    }
}
