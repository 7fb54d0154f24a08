/*
 * Builds the AddFlow method view for eighteen APC channels by tying its designer controls to items
 * of one GCZMethodData instance. The constructor first lets the designer create every control,
 * then gives each pressure and flow number box the ID of its data item, and hands each channel's
 * pressure and flow programs to their grids together with the group box around each grid. It then
 * files each channel's two group boxes and two panels under that channel's FlowPort_General key,
 * so other code can reach a channel's controls by port. Last, it sets the title, applies the
 * expand image to every registered group box and stores the help ID.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GC2030GasFlowCalc;

using Infragistics.Win.Misc;

using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030DirectControl;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// Add Flow Method UI
    /// </summary>
    public partial class AddFlowUIContents : DeviceMethodUIBase
    {

        #region Member

        /// <summary>
        /// Maps each port from AUX_APC1 to AUX_APC18 to its two program group boxes, with the
        /// pressure-program box (the one named TempPrg) first and the flow-program box second on
        /// every entry. It is created empty here and filled once in the constructor, where
        /// Dictionary.Add would throw ArgumentException if the same port were added twice.
        /// </summary>
        private Dictionary<FlowPort_General, List<UltraExpandableGroupBox>> _dictExpand = new Dictionary<FlowPort_General, List<UltraExpandableGroupBox>>();
        /// <summary>
        /// Maps the same eighteen ports to their pressure panel and flow panel, in that order.
        /// Index 0 and index 1 of each list therefore match index 0 and index 1 of the list stored
        /// under the same port in _dictExpand.
        /// </summary>
        private Dictionary<FlowPort_General, List<UltraPanel>> _dictPanel = new Dictionary<FlowPort_General, List<UltraPanel>>();

        #endregion

        #region Constructor

        /// <summary>
        /// AddFlowUIContents
        /// </summary>
        public AddFlowUIContents(GCZMethodData gczMethodData)
        {
            // Must stay first. The designer-created controls used below are null until
            // InitializeComponent builds them, so any line moved above it would throw
            // NullReferenceException.
            InitializeComponent();

            // Set Method Data ID
            this.MethodDataIDList = new List<string> { gczMethodData.APCsMethod.GetID() };

            // APC1
            this._dblApcPress1.ID = gczMethodData.APCsMethod.APC1.Pressure.GetID();
            // Each channel gets the same pair of steps. The pressure box takes the ID of the
            // channel's Pressure item and the flow box takes the ID of its Flow item, which ties
            // each control to that one data item. APC2 to APC18 below repeat this with their own
            // fields.
            this._dblApcFlow1.ID = gczMethodData.APCsMethod.APC1.Flow.GetID();
            // APC2
            this._dblApcPress2.ID = gczMethodData.APCsMethod.APC2.Pressure.GetID();
            // The field number and the APCsMethod member must match on each line. If, for example,
            // APC3's Flow ID were put on _dblApcFlow2, the APC2 box would show and edit APC3's
            // value, and nothing here would report it.
            this._dblApcFlow2.ID = gczMethodData.APCsMethod.APC2.Flow.GetID();
            // APC3
            this._dblApcPress3.ID = gczMethodData.APCsMethod.APC3.Pressure.GetID();
            this._dblApcFlow3.ID = gczMethodData.APCsMethod.APC3.Flow.GetID();
            // APC4
            this._dblApcPress4.ID = gczMethodData.APCsMethod.APC4.Pressure.GetID();
            this._dblApcFlow4.ID = gczMethodData.APCsMethod.APC4.Flow.GetID();
            // APC5
            this._dblApcPress5.ID = gczMethodData.APCsMethod.APC5.Pressure.GetID();
            this._dblApcFlow5.ID = gczMethodData.APCsMethod.APC5.Flow.GetID();
            // APC6
            this._dblApcPress6.ID = gczMethodData.APCsMethod.APC6.Pressure.GetID();
            this._dblApcFlow6.ID = gczMethodData.APCsMethod.APC6.Flow.GetID();
            // APC7
            this._dblApcPress7.ID = gczMethodData.APCsMethod.APC7.Pressure.GetID();
            this._dblApcFlow7.ID = gczMethodData.APCsMethod.APC7.Flow.GetID();
            // APC8
            this._dblApcPress8.ID = gczMethodData.APCsMethod.APC8.Pressure.GetID();
            this._dblApcFlow8.ID = gczMethodData.APCsMethod.APC8.Flow.GetID();
            // APC9
            this._dblApcPress9.ID = gczMethodData.APCsMethod.APC9.Pressure.GetID();
            this._dblApcFlow9.ID = gczMethodData.APCsMethod.APC9.Flow.GetID();
            // APC10
            this._dblApcPress10.ID = gczMethodData.APCsMethod.APC10.Pressure.GetID();
            this._dblApcFlow10.ID = gczMethodData.APCsMethod.APC10.Flow.GetID();
            // APC11
            this._dblApcPress11.ID = gczMethodData.APCsMethod.APC11.Pressure.GetID();
            this._dblApcFlow11.ID = gczMethodData.APCsMethod.APC11.Flow.GetID();
            // APC12
            this._dblApcPress12.ID = gczMethodData.APCsMethod.APC12.Pressure.GetID();
            this._dblApcFlow12.ID = gczMethodData.APCsMethod.APC12.Flow.GetID();
            // APC13
            this._dblApcPress13.ID = gczMethodData.APCsMethod.APC13.Pressure.GetID();
            this._dblApcFlow13.ID = gczMethodData.APCsMethod.APC13.Flow.GetID();
            // APC14
            this._dblApcPress14.ID = gczMethodData.APCsMethod.APC14.Pressure.GetID();
            this._dblApcFlow14.ID = gczMethodData.APCsMethod.APC14.Flow.GetID();
            // APC15
            this._dblApcPress15.ID = gczMethodData.APCsMethod.APC15.Pressure.GetID();
            this._dblApcFlow15.ID = gczMethodData.APCsMethod.APC15.Flow.GetID();
            // APC16
            this._dblApcPress16.ID = gczMethodData.APCsMethod.APC16.Pressure.GetID();
            this._dblApcFlow16.ID = gczMethodData.APCsMethod.APC16.Flow.GetID();
            // APC17
            this._dblApcPress17.ID = gczMethodData.APCsMethod.APC17.Pressure.GetID();
            this._dblApcFlow17.ID = gczMethodData.APCsMethod.APC17.Flow.GetID();
            // APC18
            this._dblApcPress18.ID = gczMethodData.APCsMethod.APC18.Pressure.GetID();
            // APC18 is the last channel set up here. A channel added to APCsMethod would need its
            // own pair of lines here, a grid block below, and an entry in both dictionaries.
            this._dblApcFlow18.ID = gczMethodData.APCsMethod.APC18.Flow.GetID();

            // APC1
            this._gridAPC1PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC1.PressureProgram, _expandAPC1TempPrg);
            // The APC1 pressure grid has just been given its PressureProgram, typed as
            // PressProgramElement, along with the group box _expandAPC1TempPrg that holds it. Its
            // row count is then set from the APCMethod constant PRESSURE_PGM_MAXROW.
            this._gridAPC1PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            // The flow grid is set up the same way, but with the FlowProgramElement type and the
            // flow-program group box. So the two grids of one channel hold different element types
            // and must not be swapped.
            this._gridAPC1FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC1.FlowProgram, _expandAPC1FlowPrg);
            // Flow grids take their row count from FLOW_PGM_MAXROW, which is separate from the
            // pressure constant. Either limit can change in APCMethod without any change to this
            // code.
            this._gridAPC1FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC2
            this._gridAPC2PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC2.PressureProgram, _expandAPC2TempPrg);
            this._gridAPC2PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            // The same four steps repeat for every channel: bind the pressure grid, size it, bind
            // the flow grid, size it. A field from the wrong channel on any line would show one
            // channel's program in another channel's grid.
            this._gridAPC2FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC2.FlowProgram, _expandAPC2FlowPrg);
            // The row count is set right after each SetProgramID call. The order is the same for
            // all eighteen channels, and any change to it should keep the channels alike.
            this._gridAPC2FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC3
            this._gridAPC3PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC3.PressureProgram, _expandAPC3TempPrg);
            this._gridAPC3PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC3FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC3.FlowProgram, _expandAPC3FlowPrg);
            this._gridAPC3FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC4
            this._gridAPC4PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC4.PressureProgram, _expandAPC4TempPrg);
            this._gridAPC4PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC4FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC4.FlowProgram, _expandAPC4FlowPrg);
            this._gridAPC4FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC5
            this._gridAPC5PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC5.PressureProgram, _expandAPC5TempPrg);
            this._gridAPC5PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC5FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC5.FlowProgram, _expandAPC5FlowPrg);
            this._gridAPC5FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC6
            this._gridAPC6PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC6.PressureProgram, _expandAPC6TempPrg);
            this._gridAPC6PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC6FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC6.FlowProgram, _expandAPC6FlowPrg);
            this._gridAPC6FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC7
            this._gridAPC7PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC7.PressureProgram, _expandAPC7TempPrg);
            this._gridAPC7PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC7FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC7.FlowProgram, _expandAPC7FlowPrg);
            this._gridAPC7FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC8
            this._gridAPC8PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC8.PressureProgram, _expandAPC8TempPrg);
            this._gridAPC8PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC8FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC8.FlowProgram, _expandAPC8FlowPrg);
            this._gridAPC8FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC9
            this._gridAPC9PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC9.PressureProgram, _expandAPC9TempPrg);
            this._gridAPC9PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC9FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC9.FlowProgram, _expandAPC9FlowPrg);
            this._gridAPC9FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC10
            this._gridAPC10PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC10.PressureProgram, _expandAPC10TempPrg);
            this._gridAPC10PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC10FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC10.FlowProgram, _expandAPC10FlowPrg);
            this._gridAPC10FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC11
            this._gridAPC11PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC11.PressureProgram, _expandAPC11TempPrg);
            this._gridAPC11PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC11FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC11.FlowProgram, _expandAPC11FlowPrg);
            this._gridAPC11FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC12
            this._gridAPC12PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC12.PressureProgram, _expandAPC12TempPrg);
            this._gridAPC12PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC12FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC12.FlowProgram, _expandAPC12FlowPrg);
            this._gridAPC12FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC13
            this._gridAPC13PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC13.PressureProgram, _expandAPC13TempPrg);
            this._gridAPC13PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC13FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC13.FlowProgram, _expandAPC13FlowPrg);
            this._gridAPC13FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC14
            this._gridAPC14PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC14.PressureProgram, _expandAPC14TempPrg);
            this._gridAPC14PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC14FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC14.FlowProgram, _expandAPC14FlowPrg);
            this._gridAPC14FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC15
            this._gridAPC15PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC15.PressureProgram, _expandAPC15TempPrg);
            this._gridAPC15PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC15FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC15.FlowProgram, _expandAPC15FlowPrg);
            this._gridAPC15FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC16
            this._gridAPC16PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC16.PressureProgram, _expandAPC16TempPrg);
            this._gridAPC16PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC16FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC16.FlowProgram, _expandAPC16FlowPrg);
            this._gridAPC16FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC17
            this._gridAPC17PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC17.PressureProgram, _expandAPC17TempPrg);
            this._gridAPC17PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC17FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC17.FlowProgram, _expandAPC17FlowPrg);
            this._gridAPC17FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;
            // APC18
            this._gridAPC18PressPrg.SetProgramID<PressProgramElement>(gczMethodData.APCsMethod.APC18.PressureProgram, _expandAPC18TempPrg);
            this._gridAPC18PressPrg.DisplayRowNum = APCMethod.PRESSURE_PGM_MAXROW;
            this._gridAPC18FlowPrg.SetProgramID<FlowProgramElement>(gczMethodData.APCsMethod.APC18.FlowProgram, _expandAPC18FlowPrg);
            // This completes the grid setup for all eighteen channels, so 36 grids now have a
            // program and a row count. The group boxes passed here are the same objects registered
            // in _dictExpand below.
            this._gridAPC18FlowPrg.DisplayRowNum = APCMethod.FLOW_PGM_MAXROW;


            // Add 'UltraExpandableGroupBox' to Dictionary.
            this._dictExpand.Add(FlowPort_General.AUX_APC1, new List<UltraExpandableGroupBox> { this._expandAPC1TempPrg, this._expandAPC1FlowPrg });
            // The TempPrg box goes first in every list, the same box that was given to the
            // pressure grid above. Code that looks up a port can count on index 0 for the pressure
            // program and index 1 for the flow program.
            this._dictExpand.Add(FlowPort_General.AUX_APC2, new List<UltraExpandableGroupBox> { this._expandAPC2TempPrg, this._expandAPC2FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC3, new List<UltraExpandableGroupBox> { this._expandAPC3TempPrg, this._expandAPC3FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC4, new List<UltraExpandableGroupBox> { this._expandAPC4TempPrg, this._expandAPC4FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC5, new List<UltraExpandableGroupBox> { this._expandAPC5TempPrg, this._expandAPC5FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC6, new List<UltraExpandableGroupBox> { this._expandAPC6TempPrg, this._expandAPC6FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC7, new List<UltraExpandableGroupBox> { this._expandAPC7TempPrg, this._expandAPC7FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC8, new List<UltraExpandableGroupBox> { this._expandAPC8TempPrg, this._expandAPC8FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC9, new List<UltraExpandableGroupBox> { this._expandAPC9TempPrg, this._expandAPC9FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC10, new List<UltraExpandableGroupBox> { this._expandAPC10TempPrg, this._expandAPC10FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC11, new List<UltraExpandableGroupBox> { this._expandAPC11TempPrg, this._expandAPC11FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC12, new List<UltraExpandableGroupBox> { this._expandAPC12TempPrg, this._expandAPC12FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC13, new List<UltraExpandableGroupBox> { this._expandAPC13TempPrg, this._expandAPC13FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC14, new List<UltraExpandableGroupBox> { this._expandAPC14TempPrg, this._expandAPC14FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC15, new List<UltraExpandableGroupBox> { this._expandAPC15TempPrg, this._expandAPC15FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC16, new List<UltraExpandableGroupBox> { this._expandAPC16TempPrg, this._expandAPC16FlowPrg });
            this._dictExpand.Add(FlowPort_General.AUX_APC17, new List<UltraExpandableGroupBox> { this._expandAPC17TempPrg, this._expandAPC17FlowPrg });
            // There are eighteen entries, from AUX_APC1 to AUX_APC18. A port with no entry would
            // throw KeyNotFoundException on an indexer lookup and would also be skipped by the
            // expand-image loop below.
            this._dictExpand.Add(FlowPort_General.AUX_APC18, new List<UltraExpandableGroupBox> { this._expandAPC18TempPrg, this._expandAPC18FlowPrg });

            // Add 'UltraPanel' to Dictionary.
            this._dictPanel.Add(FlowPort_General.AUX_APC1, new List<UltraPanel> { this._apc01PressPanel, this._apc01FlowPanel });
            // Panel fields use two-digit numbers (_apc01) while the number boxes, grids and group
            // boxes use plain numbers (APC1). Only the key links a panel pair to its channel, so
            // the key and the field number must agree on each line.
            this._dictPanel.Add(FlowPort_General.AUX_APC2, new List<UltraPanel> { this._apc02PressPanel, this._apc02FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC3, new List<UltraPanel> { this._apc03PressPanel, this._apc03FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC4, new List<UltraPanel> { this._apc04PressPanel, this._apc04FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC5, new List<UltraPanel> { this._apc05PressPanel, this._apc05FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC6, new List<UltraPanel> { this._apc06PressPanel, this._apc06FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC7, new List<UltraPanel> { this._apc07PressPanel, this._apc07FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC8, new List<UltraPanel> { this._apc08PressPanel, this._apc08FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC9, new List<UltraPanel> { this._apc09PressPanel, this._apc09FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC10, new List<UltraPanel> { this._apc10PressPanel, this._apc10FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC11, new List<UltraPanel> { this._apc11PressPanel, this._apc11FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC12, new List<UltraPanel> { this._apc12PressPanel, this._apc12FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC13, new List<UltraPanel> { this._apc13PressPanel, this._apc13FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC14, new List<UltraPanel> { this._apc14PressPanel, this._apc14FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC15, new List<UltraPanel> { this._apc15PressPanel, this._apc15FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC16, new List<UltraPanel> { this._apc16PressPanel, this._apc16FlowPanel });
            this._dictPanel.Add(FlowPort_General.AUX_APC17, new List<UltraPanel> { this._apc17PressPanel, this._apc17FlowPanel });
            // This is the last panel entry. _dictPanel and _dictExpand now hold the same eighteen
            // keys with two controls each.
            this._dictPanel.Add(FlowPort_General.AUX_APC18, new List<UltraPanel> { this._apc18PressPanel, this._apc18FlowPanel });

            // The title is read from the MethodUIResources resource table, not written as a
            // literal.
            this.MethodUITitle = MethodUIResources.Title_AddFlow;
            // This must come after _dictExpand is filled, because it only reaches group boxes
            // registered there. It walks every list and calls SetExpandImage on each box, 18 ports
            // × 2 boxes = 36 calls. ToList turns the value collection into a List so that
            // List.ForEach can be used on it.
            this._dictExpand.Values.ToList().ForEach(n => n.ForEach(m => this.SetExpandImage(m)));

            // The help ID is set last, once all controls are bound. It takes the AddFlow entry
            // from GC2030HelpID for this view.
            this._helpID = GC2030HelpID.Method_AddFlow;
        }



        #endregion

        #region Method            ( Public      )

        #endregion

        #region Method            ( Protected   )

        #endregion

        #region Method            ( Private     )

        #endregion

        #region Event             ( Public      )

        #endregion

        #region Event             ( Protected   )
        #endregion

        #region Event             ( Private     )

        #endregion

    }
}
