/*
 * Builds the report section for the 2D data acquisition settings of a method, with one table per
 * channel and a single row of parameters in each table. Create asks a SectionReportDataCollector
 * for the method's values and their identifications. It keeps only the values whose ID contains
 * the WavelengthSetting2D_Ch prefix and passes each of them to CreateTableData. CreateTableData
 * pairs a value with the identification that has the same ID and picks its columns by chromatogram
 * type. Each Get helper looks up one entry by a fixed ID in both collections and turns it into
 * ParameterData through the shared ParameterDataFactory, and Table2DChannel renders the finished
 * table as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.LC2030.PDA.Report
{
   internal class SectionDataAcquisition2DDataFactory
   {
      #region constructor
      /// <summary>
      /// Matched with Contains, not StartsWith, so any value ID that holds this text anywhere
      /// becomes a channel table.
      /// </summary>
      static readonly string IDWavelengthSetting2DPrifix = "WavelengthSetting2D_Ch";
      /// <summary>
      /// Bracketed from-to text for a wavelength range; for example, 190 and 800 with no decimal
      /// places give [190-800].
      /// </summary>
      static readonly string FromToFormat = "[{0}-{1}]";

      /// <summary>
      /// Shared by every Get helper to turn one identification and value pair into report parameter
      /// data.
      /// </summary>
      private readonly ParameterDataFactory _parameterDataFactory;
      /// <summary>
      /// Handed to each SectionReportDataCollector that Create builds.
      /// </summary>
      private readonly ResourceManager _resourceReportSection;
      private readonly PDAProperty _property;

      public SectionDataAcquisition2DDataFactory(ParameterDataFactory parameterDataFactory,
                                        ResourceManager resourceReportSection,
                                        PDAProperty property)
      {
         _parameterDataFactory = parameterDataFactory;
         _resourceReportSection = resourceReportSection;
         _property = property;
      }
      #endregion // constructor

      internal SectionData Create(string sectionID,
                                 MethodPropertyManager propertyManager,
                                 MethodData method)
      {
         // The value collection, the identification collection and the empty section all come from
         // this one collector, so they share the same section ID.
         SectionReportDataCollector dataCollector = new SectionReportDataCollector(sectionID, _resourceReportSection, null);

         List<IUCKeyValue> rcValueCollection = dataCollector.GetRCValueCollection<MethodData>(propertyManager, method);
         List<IUCKeyIdentification> rcIdCollection = dataCollector.GetIdentificationCollection<MethodData>(propertyManager, method);

         SectionData ret = dataCollector.CreateEmptySection();

         // Tables follow the order of the value collection, and values without the prefix add
         // nothing, so a method with no matching values yields the empty section.
         foreach (IUCKeyValue eachRCValue in rcValueCollection)
         {
            if (eachRCValue.ID.Contains(IDWavelengthSetting2DPrifix))
            {
               ret.Add(CreateTableData(eachRCValue, rcIdCollection));
            }
         }
         return ret;
      }

      private TableData CreateTableData(IUCKeyValue oneKeyValue, List<IUCKeyIdentification> rcIdCollection)
      {
         // First throws InvalidOperationException when no identification has the value's ID, and
         // the as-cast gives null unless the match is a collection identification, so every
         // channel value needs a matching collection identification.
         IUCKeyIdentificationCollection eachIdentification = rcIdCollection.First(
             (IUCKeyIdentification id) => id.ID == oneKeyValue.ID) as IUCKeyIdentificationCollection;

         TableData table = new TableData();
         table.ID = eachIdentification.ID;
         table.Name = eachIdentification.Name;
         // Table2DChannel renders this table's text and looks up the Acquire, ChromatogramType,
         // Wavelength and UseReference parameters added below.
         table.SetTabelFormat(new Table2DChannel());

         IUCKeyValueCollection eachCollectionValue = oneKeyValue as IUCKeyValueCollection;
         RowData row = new RowData();
         // Each channel table holds exactly this one row.
         row.RowIndex = 0;

         row.Add(GetAcquireData(eachIdentification, eachCollectionValue));
         row.Add(GetTypeData(eachIdentification, eachCollectionValue));
         // The stored type is compared with enum member names, so it must hold the exact name
         // string; for example, "MaxPlot" picks the range branch.
         IUCKeyValueString chromatogramTypeValue = eachCollectionValue.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueString;

         // Absorbance shows one wavelength, while MaxPlot and every other type show a from-to
         // range. Only the last branch leaves out bandwidth, and that is what makes Table2DChannel
         // print its shorter detail line.
         if (chromatogramTypeValue.Value == MethodData.EnumChromatogramType.Absorbance.ToString())
         {
            row.Add(GetWavelengthData(eachIdentification, eachCollectionValue));
            row.Add(GetBandwidthData(eachIdentification, eachCollectionValue));
            row.Add(GetReferenceData(eachIdentification, eachCollectionValue));
         }
         else if (chromatogramTypeValue.Value == MethodData.EnumChromatogramType.MaxPlot.ToString())
         {
            row.Add(GetFromToWavelengthData(eachIdentification, eachCollectionValue));
            row.Add(GetBandwidthData(eachIdentification, eachCollectionValue));
            row.Add(GetReferenceData(eachIdentification, eachCollectionValue));
         }
         else
         {
            row.Add(GetFromToWavelengthData(eachIdentification, eachCollectionValue));
            row.Add(GetReferenceData(eachIdentification, eachCollectionValue));
         }

         table.Add(row);

         return table;
      }

      /// <summary>
      /// Each helper looks up one fixed entry ID in both the value and the identification
      /// collections, and First throws if that ID is missing from either.
      /// </summary>
      private ParameterData GetAcquireData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
      {
         IUCKeyValueBool v = val.Entries.First(entry => entry.ID == "Acquire") as IUCKeyValueBool;
         IUCKeyIdentificationBool i = identification.Entries.First(entry => entry.ID == "Acquire") as IUCKeyIdentificationBool;
         return _parameterDataFactory.CreateByRCValue(i, v);
      }

      private ParameterData GetTypeData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
      {
         IUCKeyValueString v = val.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueString;
         IUCKeyIdentificationString i = identification.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyIdentificationString;
         return _parameterDataFactory.CreateByRCValue(i, v);
      }

      private ParameterData GetWavelengthData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
      {
         IUCKeyValueDouble v = val.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
         IUCKeyIdentificationDouble i = identification.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyIdentificationDouble;
         return _parameterDataFactory.CreateByRCValue(i, v);
      }

      private ParameterData GetFromToWavelengthData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
      {
         IUCKeyValueDouble fromValue = val.Entries.First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
         IUCKeyValueDouble toValue = val.Entries.First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
         // The range reads FromWavelength and ToWavelength but uses the Wavelength identification
         // for its name and decimal places, so the parameter is built against that identification.
         IUCKeyIdentificationDouble i = identification.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyIdentificationDouble;
         IUCKeyIdentificationFormattingDouble idFormatting = i as IUCKeyIdentificationFormattingDouble;

         // Fixed-point format taken from the identification; for example, DecimalPlaces 1 gives
         // "f1", so 190 prints as 190.0. The cast above must succeed or this line throws.
         string frmtStr = "f" + idFormatting.DecimalPlaces.ToString();
         string val4reportStr = string.Format(FromToFormat, fromValue.Value.ToString(frmtStr), toValue.Value.ToString(frmtStr));
         // CreateByPrimitive receives the finished string, unlike the other helpers, which pass
         // the raw value to CreateByRCValue.
         return _parameterDataFactory.CreateByPrimitive(i, val4reportStr);
      }

      private ParameterData GetBandwidthData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
      {
         IUCKeyValueDouble v = val.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
         IUCKeyIdentificationDouble i = identification.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyIdentificationDouble;
         return _parameterDataFactory.CreateByRCValue(i, v);
      }

      private ParameterData GetReferenceData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
      {
         IUCKeyValueBool v = val.Entries.First(entry => entry.ID == "UseReference") as IUCKeyValueBool;
         IUCKeyIdentificationBool i = identification.Entries.First(entry => entry.ID == "UseReference") as IUCKeyIdentificationBool;
         return _parameterDataFactory.CreateByRCValue(i, v);
      }

   }
}
