/*
 * Exposes two command resources, "Zero" and "Free", through the UniversalControl resource
 * interfaces for one analog module reached via a ControlIF. Description and check calls answer
 * from fixed lists. ExecuteResourceAction is the only member that reaches the hardware connection,
 * and it passes each command the module port number. The batch methods loop over the single-item
 * methods and return arrays in input order, together with a flag that is false when any item is
 * not OK. Property get and set report every ID as unknown.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// 制御用のリソースクラス
    /// </summary>
    internal class DirectControlResources : IUCResourceDescriptions, IUCResources
    {
        #region フィールド

        /// <summary>
        /// Held for the lifetime of the object. Its CbmConnection is read again on every command,
        /// so a connection that is set or cleared later takes effect on the next call.
        /// </summary>
        private ControlIF _control;

        #endregion

        #region IUCResourceDescriptions メンバー

        /// <summary>
        /// 指定のリソースIDの記述情報を返却する。
        /// </summary>
        /// <param name="ID">リソースID。</param>
        /// <returns>リソースID、及びそれに対する記述情報。
        /// 指定のIDが存在しない場合はnullを返却する。</returns>
        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            // String switch matching is exact and case-sensitive, so "zero" falls through to the
            // null return.
            switch (ID)
            {
                case "Zero":
                    return UCPropertyDescription.CreateCommand(ID, "Zero");
                case "Free":
                    return UCPropertyDescription.CreateCommand(ID, "Free");
            }
            return null;
        }

        /// <summary>
        /// 指定カテゴリ名に該当するすべてのリソースIDの記述情報を返却する。
        /// </summary>
        /// <returns></returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            // Every call builds the same two-entry array, Zero then Free, in that order.
            List<IUCKeyIdentification> resList = new List<IUCKeyIdentification>();
            resList.Add(UCPropertyDescription.CreateCommand("Zero", "Zero"));
            resList.Add(UCPropertyDescription.CreateCommand("Free", "Free"));
            return resList.ToArray();
        }

        /// <summary>
        /// 指定のIDに該当する記述情報をまとめて取得する。
        /// </summary>
        /// <param name="IDs"></param>
        /// <returns></returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            // The output keeps one slot per input ID, in the same order. An unknown ID leaves a
            // null entry instead of being dropped, so {"Zero","X"} yields a two-element array
            // whose second item is null.
            List<IUCKeyIdentification> resList = new List<IUCKeyIdentification>();
            foreach (string ID in IDs)
            {
                resList.Add(GetResourceDescription(ID));
            }
            return resList.ToArray();
        }

        #endregion

        #region IUCResources メンバー

        /// <summary>
        /// 指定のリソースIDの状態を取得する。
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public IUCResourceResult CheckResource(string ID)
        {
            // Must name the same IDs as GetResourceDescription and ExecuteResourceAction. A name
            // added to only one of them would be described but reported as unknown, or the
            // reverse.
            if (ID == "Zero" || ID == "Free")
            {
                return UCResourceResult.OK;
            }
            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// 指定のリソースIDの状態をまとめて取得する。
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            results = null;
            // Starts true and can only turn false, so an empty IDs array returns true with an
            // empty results array. {"Zero","Bad"} returns false with results OK, UnknownID.
            bool returnResult = true;
            List<IUCResourceResult> resList = new List<IUCResourceResult>();
            foreach (string ID in IDs)
            {
                IUCResourceResult iresult = CheckResource(ID);
                if (iresult.ResourceResult != EResourceResult.OK)
                {
                    returnResult = false;
                }
                resList.Add(iresult);
            }
            results = resList.ToArray();
            return returnResult;
        }

        /// <summary>
        /// 指定のリソースIDに対応したアクションを実行する。
        /// </summary>
        /// <param name="resourceID"></param>
        /// <param name="inParameters"></param>
        /// <param name="outParameters"></param>
        /// <returns></returns>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            // Cleared first so it is null on every return path, since neither command produces
            // output values.
            outParameters = null;
            if (resourceID == "Zero")
            {
                // The null check comes before the call, so a missing connection is reported as
                // Unavailable instead of throwing. A connection that exists but whose ADZero
                // returns false is reported as AccessDenied.
                if (_control.CbmConnection == null)
                {
                    return UCResourceResult.Unavailable;
                }
                if (!_control.CbmConnection.ADZero(_control.GetModulePortNumber()))
                {
                    return UCResourceResult.AccessDenied;
                }
                return UCResourceResult.OK;
            }
            else if (resourceID == "Free")
            {
                // Same three outcomes as Zero: Unavailable without a connection, AccessDenied when
                // ADFree returns false, otherwise OK.
                if (_control.CbmConnection == null)
                {
                    return UCResourceResult.Unavailable;
                }
                if (!_control.CbmConnection.ADFree(_control.GetModulePortNumber()))
                {
                    return UCResourceResult.AccessDenied;
                }
                return UCResourceResult.OK;
            }
            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// 指定のリソースIDに該当するプロパティ情報をまとめて取得する。
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="values"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            values = null;
            results = null;
            // GetResourceProperty reports every ID as unknown, so any non-empty IDs array returns
            // false with a null value for each ID. Only an empty array returns true.
            bool returnResult = true;
            List<IUCKeyValue> valueList = new List<IUCKeyValue>();
            List<IUCResourceResult> resList = new List<IUCResourceResult>();
            foreach (string ID in IDs)
            {
                IUCKeyValue value;
                IUCResourceResult iresult = GetResourceProperty(ID, out value);
                if (iresult.ResourceResult != EResourceResult.OK)
                {
                    returnResult = false;
                }
                // The value is added even when the result is not OK, which keeps values and
                // results index-aligned with IDs.
                valueList.Add(value);
                resList.Add(iresult);
            }
            values = valueList.ToArray();
            results = resList.ToArray();
            return returnResult;
        }

        /// <summary>
        /// 指定のリソースIDのプロパティ値を取得する。
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            // No properties exist in this resource set, so every ID is unknown here, including
            // Zero and Free, which are reached as commands through ExecuteResourceAction.
            value = null;
            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// 指定のプロパティ値をまとめて設定する。
        /// </summary>
        /// <param name="values"></param>
        /// <param name="rollbackOnUnavailableProperties"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            // Each value goes through SetResourceProperty, which rejects everything. Results
            // therefore get one UnknownID per value, and the return is false unless values is
            // empty.
            bool returnResult = true;
            List<IUCResourceResult> resList = new List<IUCResourceResult>();
            foreach (IUCKeyValue value in values)
            {
                IUCResourceResult iresult = SetResourceProperty(value);
                if (iresult.ResourceResult != EResourceResult.OK)
                {
                    returnResult = false;
                }
                resList.Add(iresult);
            }
            results = resList.ToArray();
            return returnResult;
        }

        /// <summary>
        /// 指定のプロパティ値を設定する。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            return UCResourceResult.UnknownID;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="control">制御情報へのキャストに使用する情報。
        /// UniversalControlへの登録時に渡された値を使用する。
        /// 詳しくは、 <see cref="IUniversalControl.RegisterControl">
        /// IUniversalControl.RegisterControl</see> を参照。</param>
        public DirectControlResources(ControlIF control)
        {
            // Stored as given. ExecuteResourceAction later dereferences it to reach CbmConnection
            // and GetModulePortNumber.
            this._control = control;
        }
        #endregion
    }
}
