/*
 * Supplies property descriptions, defaults and value access for detector methods. Model, port and
 * the recycle-valve flag decide which resource descriptions load and which time program handler is
 * built, so they must be set before descriptions are loaded. Extra descriptions such as the time
 * program one sit in a separate dictionary that is checked before the base class in lookups,
 * resource checks and value checks. Reads and writes of the time program property go to the
 * handler, which converts between the key value and the method's TimeProgram list; every other
 * property falls through to the base class.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.RID.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// メソッドプロパティブラウザ項目管理クラス
    /// </summary>
    public class MethodPropertyManager : UCPropertiyManager<MethodData>
    {
        /// <summary>
        /// 機種
        /// </summary>
        private EnumRidType _model;
        /// <summary>
        /// RIDの指定
        /// </summary>
        private EnumModulePort _port;
        /// <summary>
        /// リサイクルバルブの使用有無
        /// </summary>
        private bool _useRecycleValve;
        /// <summary>
        /// RIDのモード
        /// </summary>
        private MethodData.EnumMode _mode = MethodData.EnumMode.Analytical;

        /// <summary>
        /// ターゲット番号と説明データのディクショナリ
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;

        /// <summary>
        /// タイムプログラムハンドラ
        /// </summary>
        private ITimeProgramHandler _timeProgramHandler;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodPropertyManager()
            : base()
        {
            // The defaults are RID20A, port A and no recycle valve. The time program handler is
            // built for these values and rebuilt when the descriptions are loaded.
            this._model = EnumRidType.RID20A;
            this._port = EnumModulePort.A;
            this._useRecycleValve = false;
            this._descDictEx = new Dictionary<string, IUCKeyIdentification>();
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            this._timeProgramHandler = builder.CreateRidTimeProgramDataHandler(this._model, this._port);
        }

        /// <summary>
        /// プロパティの説明文の読み込み(単項目用)
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // Named strings load first, then the method descriptions. The recycle valve
            // descriptions load last, and only when UseRecycleValve is true.
            var ns = NamedStrings.ResourceManager;
            var md = ValDat.RidMethod.ResourceManager;
            System.Resources.ResourceManager rs = null;
            System.Resources.ResourceManager tp = null;
            // The model-specific descriptions are loaded only for RID20A, after the common
            // descriptions.
            if (this.Model == EnumRidType.RID20A)
            {
                rs = ValDat.RidMethod.ResourceManager;
            }
            if (this.UseRecycleValve)
            {
                tp = ValDat.RecycleValve_Method.ResourceManager;
            }
            base.LoadNamedStrings(ns);
            base.LoadDescriptions(md);
            if (rs != null)
            {
                base.LoadDescriptions(rs);
            }
            if (tp != null)
            {
                base.LoadDescriptions(tp);
            }
        }

        /// <summary>
        /// プロパティの説明文の読み込み(複合項目用)
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Rebuilds the handler from the current model and port, replacing the one built in the
            // constructor with one that matches values set since then.
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            this._timeProgramHandler = builder.CreateRidTimeProgramDataHandler(this._model, this._port);
            IUCKeyIdentification description = this._timeProgramHandler.CreateTimePropramDescription();
            // Stored under its own ID, so a reload replaces the earlier entry instead of adding a
            // second one.
            this._descDictEx[description.ID] = description;
        }

        /// <summary>
        /// デフォルト値を設定する
        /// </summary>
        /// <param name="dst">設定対象</param>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            // Base defaults are applied first, then Model is overwritten with this manager's
            // model.
            base.SetDefaultPropertyValue(dst);
            dst.Model = this.Model;
        }

        /// <summary>
        /// データをコピーする
        /// </summary>
        /// <param name="dst">コピー先</param>
        /// <param name="src">コピー元</param>
        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);
            // Assigns the list reference, so dst and src share one TimeProgram list afterwards.
            // MethodData.Clone, by contrast, copies the entries.
            dst.TimeProgram = src.TimeProgram;
        }

        /// <summary>
        /// 説明データを取得する
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>対応する説明データ。存在しなければnull</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // Null or empty IDs return null without asking the base class. For any other ID, an
            // extra description takes precedence over a base description with the same ID.
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }
            IUCKeyIdentification description;
            if (this._descDictEx.TryGetValue(id, out description))
            {
                return description;
            }
            return base.GetDescription(id);
        }

        /// <summary>
        /// プロパティカテゴリ単位で説明データを取得する
        /// </summary>
        /// <param name="category">プロパティカテゴリ</param>
        /// <returns>説明データ</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // Base descriptions for the category come first, followed by every extra description
            // whatever its category. For example, three base entries plus the time program
            // description give four entries.
            IUCKeyIdentification[] descs0 = base.GetDescriptions(category);
            IUCKeyIdentification[] descs1 = new IUCKeyIdentification[this._descDictEx.Count];
            int id1 = 0;
            foreach (var item in this._descDictEx)
            {
                descs1[id1] = item.Value;
                id1++;
            }
            IUCKeyIdentification[] descs = new IUCKeyIdentification[descs0.Length + descs1.Length];
            descs0.CopyTo(descs, 0);
            descs1.CopyTo(descs, descs0.Length);
            return descs;
        }

        /// <summary>
        /// 存在確認付き値取得
        /// </summary>
        /// <param name="ID">プロパティID</param>
        /// <param name="src">処理対象</param>
        /// <param name="value">値</param>
        /// <returns>結果</returns>
        public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            // If the handler returns null, the result is Unavailable and value stays null.
            if (this._timeProgramHandler.IsTimeProgramProperty(ID))
            {
                value = this._timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
                if (value == null)
                {
                    return UCResourceResult.Unavailable;
                }
                else
                {
                    return UCResourceResult.OK;
                }
            }
            return base.GetValue(src, ID, out value);
        }

        /// <summary>
        /// 値設定
        /// </summary>
        /// <param name="dst">処理対象</param>
        /// <param name="value">設定値</param>
        /// <returns>結果</returns>
        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            // The handler parses the key value into a new list. When parsing yields no list, dst
            // keeps its time program and no change is notified, but the handler's result is still
            // returned.
            if (this._timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult rs;
                List<TimeProgramData> program = this._timeProgramHandler.CreateTimeProgram(value, out rs);
                if (program != null)
                {
                    dst.TimeProgram = program;
                    this.NotifyPropertyChanged(dst, value.ID);
                }
                return UCResourceResult.Create(rs);
            }
            return base.SetValue(dst, value);
        }

        /// <summary>
        /// 設定可能確認付き値設定
        /// </summary>
        /// <param name="dst">処理対象</param>
        /// <param name="value">設定値</param>
        /// <returns>結果</returns>
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            // Parses only to obtain the result. The created program is discarded and dst is not
            // touched.
            if (this._timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult rs;
                this._timeProgramHandler.CreateTimeProgram(value, out rs);
                return UCResourceResult.Create(rs);
            }
            // Other extra descriptions are checked against their own limits rather than through
            // the base class.
            if (this._descDictEx.ContainsKey(value.ID))
            {
                return UCPropertyDescription.CheckSetValue(this._descDictEx[value.ID], value);
            }
            return base.CheckSetValue(dst, value);
        }

        /// <summary>
        /// プロパティ定義の有無の確認
        /// </summary>
        /// <param name="id">プロパティID</param>
        /// <returns>有無</returns>
        public override IUCResourceResult CheckResource(string id)
        {
            // IDs in the extra dictionary count as defined even when the base class has no
            // description for them.
            if (this._descDictEx.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }
            return base.CheckResource(id);
        }

        /// <summary>
        /// Read when descriptions load, when the time program handler is rebuilt, and when defaults
        /// are set.
        /// </summary>
        public EnumRidType Model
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
        /// Used only when the time program handler is built, so a change takes effect the next time
        /// descriptions are loaded.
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
        /// Read only while simple descriptions load, so it has to be set before loading.
        /// </summary>
        public bool UseRecycleValve
        {
            get
            {
                return _useRecycleValve;
            }
            set
            {
                _useRecycleValve = value;
            }
        }

        public MethodData.EnumMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }
    }
}
