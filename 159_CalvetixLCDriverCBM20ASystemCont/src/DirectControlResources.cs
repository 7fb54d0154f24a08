/*
 * Exposes a fixed set of direct-control resources over a controller connection: three readable
 * booleans (Act, Pump, Oven) that report flags of the connection, and seven commands that clear an
 * error or switch each of those flags on or off. The same ten IDs appear in
 * GetResourceDescription, GetResourceDescriptions and CheckResource. Adding a resource therefore
 * means editing each of those switches or lists, and also ExecuteResourceAction or
 * GetResourceProperty. All live state comes from _control.CbmConnection, which is read on every
 * call; a null connection yields Unavailable. The batch methods call the single-ID versions and
 * keep their result arrays index-aligned with their input.
 */
#region

using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

#endregion

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// Implements both the description side and the access side of the resource interfaces. The
    /// ControlIF passed to the constructor must be non-null, because every connection check
    /// dereferences _control before it tests CbmConnection.
    /// </summary>
    internal class DirectControlResources : IUCResourceDescriptions, IUCResources
    {
        /// <summary>
        /// コントロールI/F
        /// </summary>
        private ControlIF _control = null;

        /// <summary>リソースのプロパティ情報を取得します。</summary>
        /// <param name="ID">プロパティIDです。</param>
        /// <returns>プロパティ情報を返します。</returns>
        /// <remarks>引数IDで指定したプロパティがない場合は、nullを返します。</remarks>
        public IUCKeyIdentification GetResourceDescription( string ID )
        {
            // Maps each known ID to a newly created description: the three state IDs become
            // read-write booleans with a default of false, and the other seven become commands;
            // the second argument repeats the ID. Matching is case-sensitive, so "act" falls
            // through to null.
            switch (ID)
            {
                case "ClearError":
                    return UCPropertyDescription.CreateCommand(ID, "ClearError");

                case "Act":
                    return UCPropertyDescription.CreateBool(ID, "Act", false, eKeyIdentificationAccessModeTypes.ReadWrite);

                case "ActOn":
                    return UCPropertyDescription.CreateCommand(ID, "ActOn");

                case "ActOff":
                    return UCPropertyDescription.CreateCommand(ID, "ActOff");

                case "Pump":
                    return UCPropertyDescription.CreateBool(ID, "Pump", false, eKeyIdentificationAccessModeTypes.ReadWrite);

                case "PumpOn":
                    return UCPropertyDescription.CreateCommand(ID, "PumpOn");

                case "PumpOff":
                    return UCPropertyDescription.CreateCommand(ID, "PumpOff");

                case "Oven":
                    return UCPropertyDescription.CreateBool(ID, "Oven", false, eKeyIdentificationAccessModeTypes.ReadWrite);

                case "OvenOn":
                    return UCPropertyDescription.CreateCommand(ID, "OvenOn");

                case "OvenOff":
                    return UCPropertyDescription.CreateCommand(ID, "OvenOff");

                // This null is what GetResourceDescriptions(string[]) places in the slot of an
                // unknown ID.
                default:
                    return null;
            }
        }

        /// <summary>指定したカテゴリに属するリソースのプロパティ情報を取得します。</summary>
        /// <param name="strCategory">カテゴリです。</param>
        /// <returns>指定したカテゴリに属するプロパティ情報の配列を返します。属するリソースがない場合は、長さ0の配列を返します。</returns>
        public IUCKeyIdentification[] GetResourceDescriptions( string strCategory )
        {
            // The category argument is not consulted: every call builds the same ten descriptions,
            // in the same order as the switch above, and never returns an empty array. New objects
            // are created on each call, so callers never share instances.
            var descs = new List<IUCKeyIdentification>
            {
                (UCPropertyDescription.CreateCommand("ClearError"
                   , "ClearError"))
               ,
                (UCPropertyDescription.CreateBool("Act", "Act", false, eKeyIdentificationAccessModeTypes.ReadWrite))
               ,
                (UCPropertyDescription.CreateCommand("ActOn", "ActOn"))
               ,
                (UCPropertyDescription.CreateCommand("ActOff", "ActOff"))
               ,
                (UCPropertyDescription.CreateBool("Pump", "Pump", false, eKeyIdentificationAccessModeTypes.ReadWrite))
               ,
                (UCPropertyDescription.CreateCommand("PumpOn", "PumpOn"))
               ,
                (UCPropertyDescription.CreateCommand("PumpOff", "PumpOff"))
               ,
                (UCPropertyDescription.CreateBool("Oven", "Oven", false, eKeyIdentificationAccessModeTypes.ReadWrite))
               ,
                (UCPropertyDescription.CreateCommand("OvenOn", "OvenOn"))
               ,
                (UCPropertyDescription.CreateCommand("OvenOff", "OvenOff"))
            };
            return descs.ToArray();
        }

        /// <summary>指定したプロパティ情報を取得をします。</summary>
        /// <param name="IDs">プロパティIDリストです。</param>
        /// <returns>プロパティ情報の配列を返します。<br>引数IDsで指定した数だけ、配列数を持ちます。</br><br>引数IDsで指定したプロパティ情報のindexの配列を取得できます。</br></returns>
        public IUCKeyIdentification[] GetResourceDescriptions( string[] IDs )
        {
            // Holds one entry per input ID, in input order, including duplicates and unknowns. For
            // {"Act", "Foo", "Act"} the result has length 3 with a null at index 1, so a caller
            // can match results to IDs by index.
            var descs = new List<IUCKeyIdentification>();
            foreach (string id in IDs)
            {
                descs.Add(GetResourceDescription(id));
            }
            return descs.ToArray();
        }

        /// <summary>リソースで指定したIDがサポートされているかチェックします。</summary>
        /// <param name="ID">プロパティIDです。</param>
        /// <returns>UCResourceResultで指定された値を返します。</returns>
        /// <remarks>引数IDで指定したプロパティがない場合は、EResourceResult.UnknownIDを返します。</remarks>
        public IUCResourceResult CheckResource( string ID )
        {
            // Only the presence of the ID is checked, not the connection, so "Act" reports OK even
            // while CbmConnection is null. This list must stay in step with the switch in
            // GetResourceDescription.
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

                    return UCResourceResult.OK;

                default:
                    return UCResourceResult.UnknownID;
            }
        }

        /// <summary>引数IDsで指定したリソースのプロパティの検証を行います。</summary>
        /// <param name="IDs">リソースIDの配列です。</param>
        /// <param name="results">引数IDで指定したリソースのリソース結果のリストを格納する変数です。</param>
        /// <returns>引数IDsで指定したリソースのプロパティに1件でもチェックエラーがあればfalse、すべて正常であればtrueを返します。</returns>
        public bool CheckResources( string[] IDs, out IUCResourceResult[] results )
        {
            // results is assigned before the loop so the out parameter is set on every return
            // path. It ends as an array the same length as IDs.
            results = null;
            var ret = true;

            var res = new List<IUCResourceResult>();
            foreach (string id in IDs)
            {
                var result = CheckResource(id);
                // Any non-OK result flips the return value to false, but the loop continues so
                // that every ID gets its own result. For {"Pump", "X"} the results are [OK,
                // UnknownID] and the method returns false.
                if (result.ResourceResult != EResourceResult.OK)
                {
                    ret = false;
                }

                res.Add(result);
            }
            results = res.ToArray();

            return ret;
        }

        /// <summary>指定したアクションを実行します。</summary>
        /// <param name="resourceID">リソースIDです。</param>
        /// <param name="inParameters">引数IDで指定たリソースに渡す引数の管理コレクションです。</param>
        /// <param name="outParameters">引数IDで指定したリソースから戻る引数の管理コレクションの参照を格納する変数です。</param>
        /// <returns>アクション実行処理の結果をUCResourceResult型で返します。</returns>
        public IUCResourceResult ExecuteResourceAction( string resourceID
           , IUCKeyValueCollection inParameters
           , out IUCKeyValueCollection outParameters )
        {
            // Commands produce no output values, so outParameters stays null on every path, and
            // inParameters is not read.
            outParameters = null;

            // Only the seven command IDs execute. The boolean IDs Act, Pump and Oven fall to the
            // default branch and return UnknownID here; they are read through GetResourceProperty
            // instead.
            switch (resourceID)
            {
                case "ClearError":
                    // The connection is looked up again on each call. With no connection the
                    // command reports Unavailable and changes nothing.
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }

                    // A false return from ClearError is reported as AccessDenied rather than
                    // Unavailable, so callers can tell a refused request apart from a missing
                    // connection.
                    if (!_control.CbmConnection.ClearError())
                    {
                        return UCResourceResult.AccessDenied;                     
                    }
                    return UCResourceResult.OK;

                case "ActOn":
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }

                    // Switching is done by assigning the connection's flag, and the result is OK
                    // as soon as the assignment returns. The Act property reads back this same
                    // flag, and the Pump and Oven pairs below follow the same pattern.
                    _control.CbmConnection.ActOn = true;
                    return UCResourceResult.OK;

                case "ActOff":
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }

                    _control.CbmConnection.ActOn = false;
                    return UCResourceResult.OK;                

                case "PumpOn":
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }

                    _control.CbmConnection.PumpOn = true;
                    return UCResourceResult.OK;

                case "PumpOff":
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }

                    _control.CbmConnection.PumpOn = false;
                    return UCResourceResult.OK;

                case "OvenOn":
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }

                    _control.CbmConnection.OvenOn = true;
                    return UCResourceResult.OK;

                case "OvenOff":
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }

                    _control.CbmConnection.OvenOn = false;
                    return UCResourceResult.OK;

                // Unrecognised IDs return UnknownID; this includes null, because a switch on a
                // null string matches no case.
                default:
                    return UCResourceResult.UnknownID;
            }
        }

        /// <summary>プロパティ情報を取得をします。</summary>
        /// <param name="IDs">プロパティIDリストです。</param>
        /// <param name="values">引数IDsで指定したプロパティの値を格納する配列を格納する変数です。</param>
        /// <param name="results">引数IDsで指定したリソースのリソース結果を格納する変数です。</param>
        /// <returns>指定したプロパティ情報を帰却する場合はtrue、それ以外はfalse。</returns>
        /// <remarks>引数IDsで指定したプロパティを、引数valuesの配列に、引数resultsのindexに対応したチェック結果のリソース結果をリソース結果配列に設定して返却します。</remarks>
        public bool GetResourceProperties( string[] IDs
           , out IUCKeyValue[] values
           , out IUCResourceResult[] results )
        {
            // Both out parameters start as null and are replaced by arrays the same length as IDs.
            // An entry whose read failed holds a null value next to its non-OK result.
            values = null;
            results = null;

            var ret = true;

            var lstVal = new List<IUCKeyValue>();
            var lstRes = new List<IUCResourceResult>();

            foreach (string id in IDs)
            {
                IUCKeyValue val;
                // Each ID is read independently, so one unknown or unavailable ID makes the method
                // return false without stopping the reads of the rest.
                var res = GetResourceProperty(id, out val);
                if (res.ResourceResult != EResourceResult.OK)
                {
                    ret = false;
                }

                lstVal.Add(val);
                lstRes.Add(res);
            }

            values = lstVal.ToArray();
            results = lstRes.ToArray();

            return ret;
        }

        /// <summary>プロパティ情報を取得をします。</summary>
        /// <param name="ID">プロパティIDです。</param>
        /// <param name="value">引数IDで指定したプロパティの値を格納する変数です。</param>
        /// <returns>Resource Resultの値を返します。</returns>
        public IUCResourceResult GetResourceProperty( string ID, out IUCKeyValue value )
        {
            // value is cleared first so that it is null on every non-OK return. Only the three
            // boolean IDs are readable; command IDs such as ActOn return UnknownID.
            value = null;

            switch (ID)
            {
                case "Act":
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }

                    // The factory result is typed as the general key-value interface. Its ID is
                    // set, and it is then cast to the boolean interface to store the connection's
                    // current ActOn flag, so the value is a snapshot taken at call time.
                    value = DataFactory.CreateKeyValueBool();
                    value.ID = ID;
                    ((IUCKeyValueBool)value).Value = _control.CbmConnection.ActOn;
                    return UCResourceResult.OK;

                case "Pump":
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }

                    value = DataFactory.CreateKeyValueBool();
                    value.ID = ID;
                    ((IUCKeyValueBool)value).Value = _control.CbmConnection.PumpOn;
                    return UCResourceResult.OK;    

                case "Oven":
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }

                    value = DataFactory.CreateKeyValueBool();
                    value.ID = ID;
                    ((IUCKeyValueBool)value).Value = _control.CbmConnection.OvenOn;
                    return UCResourceResult.OK;        

                // Any other ID, including the command IDs and null, ends here with value still
                // null.
                default:
                    return UCResourceResult.UnknownID;
            }
        }

        /// <summary>プロパティ情報を設定をします。</summary>
        /// <param name="values">value</param>
        /// <param name="rollbackOnUnavailableProperties">rollbackOnUnavailableProperties</param>
        /// <param name="results">引数valuesで指定したプロパティの値を格納する配列を格納する変数です。</param>
        /// <returns>引数IDsで指定したリソースのプロパティに1件でもチェックエラーがあればfalse、エラーなく処理された場合はtrueを返します。</returns>
        /// <remarks>引数valuesで指定したプロパティを設定して、引数resultsのindexに対応したチェック結果のリソース結果をリソース結果配列に設定して返却します。</remarks>
        public bool SetResourceProperties( IUCKeyValue[] values
           , bool rollbackOnUnavailableProperties
           , out IUCResourceResult[] results )
        {
            // results gets one entry per value, in order. Every value goes through
            // SetResourceProperty, so with the single-value setter below this method returns false
            // for any non-empty input and true for an empty one.
            var ret = true;
            var lstRes = new List<IUCResourceResult>();

            foreach (var val in values)
            {
                var res = SetResourceProperty(val);
                if (res.ResourceResult != EResourceResult.OK)
                {
                    ret = false;
                }

                lstRes.Add(res);
            }

            results = lstRes.ToArray();
            return ret;
        }

        /// <summary>プロパティ情報を設定をします。</summary>
        /// <param name="value">設定する内容</param>
        /// <returns>Resource Resultの値を返します。</returns>
        public IUCResourceResult SetResourceProperty( IUCKeyValue value )
        {
            // Every value, whatever its ID, is refused with UnknownID. The Act, Pump and Oven
            // states change only through the On and Off commands of ExecuteResourceAction.
            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// DirectControlResources構築子
        /// </summary>
        public DirectControlResources( ControlIF control )
        {
            // The control is held by reference, and its CbmConnection is looked up on each call
            // rather than cached here, so later changes to the connection are seen.
            _control = control;
        }
    }
}
