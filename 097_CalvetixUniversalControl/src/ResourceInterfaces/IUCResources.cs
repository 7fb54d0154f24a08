namespace Calvetix.UniversalControl.ResourceInterfaces
{
    using Calvetix.UniversalControl.KeyValueInterfaces;

    /// <summary>
    /// IUCResources interface.
    /// </summary>
    public interface IUCResources
    {
        /// <summary>
        /// Returns the value of the resource property identified by id.
        /// </summary>
        /// <param name="id">Resource property identifier</param>
        /// <param name="value">The resource value</param>
        /// <returns>Resource result</returns>
        IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value);

        /// <summary>
        /// Returns the values of the resource properties specified by ids.
        /// </summary>
        /// <param name="ids">Array containing resource properties identifiers</param>
        /// <param name="values">Array containing the resource values read from IUCResources</param>
        /// <param name="results">Resource results</param>
        /// <returns>True, if all property value retrieval succeds; otherwise false</returns>
        bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results);

        /// <summary>
        /// Writes the value of the resource property identified by value.id or value.SequenceID-value.id, 
        /// if special resource property (a runtime resource property) is deducted.
        /// </summary>
        /// <param name="value">Resource property value to be written</param>
        /// <returns>IUCResourceResult.Status</returns>
        IUCResourceResult SetResourceProperty(IUCKeyValue value);

        /// <summary>
        /// Writes the values of the resource properties specified by values.Id or values.SequenceID-values.Id
        /// , if special resource properties (runtime resource properties) are deducted.
        /// </summary>
        /// <param name="values">Array containing all resource properties</param>
        /// <param name="rollbackOnUnavailableProperties">True, if the state after this call has to be equal to the state before this call, in case that 
        /// one resource action of the call fails; otherwise false</param>
        /// <param name="results">Resource results</param>
        /// <returns>True, if all property value settings succeed; otherwise false</returns>
        bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results);

        /// <summary>
        /// Check readability and writability of the specified resource.
        /// </summary>
        /// <param name="id">Resource property identifier</param>
        /// <returns>Resource result</returns>
        IUCResourceResult CheckResource(string id);

        /// <summary>
        /// Check readability and writability of the specified resources.
        /// </summary>
        /// <param name="ids">Array containing resource properties identifiers</param>
        /// <param name="results">Resource results</param>
        /// <returns>True, if all resource checks succeed; otherwise false</returns>
        bool CheckResources(string[] ids, out IUCResourceResult[] results);

        /// <summary>
        /// Execute a resource action identified by id.
        /// </summary>
        /// <param name="id">Identifier of the resource action to be executed</param>
        /// <param name="inParameters">Parameters required for the resource action</param>
        /// <param name="outParameters">Parameters resulting from the resource action</param>
        /// <returns>Resource result</returns>
        IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters);
    }
}
