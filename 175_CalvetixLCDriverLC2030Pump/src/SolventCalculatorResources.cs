/*
 * Exposes eight pump solvent values (four solvent amounts and four stop flows) through the
 * resource description and resource interfaces. Descriptions are built fresh on each call from
 * identical numeric arguments and differ only in ID and unit. The same eight IDs are recognized by
 * the description, check and get paths. Reads take the current value from the Solvent object of
 * the ProcessIF given to the constructor, while writes and actions are not handled and report
 * UnknownID. The batch methods loop over the single-item methods and return arrays aligned index
 * for index with their input.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// ソルベントカリキュレータのリソースクラス．
    /// </summary>
    class SolventCalculatorResources : Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions, Calvetix.UniversalControl.ResourceInterfaces.IUCResources
    {
        /// <summary>
        /// Source of every value read by GetResourceProperty; set once by the constructor and not
        /// reassigned afterwards.
        /// </summary>
        private ProcessIF _processIF;

        /// <summary>
        /// （未使用）リソース識別子(文字列)を指定して，リソース記述形式を取得します．
        /// </summary>
        /// <param name="ID">リソース識別子</param>
        /// <returns>リソース記述形式</returns>
        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            // Matching uses ordinal string equality, so it is case-sensitive: "solventa_amount"
            // matches no case and falls through to null.
            switch (ID)
            {
                case "SolventA_Amount":
                    // The four amount descriptions use Unit_mL and the four stop-flow descriptions
                    // use Unit_mL_per_min. All eight share the same numeric arguments and
                    // ReadWrite access, so a change to those arguments has to be repeated in every
                    // case here and in GetResourceDescriptions(string).
                    return UCPropertyDescription.CreateDoubleMinmax(ID,
                        "SolventA_Amount", UnitString.Unit_mL,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite);   
                case "SolventB_Amount":
                    return UCPropertyDescription.CreateDoubleMinmax(ID,
                        "SolventB_Amount", UnitString.Unit_mL,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite); 
                case "SolventC_Amount":
                    return UCPropertyDescription.CreateDoubleMinmax(ID,
                        "SolventC_Amount", UnitString.Unit_mL,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite);   
                case "SolventD_Amount":
                    return UCPropertyDescription.CreateDoubleMinmax(ID,
                        "SolventD_Amount", UnitString.Unit_mL,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite);   
                case "StopFlowA":
                    return UCPropertyDescription.CreateDoubleMinmax(ID,
                        "StopFlowA", UnitString.Unit_mL_per_min,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite);   
                case "StopFlowB":
                    return UCPropertyDescription.CreateDoubleMinmax(ID,
                        "StopFlowB", UnitString.Unit_mL_per_min,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite); 
                case "StopFlowC":
                    return UCPropertyDescription.CreateDoubleMinmax(ID,
                        "StopFlowC", UnitString.Unit_mL_per_min,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite);
                case "StopFlowD":
                    return UCPropertyDescription.CreateDoubleMinmax(ID,
                        "StopFlowD",UnitString.Unit_mL_per_min,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite);   
            }
            // Unknown or null IDs get null rather than an error result, and
            // GetResourceDescriptions(string[]) passes that null straight into its array.
            return null;
        }

        /// <summary>
        /// （未使用）カテゴリ識別子を指定して，リソース記述形式を取得します．
        /// </summary>
        /// <param name="strCategory">カテゴリ識別子</param>
        /// <returns>リソース記述形式</returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            // Builds a new list on each call with the same eight descriptions in a fixed order:
            // amounts A to D, then stop flows A to D. These repeat the cases in
            // GetResourceDescription, so editing only one place leaves the two out of step.
            List<IUCKeyIdentification> ids = new List<IUCKeyIdentification>();
            ids.Add(UCPropertyDescription.CreateDoubleMinmax(
                        "SolventA_Amount", "SolventA_Amount", UnitString.Unit_mL,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite));
            ids.Add(UCPropertyDescription.CreateDoubleMinmax(
                        "SolventB_Amount", "SolventB_Amount", UnitString.Unit_mL,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite));
            ids.Add(UCPropertyDescription.CreateDoubleMinmax(
                        "SolventC_Amount", "SolventC_Amount", UnitString.Unit_mL,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite)); 
            ids.Add(UCPropertyDescription.CreateDoubleMinmax(
                        "SolventD_Amount", "SolventD_Amount", UnitString.Unit_mL,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite)); 
            ids.Add(UCPropertyDescription.CreateDoubleMinmax(
                        "StopFlowA", "StopFlowA", UnitString.Unit_mL_per_min,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite));
            ids.Add(UCPropertyDescription.CreateDoubleMinmax(
                        "StopFlowB", "StopFlowB", UnitString.Unit_mL_per_min,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite));
            ids.Add(UCPropertyDescription.CreateDoubleMinmax(
                        "StopFlowC", "StopFlowC", UnitString.Unit_mL_per_min,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite));
            ids.Add(UCPropertyDescription.CreateDoubleMinmax(
                        "StopFlowD", "StopFlowD", UnitString.Unit_mL_per_min,
                        0, 1.0, 0.0, 999999.0, 0.0, eKeyIdentificationAccessModeTypes.ReadWrite));

            return ids.ToArray();
        }

        /// <summary>
        /// （未使用）複数のリソース識別子を指定して，リソース記述形式を取得します．
        /// </summary>
        /// <param name="IDs"></param>
        /// <returns>リソース記述形式</returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            // The result has one entry per input ID, in input order, with null in the slot of each
            // unrecognized ID. A null IDs array throws as soon as the foreach starts.
            List<IUCKeyIdentification> ids = new List<IUCKeyIdentification>();

            foreach (string ID in IDs)
            {
                ids.Add(GetResourceDescription(ID));
            }
            
            return ids.ToArray();
        }

        /// <summary>
        ///（未使用）  リソースの操作が可能か確認する．
        /// </summary>
        /// <param name="ID">
        /// リソース識別子
        /// </param>
        /// <returns>
        /// 確認結果
        /// </returns>
        public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult CheckResource(string ID)
        {
            // Recognizes exactly the eight IDs handled by GetResourceDescription and
            // GetResourceProperty; anything else, including null, yields UnknownID.
            switch (ID)
            {
                case "SolventA_Amount":
                case "SolventB_Amount":
                case "SolventC_Amount":
                case "SolventD_Amount":
                case "StopFlowA":
                case "StopFlowB":
                case "StopFlowC":
                case "StopFlowD":
                    return UCResourceResult.OK;
            }

            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// （未使用）  複数のリソースの操作が可能か確認する．
        /// </summary>
        /// <param name="IDs">
        /// リソース識別子の配列
        /// </param>
        /// <param name="results">
        /// 確認結果の出力プロパティ
        /// </param>
        public bool CheckResources(string[] IDs, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
        {
            // An out parameter must be assigned before any return, so results starts as null and
            // is replaced by the real array at the end.
            results = null;

            // Starts true and turns false at the first non-OK result, but checking continues so
            // every ID still gets a result. For example, IDs {"StopFlowA", "X"} give results {OK,
            // UnknownID} and a return of false. An empty array returns true with an empty results
            // array.
            bool result = true;
            List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult> controlResults = new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();
            foreach (string ID in IDs)
            {
                Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult controlResult = this.CheckResource(ID);
                if (controlResult.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
                {
                    result = false;
                }

                controlResults.Add(controlResult);
            }

            results = controlResults.ToArray();
            return result;
        }

        /// <summary>
        /// （未使用）  リソース操作を実行．
        /// </summary>
        /// <param name="resourceID">
        /// リソース識別子
        /// </param>
        /// <param name="inParameters">
        /// 入力パラメータ
        /// </param>
        /// <param name="outParameters">
        /// 出力パラメータ
        /// </param>
        public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult ExecuteResourceAction(string resourceID, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection inParameters, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection outParameters)
        {
            // No action IDs are supported: the output collection is always null and the result is
            // always UnknownID, whatever resourceID and inParameters hold.
            outParameters = null;

            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// （未使用）  複数のリソースを取得する．
        /// </summary>
        /// <param name="IDs">
        /// リソース識別子の配列
        /// </param>
        /// <param name="values">
        /// 取得結果の出力プロパティ
        /// </param>
        /// <param name="results">
        /// 取得結果の出力プロパティ
        /// </param>
        /// <returns>true 正常にすべてのリソースを取得</returns>
        public bool GetResourceProperties(string[] IDs, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[] values, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
        {
            // Both outputs start as null to meet the out-parameter rule and are replaced by the
            // aligned arrays once every ID has been read.
            values = null;
            results = null;

            // A failed ID makes the return value false without stopping the loop. Its slot in
            // values holds null, because GetResourceProperty clears value before matching.
            bool result = true;
            List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> iucKeyValues = new List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue>();
            List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult> controlResults = new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();
            foreach (string ID in IDs)
            {
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue iucKeyValue;
                Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult controlResult = this.GetResourceProperty(ID, out iucKeyValue);
                if (controlResult.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
                {
                    result = false;
                }

                iucKeyValues.Add(iucKeyValue);
                controlResults.Add(controlResult);
            }

            values = iucKeyValues.ToArray();
            results = controlResults.ToArray();
            return result;
        }

        /// <summary>
        /// （未使用）  リソースを取得する．
        /// </summary>
        /// <param name="ID">
        /// リソース識別子
        /// </param>
        /// <param name="value">
        /// 取得結果の出力プロパティ
        /// </param>
        public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult GetResourceProperty(string ID, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
        {
            // Clearing value first means unknown IDs come back as UnknownID with a null value
            // instead of leaving the out parameter unassigned.
            value = null;
            switch (ID)
            {
                case "SolventA_Amount":
                    // Each case creates a new double key-value, tags it with the requested ID and
                    // copies the matching Solvent property from _processIF at the moment of the
                    // call. Nothing is cached, so two calls can return different numbers.
                    value = DataFactory.CreateKeyValueDouble();
                    value.ID = ID;
                    ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.SolventA_Amount;
                    return UCResourceResult.OK;
                case "SolventB_Amount":
                    value = DataFactory.CreateKeyValueDouble();
                    value.ID = ID;
                    ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.SolventB_Amount;
                    return UCResourceResult.OK;
                case "SolventC_Amount":
                    value = DataFactory.CreateKeyValueDouble();
                    value.ID = ID;
                    ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.SolventC_Amount;
                    return UCResourceResult.OK;
                case "SolventD_Amount":
                    value = DataFactory.CreateKeyValueDouble();
                    value.ID = ID;
                    ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.SolventD_Amount;
                    return UCResourceResult.OK;
                case "StopFlowA":
                    value = DataFactory.CreateKeyValueDouble();
                    value.ID = ID;
                    ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.StopFlowA;
                    return UCResourceResult.OK;
                case "StopFlowB":
                    value = DataFactory.CreateKeyValueDouble();
                    value.ID = ID;
                    ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.StopFlowB;
                    return UCResourceResult.OK;
                case "StopFlowC":
                    value = DataFactory.CreateKeyValueDouble();
                    value.ID = ID;
                    ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.StopFlowC;
                    return UCResourceResult.OK;
                case "StopFlowD":
                    value = DataFactory.CreateKeyValueDouble();
                    value.ID = ID;
                    ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)value).Value = _processIF.Solvent.StopFlowD;
                    return UCResourceResult.OK;
            }

            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// （未使用）  複数のリソースを設定する．
        /// </summary>
        /// <param name="values">
        /// 設定の入力プロパティ
        /// </param>
        /// <param name="rollbackOnUnavailableProperties">
        /// 使用不可なプロパティが見つかった場合にロールバックの実行
        /// </param>
        /// <param name="results">
        /// 取得結果の出力プロパティ
        /// </param>
        public bool SetResourceProperties(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
        {
            // Every value goes through SetResourceProperty, which reports UnknownID for any input.
            // A non-empty array therefore returns false with one UnknownID per value, and an empty
            // array returns true with no results.
            bool result = true;
            List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult> controlResults = new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();
            foreach (Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value in values)
            {
                Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult controlResult = this.SetResourceProperty(value);
                if (controlResult.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
                {
                    result = false;
                }

                controlResults.Add(controlResult);
            }

            results = controlResults.ToArray();
            return result;
        }

        /// <summary>
        /// （未使用）   リソースを設定する．
        /// </summary>
        /// <param name="value">
        /// 設定の入力プロパティ
        /// </param>
        public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetResourceProperty(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
        {
            // No property is writable here: value is not inspected and nothing on _processIF
            // changes.
            return UCResourceResult.UnknownID;
        }

        // コンストラクタ
        public SolventCalculatorResources(ProcessIF processIF)
        {
            // processIF is stored as given. GetResourceProperty dereferences it on every read of a
            // known ID, so it has to be non-null by then.
            _processIF = processIF;
        }
    }
}
