/*
 * Exposes two device commands, Rinse and Purge, to a resource framework through a description
 * interface and an action interface. The lookup methods (descriptions and checks) answer from
 * fixed switches, while ExecuteResourceAction reaches the device through the CbmConnection of the
 * ControlIF held since construction. Each batch method walks its input in order by calling the
 * matching single-item method, so result arrays line up index by index with the input. No readable
 * or writable properties are offered: property reads and writes report UnknownID.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    class DirectControlResources : IUCResourceDescriptions, IUCResources
    {
        /// <summary>
        /// Set once by the constructor; ExecuteResourceAction reads its CbmConnection afresh on
        /// each call, so a connection made or dropped later is seen.
        /// </summary>
        ControlIF _control;

        #region ===== IUCResourceDescriptions の実装 =====

        /// <summary>
        /// 指定したIDのリソースディスクリプションを取得する
        /// </summary>
        /// <param name="ID">IDを指定</param>
        /// <returns>リソースディスクリプション</returns>
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification GetResourceDescription(string ID)
        {
            // Only the two command IDs are known; IDs are matched case-sensitively, so "rinse"
            // falls through.
            switch (ID)
            {
                case "Rinse":
                    return RCPropertyDescription.CreateCommand(ID, "Rinse");
                case "Purge":
                    return RCPropertyDescription.CreateCommand(ID, "Purge");
            }

            // Unknown IDs give null rather than an error, which the array overload passes on as a
            // null entry.
            return null;
        }

        /// <summary>
        /// 指定したカテゴリのリソースディスクリプションを取得する
        /// </summary>
        /// <param name="strCategory">カテゴリを指定</param>
        /// <returns>リソースディスクリプション</returns>
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            // The same two command descriptions are built for whatever category string is passed.
            List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> descriptions = new List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification>()
            {
                RCPropertyDescription.CreateCommand("Rinse", "Rinse"),
                RCPropertyDescription.CreateCommand("Purge", "Purge")
            };
            return descriptions.ToArray();
        }

        /// <summary>
        /// 指定したIDのリソースディスクリプションを取得する
        /// </summary>
        /// <param name="IDs">IDを指定</param>
        /// <returns>リソースディスクリプション</returns>
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> descriptions 
                = new List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification>();
            
            // IDs must not be null, or the foreach throws. The output keeps input order and
            // length, so {"Purge","X"} gives [Purge description, null].
            foreach (string id in IDs)
            {
                descriptions.Add(GetResourceDescription(id));
            }

            return descriptions.ToArray();
        }

        #endregion
        
        
        #region ===== IUCResources の実装 =====

        /// <summary>
        /// リソースを確認する
        /// </summary>
        /// <param name="ID">IDを指定</param>
        /// <returns>リソース処理結果</returns>
        public IUCResourceResult CheckResource(string ID)
        {
            // Only the ID is checked here; device connection state is not consulted, so OK does
            // not mean a later execute will succeed.
            switch (ID)
            {
                case "Rinse":
                case "Purge":
                    return RCResourceResult.OK;
            }

            return RCResourceResult.UnknownID;
        }

        /// <summary>
        /// リソースを確認する
        /// </summary>
        /// <param name="IDs">IDを指定</param>
        /// <param name="results">リソース処理結果</param>
        /// <returns>処理に成功すればtrue,失敗すればfalse</returns>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            // Cleared first because an out parameter must be assigned on every path.
            results = null;
            bool allSucceeded = true;
            List<IUCResourceResult> resultsTemporary = new List<IUCResourceResult>();

            foreach (string id in IDs)
            {
                IUCResourceResult result = CheckResource(id);
                // One failing ID makes the whole call false, but checking goes on so every ID
                // still gets a result. For example {"Rinse","Foo"} gives [OK, UnknownID] and
                // returns false; an empty array returns true with an empty result array.
                if (result.ResourceResult != EResourceResult.OK)
                {
                    allSucceeded = false;
                }

                resultsTemporary.Add(result);
            }

            results = resultsTemporary.ToArray();
            return allSucceeded;
        }

        /// <summary>
        /// リソースアクションを実行する
        /// </summary>
        /// <param name="resourceID">リソースIDを指定</param>
        /// <param name="inParameters">パラメータを指定</param>
        /// <param name="outParameters">パラメータを取得</param>
        /// <returns>リソース処理結果</returns>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            // No output values are produced for either command.
            outParameters = null;

            if (resourceID == "Rinse")
            {
                // A missing connection is reported as Unavailable, kept apart from a device
                // refusal.
                if (null == _control.CbmConnection)
                {
                    return RCResourceResult.Unavailable;
                }
                else if (!_control.CbmConnection.Rinse())
                {
                    // A false return from the device command is mapped to AccessDenied.
                    return RCResourceResult.AccessDenied;
                }

                return RCResourceResult.OK;
            }
            else if (resourceID == "Purge")
            {
                // Same null-then-command sequence as Rinse, using the Purge command.
                if (null == _control.CbmConnection)
                {
                    return RCResourceResult.Unavailable;
                }
                else if (!_control.CbmConnection.Purge())
                {
                    return RCResourceResult.AccessDenied;
                }

                return RCResourceResult.OK;
            }
            else
            {
                // Any other ID, including a null one, reaches this branch.
                return RCResourceResult.UnknownID;
            }
        }

        /// <summary>
        /// プロパティを取得する
        /// </summary>
        /// <param name="IDs">IDを指定</param>
        /// <param name="values">取得するプロパティ</param>
        /// <param name="results">結果</param>
        /// <returns>処理に成功すればtrue,失敗すればfalse</returns>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            values = null;
            results = null;
            bool allSucceeded = true;
            List<IUCKeyValue> valuesTemporary = new List<IUCKeyValue>();
            List<IUCResourceResult> resultsTemporary = new List<IUCResourceResult>();

            // Declared outside the loop so each call's out values can be collected; value is null
            // whenever GetResourceProperty returns it so.
            IUCKeyValue value;
            IUCResourceResult result;

            foreach (string id in IDs)
            {
                result = GetResourceProperty(id, out value);
                // Because GetResourceProperty returns UnknownID for every ID, any non-empty IDs
                // array yields false, with a null value and UnknownID result at each index.
                if (result.ResourceResult != EResourceResult.OK)
                {
                    allSucceeded = false;
                }

                valuesTemporary.Add(value);
                resultsTemporary.Add(result);
            }

            values = valuesTemporary.ToArray();
            results = resultsTemporary.ToArray();

            return allSucceeded;
        }

        /// <summary>
        /// プロパティを取得する
        /// </summary>
        /// <param name="ID">IDを指定</param>
        /// <param name="value">プロパティ</param>
        /// <returns>リソース処理結果</returns>
        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            // Assigned because out parameters must be set before returning.
            value = null;

            return RCResourceResult.UnknownID;
        }

        /// <summary>
        /// プロパティを設定する
        /// </summary>
        /// <param name="values">プロパティ</param>
        /// <param name="rollbackOnUnavailableProperties">使用不可プロパティの場合は前の設定に戻す場合はtrue,戻さない場合はfalse</param>
        /// <param name="results">設定結果</param>
        /// <returns>処理に成功すればtrue,失敗すればfalse</returns>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            bool allSucceeded = true;
            List<IUCResourceResult> resultsTemporary = new List<IUCResourceResult>();

            // values must not be null; results are gathered per entry in input order.
            foreach (IUCKeyValue value in values)
            {
                // SetResourceProperty returns UnknownID for every value, so any non-empty array
                // makes this call return false, while an empty one returns true.
                IUCResourceResult result = SetResourceProperty(value);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    allSucceeded = false;
                }

                resultsTemporary.Add(result);
            }

            results = resultsTemporary.ToArray();

            return allSucceeded;
        }

        /// <summary>
        /// プロパティを設定する
        /// </summary>
        /// <param name="value">プロパティを指定</param>
        /// <returns>リソース処理結果</returns>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            return RCResourceResult.UnknownID;
        }

        #endregion


        /// <summary>
        /// control is stored without a null check; ExecuteResourceAction dereferences it on the
        /// Rinse and Purge paths.
        /// </summary>
        public DirectControlResources(ControlIF control)
        {
            _control = control;
        }
    }
}
