/*
 * Extends the generic property manager for MethodDataB so that the time-program property goes to a
 * port-A time-program handler, while every other property falls through to the base class. The
 * handler is created in the constructor and rebuilt in LoadPropertyDescriptionComplexType, which
 * also builds the description held in _timeProgramDesc. GetDescription reads that description, so
 * it relies on the complex load having run first. SetValue and CheckSetValue both parse the
 * incoming key-value with CreateTimeProgram, but only SetValue stores the list and raises a change
 * notification.
 */
using System;
using System.Collections.Generic;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// 「Method」リソースクラスのコンポーネントです
    /// <seealso cref="MethodData" >
    /// </summary>
    public class MethodPropertyManagerB : RCPropertiyManager<MethodDataB>
    {

        #region メンバ変数
        //メソッドの機種情報
        EnumSubControllerType _model = EnumSubControllerType.OptionBoxVpB;
        /// <summary>
        /// Decides which IDs are time-program properties and converts between key-values and
        /// TimeProgramData lists; it is replaced each time complex descriptions are loaded.
        /// </summary>
        ITimeProgramHandler _timeProgramHandler = null;
        /// <summary>
        /// Stays null until LoadPropertyDescriptionComplexType runs.
        /// </summary>
        IUCKeyIdentification _timeProgramDesc = null;
        #endregion //メンバ変数


        // コンストラクタ
        #region MethodPropertyManager(コンストラクタ)
        /// <summary>
        /// タイムプログラムハンドラを生成します
        /// </summary>
        public MethodPropertyManagerB()
        {
   
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            // A handler is built here so that SetValue, GetValue and CheckSetValue can work before
            // any descriptions are loaded.
            _timeProgramHandler = builder.CreateSubconTimeProgramDataHandler(EnumModulePort.A);
        }
        #endregion

        #region LoadPropertyDescriptionSimpleType
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            System.Resources.ResourceManager rmNamedStrings = Calvetix.BELRARO.CBM20A.Subcontroller.Resources.NamedStrings.ResourceManager;
            // Simple descriptions come from two tables: the shared named strings and the
            // Subcon_Method value definitions.
            System.Resources.ResourceManager rmDescriptions = Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.Subcon_Method.ResourceManager;

            base.LoadNamedStrings(rmNamedStrings);
            base.LoadDescriptions(rmDescriptions);

        }
        #endregion

        #region LoadPropertyDescriptionComplexType
        //このメソッドは、PropertyDescriptionを動的に構築したい場合、RCResourcesクラスから呼び出される。
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            _timeProgramDesc = null;
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            // A fresh handler is built so that the description and the handler answering
            // IsTimeProgramProperty come from the same instance.
            _timeProgramHandler = builder.CreateSubconTimeProgramDataHandler(EnumModulePort.A);
            _timeProgramDesc = _timeProgramHandler.CreateTimePropramDescription();

        }
        #endregion

        //情報・値の取得
        #region GetDescription
        public override IUCKeyIdentification GetDescription(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            // The time-program ID is checked before the base lookup, so it wins over any base
            // entry with the same ID; string Equals here is ordinal and case-sensitive.
            if (_timeProgramDesc.ID.Equals(id))
            {
                return _timeProgramDesc;
            }
            return base.GetDescription(id);
        }
        #endregion

        #region GetDescriptions
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            IUCKeyIdentification[] descs = base.GetDescriptions(category);

            // The time-program description is appended for every category. For example, if the
            // base returns 5 descriptions, the array has 6 and the time program sits at index 5.
            IUCKeyIdentification[] ans = new IUCKeyIdentification[descs.Length + 1];
            descs.CopyTo(ans, 0);
            ans[descs.Length] = _timeProgramDesc;
            return ans;
        }
        #endregion

        #region SetValue
        /// <summary>
        /// 指定のプロパティへ代入処理
        /// </summary>
        /// <param name="value">代入値</param>
        /// <param name="dst">対象データ</param>
        /// <returns>
        /// <para>OK iff ID が登録済、value型が一致。value.Visibility がInternalの場合のみ</para>
        /// <para>NotFound iff IDが未登録 </para>
        /// <para>Error iff value型不一致</para>
        /// <para>Internal iff value.Visibility がInternalでない場合</para>
        /// <para>ReadOnly iff 読み取り専用</para>
        /// <para>値制限範囲外はEnumRCValidationResultを返す</para>
        /// </returns>
        public override IUCResourceResult SetValue(MethodDataB dst, IUCKeyValue value)
        {
            EResourceResult result = EResourceResult.OK;

            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                // The handler sets result. If it returns a null list, dst is left unchanged and no
                // notification is raised, but the handler's result is still returned.
                List<TimeProgramData> timeprogram = _timeProgramHandler.CreateTimeProgram(value, out result);
                if (timeprogram != null)
                {
                    dst.TimeProgram = timeprogram;
                    // The notification is raised only after the new list has been assigned, so
                    // listeners see the updated value.
                    base.NotifyPropertyChanged(dst, value.ID);
                }
                return RCResourceResult.Create(result);

            }

            return base.SetValue(dst, value);

        }
        #endregion

        #region SetPropertyValue
        public override void SetPropertyValue(MethodDataB dst, MethodDataB src)
        {
            base.SetPropertyValue(dst, src);
            // The time program is carried over from src after the base properties have been
            // copied.
            dst.TimeProgram = src.TimeProgram;

        }
        #endregion

        #region GetValue
        /// <summary>
        /// 指定のプロパティの値取得処理
        /// </summary>
        /// <param name="ID">SetValueに渡すべきIRCKeyValueのID <seealso cref="Agilent.RapidControl.Utilities.RCDataDefinition"/></param>
        /// <returns>
        /// <para>OK iff IDが登録済み</para>
        /// <para>NotFound iff ID vacant </para>
        /// <para>Unavailable iff タイムプログラムの値が取得できない場合</para>
        /// </returns>
        public override IUCResourceResult GetValue(MethodDataB src, string ID, out IUCKeyValue value)
        {

            if (_timeProgramHandler.IsTimeProgramProperty(ID))
            {
                value = _timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
                // If the handler cannot build a key-value from the stored list, the caller gets
                // Unavailable and value is left null.
                if (value == null)
                {
                    return RCResourceResult.Unavailable;
                }
                return RCResourceResult.OK;
            }

            return base.GetValue(src, ID, out value);

        }
        #endregion

        #region CheckSetValue
        /// <summary>
        /// SetValueメソッドを呼び出す前のプロパティの代入可・不可の判別
        /// </summary>
        /// <param name="value">代入値</param>
        /// <returns>
        /// <para>OK iff ReadOnlyでない</para>
        /// <para>Error iff ReadOnlyのプロパティ</para>
        /// <para>NotFound iff IDが未登録 </para>
        /// <para>Internal iff value.Visibility がInternalでない場合</para>
        /// </returns>
        public override IUCResourceResult CheckSetValue(MethodDataB dst, IUCKeyValue value)
        {
            EResourceResult result = EResourceResult.OK;

            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                // Runs the same conversion as SetValue but discards the list, so only the
                // validation result matters and dst is never touched.
                _timeProgramHandler.CreateTimeProgram(value, out result);
                return RCResourceResult.Create(result);
            }
 
            return base.CheckSetValue(dst, value);

        }
        #endregion

        #region SetDefaultPropertyValue
        // デフォルト値等の設定処理
        public override void SetDefaultPropertyValue(MethodDataB dst)
        {

            base.SetDefaultPropertyValue(dst);

            // The model is assigned after the base defaults, so the base step cannot overwrite it.
            // It is always OptionBoxVpB, since this class never changes _model.
            dst.Model = _model;

        }
        #endregion

    }
}
