/*
 * Exposes ten fixed resources of a system controller connection through the generic resource
 * interfaces: three read-only Boolean states (Act, Pump, Oven) and seven commands (ClearError plus
 * an On/Off pair for each state). Descriptions are built from static tables, and CheckResource
 * accepts the same ten IDs without touching the device. Only ExecuteResourceAction and
 * GetResourceProperty reach the device, through the CbmConnection of the ControlIF given to the
 * constructor. The array overloads loop over the single-item methods, keep results in input order
 * and return false if any item was not OK. Every SetResourceProperty call answers UnknownID, so no
 * property can be written.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// Syscon Direct Controlリソース情報を扱うクラス
    /// </summary>
    internal class DirectControlResources : IUCResourceDescriptions, IUCResources
    {
        /// <summary>コントロールクラス</summary>
        private ControlIF _control = null;

        #region IUCResourceDescriptions Member

        /// <summary>
        /// リソース記述情報取得
        /// </summary>
        /// <param name="ID">リソースID。</param>
        /// <returns>記述情報。</returns>
        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            // The same ten IDs appear in GetResourceDescriptions, CheckResource and the branches
            // of ExecuteResourceAction and GetResourceProperty, so a new resource must be added in
            // all of them to be described, checked and usable. An unknown or null ID falls to
            // default and returns null.
            switch (ID)
            {
                case "ClearError":
                    // Command entries carry no value; the action itself runs through
                    // ExecuteResourceAction.
                    return RCPropertyDescription.CreateCommand(ID, "ClearError");
                case "Act":
                    // State entries are Boolean, read-only and default to false; their live value
                    // comes from GetResourceProperty, not from this description.
                    return RCPropertyDescription.CreateBool(ID, "Act", false, eKeyIdentificationAccessModeTypes.ReadOnly);
                case "ActOn":
                    return RCPropertyDescription.CreateCommand(ID, "ActOn");
                case "ActOff":
                    return RCPropertyDescription.CreateCommand(ID, "ActOff");
                case "Pump":
                    return RCPropertyDescription.CreateBool(ID, "Pump", false, eKeyIdentificationAccessModeTypes.ReadOnly);
                case "PumpOn":
                    return RCPropertyDescription.CreateCommand(ID, "PumpOn");
                case "PumpOff":
                    return RCPropertyDescription.CreateCommand(ID, "PumpOff");
                case "Oven":
                    return RCPropertyDescription.CreateBool(ID, "Oven", false, eKeyIdentificationAccessModeTypes.ReadOnly);
                case "OvenOn":
                    return RCPropertyDescription.CreateCommand(ID, "OvenOn");
                case "OvenOff":
                    return RCPropertyDescription.CreateCommand(ID, "OvenOff");
                default:
                    return null;
            }
        }

        /// <summary>
        /// リソース記述情報取得
        /// </summary>
        /// <param name="strCategory">カテゴリ名</param>
        /// <returns>記述情報。</returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            // Builds all ten descriptions as new objects on each call, in a fixed order, matching
            // the single-ID switch entry for entry.
            var list = new List<IUCKeyIdentification>() 
            { 
                RCPropertyDescription.CreateCommand("ClearError", "ClearError"),
                RCPropertyDescription.CreateBool("Act", "Act", false, eKeyIdentificationAccessModeTypes.ReadOnly),
                RCPropertyDescription.CreateCommand("ActOn", "ActOn"),
                RCPropertyDescription.CreateCommand("ActOff", "ActOff"),
                RCPropertyDescription.CreateBool("Pump", "Pump", false, eKeyIdentificationAccessModeTypes.ReadOnly),
                RCPropertyDescription.CreateCommand("PumpOn", "PumpOn"),
                RCPropertyDescription.CreateCommand("PumpOff", "PumpOff"),
                RCPropertyDescription.CreateBool("Oven", "Oven", false, eKeyIdentificationAccessModeTypes.ReadOnly),
                RCPropertyDescription.CreateCommand("OvenOn", "OvenOn"),
                RCPropertyDescription.CreateCommand("OvenOff", "OvenOff"),
            };

            return list.ToArray();
        }

        /// <summary> 
        /// リソース記述情報取得
        /// </summary>
        /// <param name="IDs">リソースID配列。</param> 
        /// <returns>記述情報配列。</returns> 
        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            // IDs must not be null. Each output position matches its input ID, and an unknown ID
            // leaves a null element instead of being skipped, so {"Pump","X"} yields {Pump
            // description, null} and callers must null-check entries.
            List<IUCKeyIdentification> outObj = new List<IUCKeyIdentification>();
            foreach (string ID in IDs)
            {
                outObj.Add(((IUCResourceDescriptions)this).GetResourceDescription(ID));
            }
            return outObj.ToArray();
        }
        #endregion // IUCResourceDescriptions Member
        #region IUCResources Member
        /// <summary>
        /// リソース正常確認
        /// </summary>
        /// <param name="ID">リソースID。</param>
        /// <returns>リソース正常確認結果。</returns>
        public IUCResourceResult CheckResource(string ID)
        {
            // Only tests that the ID is one of the ten known names and never consults the
            // connection, so OK here does not mean an action will succeed; ExecuteResourceAction
            // can still report Unavailable. A null ID takes the default branch.
            switch (ID)
            {
                case "ClearError":
                case "Act":
                case "ActOn":
                case "ActOff":
                case "Pump":
                case "PumpOn":
                case "PumpOff":
                case "Oven":
                case "OvenOn":
                case "OvenOff":
                    return RCResourceResult.OK;
                default:
                    return RCResourceResult.UnknownID;
            }
        }
        /// <summary>
        /// リソース正常確認
        /// </summary>
        /// <param name="IDs">リソースID配列。</param>
        /// <param name="results">リソース正常確認結果配列。</param>
        /// <returns>全てのリソースが正常ならtrue。</returns>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            results = null;
            bool result = true;

            // One result per ID in input order; the overall flag turns false at the first non-OK
            // result but the loop goes on so every ID is reported. Example: {"Act","Foo"} gives
            // {OK, UnknownID} and returns false, while an empty array gives an empty results array
            // and true.
            List<IUCResourceResult> outResults = new List<IUCResourceResult>();
            foreach (string ID in IDs)
            {
                IUCResourceResult res = ((IUCResources)this).CheckResource(ID);
                if (res.ResourceResult != EResourceResult.OK)
                {
                    result = false;
                }
                outResults.Add(res);
            }
            results = outResults.ToArray();
            return result;

        }

        /// <summary>
        /// リソースアクション実行
        /// </summary>
        /// <param name="resourceID">リソースID。</param>
        /// <param name="inParameters">入力パラメータ。使用しないなら指定する必要なし。</param>
        /// <param name="outParameters">出力パラメータ。使用しないなら返却する必要なし。</param>
        /// <returns>アクション実行結果。</returns>
        public IUCResourceResult ExecuteResourceAction(string resourceID, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection inParameters, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection outParameters)
        {
            // No action produces output parameters, so this stays null on every return path.
            outParameters = null;
            // Each command first returns Unavailable while the controller has no CbmConnection, so
            // nothing is sent without one; on success control falls through to the OK at the end.
            if (resourceID == "ClearError")
            {
                if (_control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }

                // A false return from ClearError is reported as AccessDenied.
                if (_control.CbmConnection.ClearError() == false)
                {
                    return RCResourceResult.AccessDenied;
                }
            }
            else if (resourceID == "ActOn")
            {
                if (_control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }
                // Both commands of a pair write the same flag, one true and one false; the state
                // IDs Act, Pump and Oven read these flags back in GetResourceProperty.
                _control.CbmConnection.ActOn = true;
            }
            else if (resourceID == "ActOff")
            {
                if (_control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }
                _control.CbmConnection.ActOn = false;
            }
            else if (resourceID == "PumpOn")
            {
                if (_control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }
                _control.CbmConnection.PumpOn = true;
            }
            else if (resourceID == "PumpOff")
            {
                if (_control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }
                _control.CbmConnection.PumpOn = false;
            }
            else if (resourceID == "OvenOn")
            {
                if (_control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }
                _control.CbmConnection.OvenOn = true;
            }
            else if (resourceID == "OvenOff")
            {
                if (_control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }
                _control.CbmConnection.OvenOn = false;
            }
            else
            {
                // The read-only state IDs Act, Pump and Oven also land here, since they are not
                // commands, and so return UnknownID.
                return RCResourceResult.UnknownID;
            }

            // Reached only after a command branch ran without returning early.
            return RCResourceResult.OK;
        }
        /// <summary>
        /// リソースプロパティ取得
        /// </summary>
        /// <param name="IDs">リソースID配列。</param>
        /// <param name="values">リソースプロパティ。</param>
        /// <param name="results">取得結果。</param>
        /// <returns>全てのプロパティが正常に取得されたらtrue。</returns>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            // values and results are parallel arrays in input order; a failing ID contributes a
            // null value alongside its non-OK result, and the method returns false if any ID
            // failed. An empty array gives two empty arrays and true.
            values = null;
            results = null;
            bool resultant = true;

            List<IUCKeyValue> outValues = new List<IUCKeyValue>();
            List<IUCResourceResult> outResults = new List<IUCResourceResult>();
            foreach (string ID in IDs)
            {
                IUCKeyValue ret;
                IUCResourceResult res = ((IUCResources)this).GetResourceProperty(ID, out ret);
                if (res.ResourceResult != EResourceResult.OK)
                {
                    resultant = false;
                }
                outValues.Add(ret);
                outResults.Add(res);
            }

            values = outValues.ToArray();
            results = outResults.ToArray();
            return resultant;
        }
        /// <summary>
        /// リソースプロパティ取得
        /// </summary>
        /// <param name="ID">リソースID。</param>
        /// <param name="value">リソースプロパティ。</param>
        /// <returns>取得結果。</returns>
        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            // value stays null on every non-OK return, so callers should test the result before
            // reading it.
            value = null;
            // Only the three state IDs are readable; command IDs such as PumpOn go to the final
            // else and return UnknownID.
            if (ID == "Act")
            {
                if (_control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }
                // A new key-value object is made on each read and tagged with the requested ID so
                // the caller can match it back; its Value is the connection's ActOn flag at the
                // time of the call.
                value= DataFactory.CreateKeyValueBool();
                value.ID = ID;
                ((IUCKeyValueBool)value).Value = _control.CbmConnection.ActOn;
            }
            else if (ID == "Pump")
            {
                if (_control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }
                value = DataFactory.CreateKeyValueBool();
                value.ID = ID;
                ((IUCKeyValueBool)value).Value = _control.CbmConnection.PumpOn;
            }
            else if (ID == "Oven")
            {
                if (_control.CbmConnection == null)
                {
                    return RCResourceResult.Unavailable;
                }
                value = DataFactory.CreateKeyValueBool();
                value.ID = ID;
                ((IUCKeyValueBool)value).Value = _control.CbmConnection.OvenOn;
            }
            else
            {
                return RCResourceResult.UnknownID;
            }
            return RCResourceResult.OK;
        }

        /// <summary>
        /// リソースプロパティ設定
        /// </summary>
        /// <param name="values">リソースプロパティ。</param>
        /// <param name="rollbackOnUnavailableProperties">このフラグが真の場合、プロパティ値の1つが使用できないときはすべてのプロパティ値をロールバックする必要があります。</param>
        /// <param name="results">設定結果。</param>
        /// <returns>全てのプロパティが正常に設定されたらtrue。</returns>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            // Every value goes through SetResourceProperty, which answers UnknownID for all input,
            // so a non-empty array returns false with one UnknownID per entry and an empty array
            // returns true.
            bool result = true;
            List<IUCResourceResult> outResults = new List<IUCResourceResult>();
            foreach (IUCKeyValue value in values)
            {
                IUCResourceResult res = ((IUCResources)this).SetResourceProperty(value);
                if (res.ResourceResult != EResourceResult.OK)
                {
                    result = false;
                }
                outResults.Add(res);
            }
            results = outResults.ToArray();
            return result;
        }
        /// <summary>
        /// リソースプロパティ設定
        /// </summary>
        /// <param name="value">リソースプロパティ。</param>
        /// <returns>設定結果。</returns>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            // No resource accepts writes; state flags change only through the On/Off commands in
            // ExecuteResourceAction.
            return RCResourceResult.UnknownID;
        }


        #endregion // IUCResources Member

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        public DirectControlResources(ControlIF control)
        {
            // The connection is read from this controller on every call rather than kept here, so
            // a controller that has no connection yet at construction is not an error.
            _control = control;
        }
    }
}
