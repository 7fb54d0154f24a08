/*
 * Builds a report from HS20 configuration data with three entries in a fixed order: the
 * instrument's name, its serial number and its ROM version. An empty serial number or ROM version
 * string is shown as "---", so each entry carries a visible value.
 */
using Calvetix.GCGenericReport;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// EMP에서 사용하는 설정정보 수집
    /// </summary>
    public class HS20ConfigReportFactoryEMP : IReportDataFactory<HS20ConfigData>
    {
        /// <summary>
        /// 값이 비어 있을 경우 출력하는 문자열값
        /// </summary>
        private static string _emptyStringValue = "---";

        /// <summary>
        /// EMP에서 사용하는 설정정보 수집
        /// </summary>
        /// <remarks>SN, ROM Ver</remarks>
        public ReportData Create(HS20ConfigData rootData)
        {
            ReportData data = new ReportData();
            data.ID = "HS20ConfigReport";

            // The name entry takes its ID from the root data and its label from a fixed resource
            // title, while the other two entries take both from their own child item.
            ParameterData instrumentName = new ParameterData(id: rootData.GetID(),
                name: EMPReportResource.Title_InstrumentName,
                value: rootData.GetDisplayName(),
                unit: string.Empty);
            data.Add(instrumentName);

            // A null or empty string falls back to the placeholder, so "" becomes "---".
            var strVal = (rootData.SerialNo.GetValue() as IValueString).GetValue();
            if (string.IsNullOrEmpty(strVal))
            {
                strVal = _emptyStringValue;
            }
            ParameterData serialNoData = new ParameterData(id: rootData.SerialNo.GetID(),
                name: rootData.SerialNo.GetDisplayName(),
                value: strVal,
                unit: string.Empty);
            data.Add(serialNoData);

            // strVal is reused, and the same placeholder rule applies to the ROM version.
            strVal = (rootData.ROMVer.GetValue() as IValueString).GetValue();
            if (string.IsNullOrEmpty(strVal))
            {
                strVal = _emptyStringValue;
            }
            ParameterData ROMVerData = new ParameterData(id: rootData.ROMVer.GetID(),
                name: rootData.ROMVer.GetDisplayName(),
                value: strVal,
                unit: string.Empty);
            data.Add(ROMVerData);

            return data;
        }
    }
}
