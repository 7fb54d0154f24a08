/*
 * Builds the printable report for a PDA method. It falls back to the default method and its
 * configuration XML, and parses that XML once into a PDAProperty for the report ID, module type
 * and model name. It then wires one parameter factory over the named-value resources and adds six
 * sections in a fixed order. Two of those sections go through factories that also take the parsed
 * configuration.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.PDA.Report;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// メソッドレポート作成クラス
    /// </summary>
    public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
    {
        public override ReportData CreateReportData(MethodData methodData)
        {
            // メソッドが無い場合は既定値、構成XMLが空の場合は既定の構成XMLを使う
            MethodData target = (methodData == null) ? _defaultData : methodData;
            // The fallback is written into the method object itself. After this call, a caller's
            // MethodData that had empty XML holds the default configuration XML.
            if (String.IsNullOrEmpty(target.ConfigurationXml))
            {
                target.ConfigurationXml = _defaultData.ConfigurationXml;
            }

            // レポートID、モジュール種別、機種名は構成XMLから得る
            PDAProperty property = new PDAProperty(target.ConfigurationXml);
            ReportData data = new ReportData(property.GetReportID(), property.GetModuleType(), property.GetModelName());

            // The named-value helper, the string provider and both kinds of section factory share
            // one parameter factory, so every section formats its values the same way.
            NamedValueResoucreHelper namedValues = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager, new NamedValueIDConverter(target), false);
            ParameterDataFactory parameterFactory = new ParameterDataFactory(new StringValueProvider(namedValues, target));
            SectionReportDataFactory sectionFactory = new SectionReportDataFactory(parameterFactory, ReportSection.ResourceManager);

            data.Add(sectionFactory.Create<MethodData>("General", _propertyManager, target));
            data.Add(new SectionDataAcquisition2DDataFactory(parameterFactory, ReportSection.ResourceManager, property).Create("DataAcquisitionSettings2D", _propertyManager, target));
            data.Add(sectionFactory.Create<MethodData>("DataAcquisitionSettings3D", _propertyManager, target));
            data.Add(sectionFactory.Create<MethodData>("ReferenceSettings", _propertyManager, target));
            data.Add(new SectionAnalogOutputDataFactory(parameterFactory, ReportSection.ResourceManager, property).Create("AnalogOutputSettings", _propertyManager, target));
            data.Add(sectionFactory.Create<MethodData>("Advanced", _propertyManager, target));

            return data;
        }

        protected override XmlSerializer GetSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
