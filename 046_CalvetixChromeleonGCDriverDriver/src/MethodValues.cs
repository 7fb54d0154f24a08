/*
 * Keeps a list of property values together with the method XML and overlap mode converted from
 * them once, at construction, and logs the converter's messages. Clone copies the cached results
 * instead of converting again, while CreateMerged builds a union of two value lists and converts
 * it afresh. Validity and equality are judged only from the cached XML and overlap mode, and
 * CreateAcqInfos passes the XML and values to the flags factory.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public class MethodValues
    {
        private readonly MethodOverlapModes _overlapModeCache;

        private readonly IMethodConverter _converter;

        private readonly IAcqFlagsFactory _flagsFactory;

        private readonly DriverLogger _logger;

        /// <summary>
        /// The instance's own list: both constructors copy entries in with AddRange, so later
        /// changes to the caller's list do not reach it, though the entry objects themselves are
        /// shared.
        /// </summary>
        private readonly List<IPropertyValueInternal> _ddkValues = new List<IPropertyValueInternal>();

        private readonly string _methodXMLCache = string.Empty;

        public MethodValues(
            List<IPropertyValueInternal> ddkValues,
            IMethodConverter converter,
            IAcqFlagsFactory flagsFactory,
            DriverLogger logger)
        {
            _ddkValues.AddRange(ddkValues);
            _converter = converter;
            _flagsFactory = flagsFactory;
            _logger = logger;


            // This is the only conversion for the instance; every getter below returns the results
            // cached here.
            MethodXMLResult result = _converter.ConvertToUCMethod(_ddkValues, false);

            result.WriteMessageTo(_logger);
            // A failed conversion leaves an empty XML, which makes IsValid false, and the overlap
            // mode becomes None.
            _methodXMLCache = result.IsSuccessed() ? result.MethodXML : string.Empty;
            _overlapModeCache = (MethodOverlapModes)(result.IsSuccessed() ? OverlapModeConverter.Convert(result.MethodOverlap) : MethodOverlapModes.None);
        }

        /// <summary>
        /// Used only by Clone: it takes the already computed XML and overlap mode, so the copy
        /// skips ConvertToUCMethod and does not log its messages again.
        /// </summary>
        private MethodValues(
            List<IPropertyValueInternal> ddkValues,
            string xmlCache,
            MethodOverlapModes overlapModeCache,
            IMethodConverter converter,
            IAcqFlagsFactory flagsFactory,
            DriverLogger logger)
        {
            _ddkValues.AddRange(ddkValues);
            _methodXMLCache = xmlCache;
            _overlapModeCache = overlapModeCache;
            _converter = converter;
            _flagsFactory = flagsFactory;
            _logger = logger;
        }

        public MethodValues Clone()
        {
            return new MethodValues(_ddkValues, _methodXMLCache, _overlapModeCache, _converter, _flagsFactory, _logger);
        }

        public List<AcquisitionInfo> CreateAcqInfos(UCIFUniqueID ucIfID)
        {
            return _flagsFactory.Create(ucIfID, _methodXMLCache, _ddkValues);
        }

        public bool IsValid()
        {
            return !string.IsNullOrEmpty(_methodXMLCache);
        }

        /// <summary>
        /// Compares only the cached XML and overlap mode, not the property lists, so instances
        /// built from different values that convert to the same XML count as the same.
        /// </summary>
        public bool AreSame(MethodValues other)
        {
            return _methodXMLCache == other._methodXMLCache &&
                _overlapModeCache == other._overlapModeCache;
        }

        /// <summary>
        /// Values of this instance win on an ID clash. Example: this holds A and B, other holds B
        /// and C; the result holds A, this B, and C, and only C is logged as merged. The merged
        /// list is converted anew through the public constructor.
        /// </summary>
        public MethodValues CreateMerged(MethodValues other)
        {
            var lst = new List<IPropertyValueInternal>();

            lst.AddRange(_ddkValues);

            foreach (var otherOne in other._ddkValues)
            {
                if (!lst.Exists((one) => one.ID.AreSame(otherOne.ID)))
                {
                    lst.Add(otherOne);

                    _logger.LogMessage(EAuditLevel.Debug, "Merged:" + otherOne.ID.GetUIDString());
                }
            }

            var result = new MethodValues(lst, _converter, _flagsFactory, _logger);

            return result;
        }

        public MethodOverlapModes GetMethodOverlapModes()
        {
            return _overlapModeCache;
        }

        public string GetMethodXML()
        {
            return _methodXMLCache;
        }
    }
}
