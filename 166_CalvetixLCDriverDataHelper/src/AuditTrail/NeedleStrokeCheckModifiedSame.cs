using System.Collections.Generic;
using System.Linq;


namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// class whose CheckModifiedSame has Needle Stroke implementation
    /// </summary>
    public class NeedleStrokeCheckModifiedSame : ICheckModifiedSame   
    {
        private bool _isSpecify = false;
        /// <summary>
        /// Initializes a new instance of the <see cref="NeedleStrokeCheckModifiedSame"/> class.
        /// </summary>
        /// <param name="isSpecify">if set to <c>true</c> [is specify].</param>
        public NeedleStrokeCheckModifiedSame(bool isSpecify)
        {
            _isSpecify = isSpecify;
        }
        private bool Compare(string rcID, List<ParameterData> oldParameterCollection,
            List<ParameterData> newParameterCollection)
        {
            // A parameter missing on either side counts as equal, so a missing ID never reports a
            // change.
            ParameterData newData = newParameterCollection.FirstOrDefault(
                oneParameter => oneParameter.ID == rcID);
            ParameterData oldData = oldParameterCollection.FirstOrDefault(
                oneParameter => oneParameter.ID == rcID);
            if( newData == null || oldData == null )
            {
                return true;
            }

            return newData.Value == oldData.Value;
        }

        /// <summary>
        /// check it media is rack_n_channel_changer.
        /// </summary>
        /// <param name="parameterCollection"><c>ParameterData</c> collection.</param>
        /// <returns>True if rack_n_channel_changer.
        /// Or false.</returns>
        private bool IsSpecifiedAsChangerRack(List<ParameterData> parameterCollection)
        {
            // A NeedleStroke value that does not parse as an int is taken to mean changer rack; a
            // missing parameter is not.
            ParameterData targetParameter = parameterCollection.FirstOrDefault(
                oneParamter => oneParamter.ID == "NeedleStroke");
            if( targetParameter == null )
            {
                return false;
            }

            int dummy = 0;
            if( int.TryParse(targetParameter.Value, out dummy))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Check whether Modified or Same.
        /// </summary>
        /// <param name="oldParameterCollection"><c>ParameterData</c> collection （old).</param>
        /// <param name="newParameterCollection"><c>ParameterData</c> collection (new).</param>
        /// <returns>
        ///  True if they are modified.
        /// </returns>
        public bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection,
            List<ParameterData> newParameterCollection)
        {
            if (newParameterCollection.Count != oldParameterCollection.Count)
            {
                return false;
            }

            // The count must match and RackOrStack must be equal; otherwise the result is false.
            if( !Compare( "RackOrStack" , oldParameterCollection, newParameterCollection ) )
            {
                return false;
            }

            // With a changer rack on either side, RackCode is not compared.
            if( IsSpecifiedAsChangerRack( oldParameterCollection) ||
                IsSpecifiedAsChangerRack(newParameterCollection))
            {
                return true;
            }

            // A RackCode difference returns false only when isSpecify is false.
            if( !Compare("RackCode", oldParameterCollection, newParameterCollection) && !_isSpecify)
            {
                return false;
            }

            return true;
        }
    }
}
