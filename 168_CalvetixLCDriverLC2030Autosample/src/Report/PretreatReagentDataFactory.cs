/*
 * Builds the Pretreat Reagent report section for a method as one table with a row for each reagent
 * slot from 1 to 3 and columns for name, use flag, tray, vial and volume. A
 * SectionReportDataCollector supplies the section's key values and identifications. Each cell's
 * entries are found by a composed ID and passed to the injected ParameterDataFactory, which builds
 * the ParameterData. The lookups are nested, so a row reaches the table only when its Use, Tray,
 * Vial and Volume entries all exist. When a reagent's Use flag is false, its tray, vial and volume
 * show "-" instead of the stored numbers.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Autosampler.Report
{
    /// <summary>
    /// 全レポート項目Pretreat Reagentで使用。
    /// </summary>
	public class PretreatReagentDataFactory
	{
		/// <summary>
		/// Builds every cell except the reagent name cell from an ID, a display name, an
		/// identification and a value.
		/// </summary>
		private ParameterDataFactory _parameterDataFactory;
		/// <summary>
		/// Passed to the SectionReportDataCollector, which uses it to resolve the section's ID and
		/// name.
		/// </summary>
		private System.Resources.ResourceManager _resourceReportSection;
		/// <summary>
		/// Prefix of every looked-up ID; the slot number and a suffix are appended, e.g. slot 2 and
		/// "Use" give "Pretreat_Reagent_Reagent2Use".
		/// </summary>
		private readonly string PRETREAT_REAGENT_REAGENT = "Pretreat_Reagent_Reagent";


		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public PretreatReagentDataFactory(ParameterDataFactory parameterDataFactory,
			System.Resources.ResourceManager resourceReportSection)
		{
			// Both dependencies are stored as given and are used on every call to Create.
			_parameterDataFactory = parameterDataFactory;
			_resourceReportSection = resourceReportSection;
		}


		/// <summary>
		/// レポート項目を作成し返します。
		/// </summary>
		/// <param name="sectionID">セクションID</param>
		/// <param name="propertyManager">こちらが保持するUniversalControlプロパティの管理者</param>
        /// <param name="methodData">セクションの対象となった測定条件</param>
		/// <returns>作成したレポートセクション情報</returns>
		public SectionData Create(string sectionID,
            UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
		{
			// The collector is created for each call, so no section state carries over between
			// calls.
			SectionReportDataCollector sectionReportDataCollector = new SectionReportDataCollector(
				sectionID, _resourceReportSection, null);


			// Holds the cell values; a cell needs a match here and an identification with the same
			// ID in the next list, or it is skipped.
			List<IUCKeyValue> definedKeyValueCollection = sectionReportDataCollector.GetRCValueCollection(propertyManager, methodData);
			// Identifications are matched to values only by ID string, so the two lists must use
			// the same IDs.
			List<IUCKeyIdentification> identificationCollection = sectionReportDataCollector.GetIdentificationCollection(propertyManager, methodData);


			// The section starts empty; its only content is the table added below, which shares
			// its ID and name.
			SectionData reportSectionData = sectionReportDataCollector.CreateEmptySection();


            TableData reportTableData = new TableData();
			reportTableData.ID = reportSectionData.ID;
			reportTableData.Name = reportSectionData.Name;

			// Column names are listed in the same order in which each row adds its cells: name,
			// use, tray, vial, volume.
			List<string> usedMemberNameCollection = new List<string>()
			{
                Resources.MethodReportStrings.Pretreat_Reagent_Reagent,
                Resources.MethodReportStrings.Pretreat_Reagent_ReagentUse,
                Resources.MethodReportStrings.Pretreat_Reagent_ReagentTrayNumber,
                Resources.MethodReportStrings.Pretreat_Reagent_ReagentVialNumber,
                Resources.MethodReportStrings.Pretreat_Reagent_ReagentVolume
            };
            reportTableData.SetTabelFormat(new DataHelper.ReportTableFormat.TableChart_ColumnRowName(
				usedMemberNameCollection, (string)null, (List<string>)null, true));

            // The table is attached before any row exists; rows added later still end up in the
            // returned section.
            reportSectionData.Add(reportTableData);


            #region Reagent

            // Slots are numbered from 1, so the IDs read "...Reagent1Use" rather than
            // "...Reagent0Use".
            int reagentID = 1; 

            while (reagentID <= 3)
            {
                RowData __r = new RowData();
                // RowIndex is zero-based: slot 1 gives 0 and slot 3 gives 2, even when an earlier
                // slot's row was left out.
                __r.RowIndex = reagentID - 1;

                #region Reagent Name

                // The name cell comes from no key value, so it is always built; its value is the
                // localized label plus the slot number.
                ParameterData parameterLink = new ParameterData();
                parameterLink.ID = "Reagent";
                parameterLink.Name = Resources.MethodReportStrings.Pretreat_Reagent_Reagent;
                parameterLink.Value = Resources.MethodReportStrings.Pretreat_Reagent_Reagent + reagentID.ToString();
                __r.Add(parameterLink);

                #endregion

                #region Reagent Use

                // The anonymous delegate captures reagentID, so each pass of the loop matches its
                // own slot's ID.
                IUCKeyValue derivationFromRCContainerData__ = definedKeyValueCollection.FirstOrDefault(
                    delegate(IUCKeyValue oneID)
                    {
                        return oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Use";
                    }
                );


                IUCKeyIdentification derivationFromRCIdentificationData__ = identificationCollection.FirstOrDefault(
                    delegate(IUCKeyIdentification oneID)
                    {
                        return oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Use";
                    }
                );

                // If the Use entry is missing, nothing further is read for this slot and its row
                // is dropped.
                if (derivationFromRCContainerData__ != null && derivationFromRCIdentificationData__ != null)
                {
                    // The Use value decides below whether tray, vial and volume show numbers or
                    // "-".
                    IUCKeyValueBool targetDerivativeRCList2ValueBoolUC__ = derivationFromRCContainerData__ as IUCKeyValueBool;
                    ParameterData parameterRel2__ = _parameterDataFactory.Create(
                        "Use", Resources.MethodReportStrings.Pretreat_Reagent_ReagentUse,
                        derivationFromRCIdentificationData__, targetDerivativeRCList2ValueBoolUC__.Value);
                    __r.Add(parameterRel2__);


                    #region Reagent Tray

                    IUCKeyValue derivationFromRCContainerData01__ = definedKeyValueCollection.FirstOrDefault(
                        delegate(IUCKeyValue oneID)
                        {
                            return oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Tray";
                        }
                    );

                    IUCKeyIdentification derivationFromRCIdentificationData01__ = identificationCollection.FirstOrDefault(
                        delegate(IUCKeyIdentification oneID)
                        {
                            return oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Tray";
                        }
                    );

                    // Tray, Vial and Volume each repeat this check inside the previous one, so the
                    // first missing entry ends the slot.
                    if (derivationFromRCContainerData01__ != null && derivationFromRCIdentificationData01__ != null)
                    {
                        // An unused reagent shows "-" in place of its stored tray number, so only
                        // used reagents show values.
                        if (targetDerivativeRCList2ValueBoolUC__.Value == false)
                        {
                            ParameterData parameterRel3__ = _parameterDataFactory.Create(
                                "Tray", Resources.MethodReportStrings.Pretreat_Reagent_ReagentTrayNumber,
                                derivationFromRCIdentificationData01__, "-");
                            __r.Add(parameterRel3__);
                        }
                        else
                        {
                            // The tray entry is read as an integer value only for a reagent that
                            // is in use.
                            IUCKeyValueInt targetDerivativeRCCList3ValueIntUC__ = derivationFromRCContainerData01__ as IUCKeyValueInt;
                            ParameterData parameterRel3__ = _parameterDataFactory.Create(
                                "Tray", Resources.MethodReportStrings.Pretreat_Reagent_ReagentTrayNumber,
                                derivationFromRCIdentificationData01__, targetDerivativeRCCList3ValueIntUC__.Value);
                            __r.Add(parameterRel3__);
                        }

                        #region Reagent Vial

                        // Vial is looked up only after the tray cell has been added, so the row
                        // keeps the column order.
                        IUCKeyValue derivationFromRCContainerData02__ = definedKeyValueCollection.FirstOrDefault(
                           delegate(IUCKeyValue oneID)
                           {
                                return oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Vial";
                           }
                        );

                        IUCKeyIdentification derivationFromRCIdentificationData02__ = identificationCollection.FirstOrDefault(
                            delegate(IUCKeyIdentification oneID)
                            {
                                return oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Vial";
                            }
                        );

                        if (derivationFromRCContainerData02__ != null && derivationFromRCIdentificationData02__ != null)
                        {
                            // The same Use check as for Tray: unused gives "-", used gives the
                            // stored vial number.
                            if (targetDerivativeRCList2ValueBoolUC__.Value == false)
                            {
                                ParameterData parameterRel4__ = _parameterDataFactory.Create(
                                    "Vial", Resources.MethodReportStrings.Pretreat_Reagent_ReagentVialNumber,
                                    derivationFromRCIdentificationData02__, "-");
                                __r.Add(parameterRel4__);
                            }
                            else
                            {
                                IUCKeyValueInt targetDerivativeRCCList4ValueIntUC__ = derivationFromRCContainerData02__ as IUCKeyValueInt;
                                ParameterData parameterRel4__ = _parameterDataFactory.Create(
                                    "Vial", Resources.MethodReportStrings.Pretreat_Reagent_ReagentVialNumber,
                                    derivationFromRCIdentificationData02__, targetDerivativeRCCList4ValueIntUC__.Value);
                                __r.Add(parameterRel4__);
                            }


                            #region Reagent Volume

                            // Volume is the last column; finding it is what lets the row be added
                            // to the table.
                            IUCKeyValue derivationFromRCContainerData03__ = definedKeyValueCollection.FirstOrDefault(
                               delegate(IUCKeyValue oneID)
                               {
                                   return oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Volume";
                               }
                            );

                            IUCKeyIdentification derivationFromRCIdentificationData03__ = identificationCollection.FirstOrDefault(
                                delegate(IUCKeyIdentification oneID)
                                {
                                    return oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Volume";
                                }
                            );

                            if (derivationFromRCContainerData03__ != null && derivationFromRCIdentificationData03__ != null)
                            {
                                // As for tray and vial, an unused reagent's volume shows "-" and a
                                // used one's is read as an integer.
                                if (targetDerivativeRCList2ValueBoolUC__.Value == false)
                                {
                                    ParameterData parameterRel5__ = _parameterDataFactory.Create(
                                        "Volume", Resources.MethodReportStrings.Pretreat_Reagent_ReagentVolume,
                                        derivationFromRCIdentificationData03__, "-");
                                    __r.Add(parameterRel5__);
                                }
                                else
                                {
                                    IUCKeyValueInt targetDerivativeRCList5ValueIntUC__ = derivationFromRCContainerData03__ as IUCKeyValueInt;
                                    ParameterData parameterRel5__ = _parameterDataFactory.Create(
                                        "Volume", Resources.MethodReportStrings.Pretreat_Reagent_ReagentVolume,
                                        derivationFromRCIdentificationData03__, targetDerivativeRCList5ValueIntUC__.Value);
                                    __r.Add(parameterRel5__);
                                }

                                // The row is added only at the deepest level, so a slot that lacks
                                // any of the four entries produces no row.
                                reportTableData.Add(__r);
                            }

                            #endregion
                        }

                        #endregion
                    }

                    #endregion
                }

                #endregion

                // After slot 3 the counter reaches 4, the loop ends, and the table holds at most
                // three rows.
                reagentID += 1;
            }

            #endregion

			// The section is returned even when no row was added, holding a table with columns and
			// no rows.
			return reportSectionData;
		}
	}
}
