/*
 * Builds an editing pane with Flow and Pressure number fields for APC1 to APC18 in a scrolling
 * panel, plus collapsed group boxes on the advanced pane, each holding a program grid.
 */
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.SupportedDevices;
using System.ComponentModel;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;
using Infragistics.Win.Misc;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>メソッド項目 コンテンツ部のUI実装を行うユーザコントロール</summary>
    ///
    /// <remarks>機種に合わせて全ての設定UIはこのクラスを継承して実装してください。
    /// 設定UIの設定内容は本クラスの継承先にて_methodsクラスのコピーを取って編集すること。
    /// 必ず本クラスで実装したEditingCancelイベントをオーバライドして設定画面がキャンセルされたときに
    /// 変更が破棄されるようにすること。設定画面が使われずに変更が破棄されない場合ファイルが壊れる可能性があります。
    /// </remarks>
    public partial class AddFlowUIContents : DeviceMethodUIBase
    {
        /// <summary>
        /// Layout is suspended on every container first and resumed at the end, so the many Add and
        /// ApplyResources calls trigger one layout pass instead of one per change.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFlowUIContents));
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            this._contentPanel = new Infragistics.Win.Misc.UltraPanel();
            this._apc18FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow18 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc18PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress18 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc17FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow17 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc17PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress17 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc16FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow16 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc16PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress16 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc15FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow15 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc15PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress15 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc14FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow14 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc14PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress14 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc13FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow13 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc13PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress13 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc12FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow12 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc12PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress12 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc11FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow11 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc11PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress11 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc10FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow10 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc10PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress10 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc09FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow9 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc09PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress9 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc08FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow8 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc08PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress8 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc07FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow7 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc07PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress7 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc06FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow6 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc06PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress6 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc05FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow5 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc05PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress5 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc04FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow4 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc04PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress4 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc03FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow3 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc03PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress3 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc02FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow2 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc02PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress2 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc01FlowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcFlow1 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._apc01PressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblApcPress1 = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._expandAPC1TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC1PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC1FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC1FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC2FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC2FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC2TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC2PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC3FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC3FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC3TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC3PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC4FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel7 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC4FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC4TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel8 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC4PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC5FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel9 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC5FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC5TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel10 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC5PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC6FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel11 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC6FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC6TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel12 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC6PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC7FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel13 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC7FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC7TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel14 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC7PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC8FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel15 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC8FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC8TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel16 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC8PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC9FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel17 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC9FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC9TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel18 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC9PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC10FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel19 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC10FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC10TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel20 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC10PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC11FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel21 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC11FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC11TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel22 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC11PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC18FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel23 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC18FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC18TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel24 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC18PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC17FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel25 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC17FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC17TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel26 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC17PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC16FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel27 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC16FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC16TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel28 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC16PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC15FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel29 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC15FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC15TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel30 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC15PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC14FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel31 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC14FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC14TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel32 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC14PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC13FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel33 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC13FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC13TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel34 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC13PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC12FlowPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel35 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC12FlowPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._expandAPC12TempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel36 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gridAPC12PressPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.ClientArea.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.ClientArea.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            this._contentPanel.ClientArea.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this._apc18FlowPanel.ClientArea.SuspendLayout();
            this._apc18FlowPanel.SuspendLayout();
            this._apc18PressPanel.ClientArea.SuspendLayout();
            this._apc18PressPanel.SuspendLayout();
            this._apc17FlowPanel.ClientArea.SuspendLayout();
            this._apc17FlowPanel.SuspendLayout();
            this._apc17PressPanel.ClientArea.SuspendLayout();
            this._apc17PressPanel.SuspendLayout();
            this._apc16FlowPanel.ClientArea.SuspendLayout();
            this._apc16FlowPanel.SuspendLayout();
            this._apc16PressPanel.ClientArea.SuspendLayout();
            this._apc16PressPanel.SuspendLayout();
            this._apc15FlowPanel.ClientArea.SuspendLayout();
            this._apc15FlowPanel.SuspendLayout();
            this._apc15PressPanel.ClientArea.SuspendLayout();
            this._apc15PressPanel.SuspendLayout();
            this._apc14FlowPanel.ClientArea.SuspendLayout();
            this._apc14FlowPanel.SuspendLayout();
            this._apc14PressPanel.ClientArea.SuspendLayout();
            this._apc14PressPanel.SuspendLayout();
            this._apc13FlowPanel.ClientArea.SuspendLayout();
            this._apc13FlowPanel.SuspendLayout();
            this._apc13PressPanel.ClientArea.SuspendLayout();
            this._apc13PressPanel.SuspendLayout();
            this._apc12FlowPanel.ClientArea.SuspendLayout();
            this._apc12FlowPanel.SuspendLayout();
            this._apc12PressPanel.ClientArea.SuspendLayout();
            this._apc12PressPanel.SuspendLayout();
            this._apc11FlowPanel.ClientArea.SuspendLayout();
            this._apc11FlowPanel.SuspendLayout();
            this._apc11PressPanel.ClientArea.SuspendLayout();
            this._apc11PressPanel.SuspendLayout();
            this._apc10FlowPanel.ClientArea.SuspendLayout();
            this._apc10FlowPanel.SuspendLayout();
            this._apc10PressPanel.ClientArea.SuspendLayout();
            this._apc10PressPanel.SuspendLayout();
            this._apc09FlowPanel.ClientArea.SuspendLayout();
            this._apc09FlowPanel.SuspendLayout();
            this._apc09PressPanel.ClientArea.SuspendLayout();
            this._apc09PressPanel.SuspendLayout();
            this._apc08FlowPanel.ClientArea.SuspendLayout();
            this._apc08FlowPanel.SuspendLayout();
            this._apc08PressPanel.ClientArea.SuspendLayout();
            this._apc08PressPanel.SuspendLayout();
            this._apc07FlowPanel.ClientArea.SuspendLayout();
            this._apc07FlowPanel.SuspendLayout();
            this._apc07PressPanel.ClientArea.SuspendLayout();
            this._apc07PressPanel.SuspendLayout();
            this._apc06FlowPanel.ClientArea.SuspendLayout();
            this._apc06FlowPanel.SuspendLayout();
            this._apc06PressPanel.ClientArea.SuspendLayout();
            this._apc06PressPanel.SuspendLayout();
            this._apc05FlowPanel.ClientArea.SuspendLayout();
            this._apc05FlowPanel.SuspendLayout();
            this._apc05PressPanel.ClientArea.SuspendLayout();
            this._apc05PressPanel.SuspendLayout();
            this._apc04FlowPanel.ClientArea.SuspendLayout();
            this._apc04FlowPanel.SuspendLayout();
            this._apc04PressPanel.ClientArea.SuspendLayout();
            this._apc04PressPanel.SuspendLayout();
            this._apc03FlowPanel.ClientArea.SuspendLayout();
            this._apc03FlowPanel.SuspendLayout();
            this._apc03PressPanel.ClientArea.SuspendLayout();
            this._apc03PressPanel.SuspendLayout();
            this._apc02FlowPanel.ClientArea.SuspendLayout();
            this._apc02FlowPanel.SuspendLayout();
            this._apc02PressPanel.ClientArea.SuspendLayout();
            this._apc02PressPanel.SuspendLayout();
            this._apc01FlowPanel.ClientArea.SuspendLayout();
            this._apc01FlowPanel.SuspendLayout();
            this._apc01PressPanel.ClientArea.SuspendLayout();
            this._apc01PressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC1TempPrg)).BeginInit();
            this._expandAPC1TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC1FlowPrg)).BeginInit();
            this._expandAPC1FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC2FlowPrg)).BeginInit();
            this._expandAPC2FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC2TempPrg)).BeginInit();
            this._expandAPC2TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC3FlowPrg)).BeginInit();
            this._expandAPC3FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC3TempPrg)).BeginInit();
            this._expandAPC3TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC4FlowPrg)).BeginInit();
            this._expandAPC4FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC4TempPrg)).BeginInit();
            this._expandAPC4TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC5FlowPrg)).BeginInit();
            this._expandAPC5FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC5TempPrg)).BeginInit();
            this._expandAPC5TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC6FlowPrg)).BeginInit();
            this._expandAPC6FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC6TempPrg)).BeginInit();
            this._expandAPC6TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC7FlowPrg)).BeginInit();
            this._expandAPC7FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC7TempPrg)).BeginInit();
            this._expandAPC7TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC8FlowPrg)).BeginInit();
            this._expandAPC8FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC8TempPrg)).BeginInit();
            this._expandAPC8TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC9FlowPrg)).BeginInit();
            this._expandAPC9FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC9TempPrg)).BeginInit();
            this._expandAPC9TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC10FlowPrg)).BeginInit();
            this._expandAPC10FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC10TempPrg)).BeginInit();
            this._expandAPC10TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC11FlowPrg)).BeginInit();
            this._expandAPC11FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC11TempPrg)).BeginInit();
            this._expandAPC11TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC18FlowPrg)).BeginInit();
            this._expandAPC18FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC18TempPrg)).BeginInit();
            this._expandAPC18TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC17FlowPrg)).BeginInit();
            this._expandAPC17FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC17TempPrg)).BeginInit();
            this._expandAPC17TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC16FlowPrg)).BeginInit();
            this._expandAPC16FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC16TempPrg)).BeginInit();
            this._expandAPC16TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC15FlowPrg)).BeginInit();
            this._expandAPC15FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC15TempPrg)).BeginInit();
            this._expandAPC15TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC14FlowPrg)).BeginInit();
            this._expandAPC14FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC14TempPrg)).BeginInit();
            this._expandAPC14TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC13FlowPrg)).BeginInit();
            this._expandAPC13FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC13TempPrg)).BeginInit();
            this._expandAPC13TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC12FlowPrg)).BeginInit();
            this._expandAPC12FlowPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC12TempPrg)).BeginInit();
            this._expandAPC12TempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel36.SuspendLayout();
            this.SuspendLayout();
            // _pnlAdvance
            // _pnlAdvance.ClientArea
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC18FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC18TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC17FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC17TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC16FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC16TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC15FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC15TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC14FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC14TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC13FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC13TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC12FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC12TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC11FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC11TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC10FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC10TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC9FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC9TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC8FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC8TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC7FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC7TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC6FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC6TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC5FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC5TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC4FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC4TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC3FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC3TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC2FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC2TempPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC1FlowPrg);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandAPC1TempPrg);
            this._pnlAdvance.MinimumSize = new System.Drawing.Size(220, 456);
            // _pnlNormal
            // _pnlNormal.ClientArea
            this._pnlNormal.ClientArea.Controls.Add(this._contentPanel);
            // _contentPanel
            this._contentPanel.AutoScroll = true;
            // _contentPanel.ClientArea
            this._contentPanel.ClientArea.Controls.Add(this._apc18FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc18PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc17FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc17PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc16FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc16PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc15FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc15PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc14FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc14PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc13FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc13PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc12FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc12PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc11FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc11PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc10FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc10PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc09FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc09PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc08FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc08PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc07FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc07PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc06FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc06PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc05FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc05PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc04FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc04PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc03FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc03PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc02FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc02PressPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc01FlowPanel);
            this._contentPanel.ClientArea.Controls.Add(this._apc01PressPanel);
            resources.ApplyResources(this._contentPanel, "_contentPanel");
            this._contentPanel.Name = "_contentPanel";
            // _apc18FlowPanel
            // _apc18FlowPanel.ClientArea
            this._apc18FlowPanel.ClientArea.Controls.Add(this._dblApcFlow18);
            resources.ApplyResources(this._apc18FlowPanel, "_apc18FlowPanel");
            this._apc18FlowPanel.Name = "_apc18FlowPanel";
            // _dblApcFlow18
            this._dblApcFlow18.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow18.DisplayString = "APC18 Flow:";
            this._dblApcFlow18.ID = null;
            this._dblApcFlow18.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow18, "_dblApcFlow18");
            this._dblApcFlow18.Name = "_dblApcFlow18";
            this._dblApcFlow18.ReadOnly = false;
            this._dblApcFlow18.TextBoxWidth = 80;
            // _apc18PressPanel
            // _apc18PressPanel.ClientArea
            this._apc18PressPanel.ClientArea.Controls.Add(this._dblApcPress18);
            resources.ApplyResources(this._apc18PressPanel, "_apc18PressPanel");
            this._apc18PressPanel.Name = "_apc18PressPanel";
            // _dblApcPress18
            this._dblApcPress18.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress18.DisplayString = "APC18 Pressure:";
            this._dblApcPress18.ID = null;
            this._dblApcPress18.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress18, "_dblApcPress18");
            this._dblApcPress18.Name = "_dblApcPress18";
            this._dblApcPress18.ReadOnly = false;
            this._dblApcPress18.TextBoxWidth = 80;
            // _apc17FlowPanel
            // _apc17FlowPanel.ClientArea
            this._apc17FlowPanel.ClientArea.Controls.Add(this._dblApcFlow17);
            resources.ApplyResources(this._apc17FlowPanel, "_apc17FlowPanel");
            this._apc17FlowPanel.Name = "_apc17FlowPanel";
            // _dblApcFlow17
            this._dblApcFlow17.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow17.DisplayString = "APC17 Flow:";
            this._dblApcFlow17.ID = null;
            this._dblApcFlow17.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow17, "_dblApcFlow17");
            this._dblApcFlow17.Name = "_dblApcFlow17";
            this._dblApcFlow17.ReadOnly = false;
            this._dblApcFlow17.TextBoxWidth = 80;
            // _apc17PressPanel
            // _apc17PressPanel.ClientArea
            this._apc17PressPanel.ClientArea.Controls.Add(this._dblApcPress17);
            resources.ApplyResources(this._apc17PressPanel, "_apc17PressPanel");
            this._apc17PressPanel.Name = "_apc17PressPanel";
            // _dblApcPress17
            this._dblApcPress17.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress17.DisplayString = "APC17 Pressure:";
            this._dblApcPress17.ID = null;
            this._dblApcPress17.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress17, "_dblApcPress17");
            this._dblApcPress17.Name = "_dblApcPress17";
            this._dblApcPress17.ReadOnly = false;
            this._dblApcPress17.TextBoxWidth = 80;
            // _apc16FlowPanel
            // _apc16FlowPanel.ClientArea
            this._apc16FlowPanel.ClientArea.Controls.Add(this._dblApcFlow16);
            resources.ApplyResources(this._apc16FlowPanel, "_apc16FlowPanel");
            this._apc16FlowPanel.Name = "_apc16FlowPanel";
            // _dblApcFlow16
            this._dblApcFlow16.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow16.DisplayString = "APC16 Flow:";
            this._dblApcFlow16.ID = null;
            this._dblApcFlow16.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow16, "_dblApcFlow16");
            this._dblApcFlow16.Name = "_dblApcFlow16";
            this._dblApcFlow16.ReadOnly = false;
            this._dblApcFlow16.TextBoxWidth = 80;
            // _apc16PressPanel
            // _apc16PressPanel.ClientArea
            this._apc16PressPanel.ClientArea.Controls.Add(this._dblApcPress16);
            resources.ApplyResources(this._apc16PressPanel, "_apc16PressPanel");
            this._apc16PressPanel.Name = "_apc16PressPanel";
            // _dblApcPress16
            this._dblApcPress16.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress16.DisplayString = "APC16 Pressure:";
            this._dblApcPress16.ID = null;
            this._dblApcPress16.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress16, "_dblApcPress16");
            this._dblApcPress16.Name = "_dblApcPress16";
            this._dblApcPress16.ReadOnly = false;
            this._dblApcPress16.TextBoxWidth = 80;
            // _apc15FlowPanel
            // _apc15FlowPanel.ClientArea
            this._apc15FlowPanel.ClientArea.Controls.Add(this._dblApcFlow15);
            resources.ApplyResources(this._apc15FlowPanel, "_apc15FlowPanel");
            this._apc15FlowPanel.Name = "_apc15FlowPanel";
            // _dblApcFlow15
            this._dblApcFlow15.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow15.DisplayString = "APC15 Flow:";
            this._dblApcFlow15.ID = null;
            this._dblApcFlow15.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow15, "_dblApcFlow15");
            this._dblApcFlow15.Name = "_dblApcFlow15";
            this._dblApcFlow15.ReadOnly = false;
            this._dblApcFlow15.TextBoxWidth = 80;
            // _apc15PressPanel
            // _apc15PressPanel.ClientArea
            this._apc15PressPanel.ClientArea.Controls.Add(this._dblApcPress15);
            resources.ApplyResources(this._apc15PressPanel, "_apc15PressPanel");
            this._apc15PressPanel.Name = "_apc15PressPanel";
            // _dblApcPress15
            this._dblApcPress15.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress15.DisplayString = "APC15 Pressure:";
            this._dblApcPress15.ID = null;
            this._dblApcPress15.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress15, "_dblApcPress15");
            this._dblApcPress15.Name = "_dblApcPress15";
            this._dblApcPress15.ReadOnly = false;
            this._dblApcPress15.TextBoxWidth = 80;
            // _apc14FlowPanel
            // _apc14FlowPanel.ClientArea
            this._apc14FlowPanel.ClientArea.Controls.Add(this._dblApcFlow14);
            resources.ApplyResources(this._apc14FlowPanel, "_apc14FlowPanel");
            this._apc14FlowPanel.Name = "_apc14FlowPanel";
            // _dblApcFlow14
            this._dblApcFlow14.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow14.DisplayString = "APC14 Flow:";
            this._dblApcFlow14.ID = null;
            this._dblApcFlow14.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow14, "_dblApcFlow14");
            this._dblApcFlow14.Name = "_dblApcFlow14";
            this._dblApcFlow14.ReadOnly = false;
            this._dblApcFlow14.TextBoxWidth = 80;
            // _apc14PressPanel
            // _apc14PressPanel.ClientArea
            this._apc14PressPanel.ClientArea.Controls.Add(this._dblApcPress14);
            resources.ApplyResources(this._apc14PressPanel, "_apc14PressPanel");
            this._apc14PressPanel.Name = "_apc14PressPanel";
            // _dblApcPress14
            this._dblApcPress14.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress14.DisplayString = "APC14 Pressure:";
            this._dblApcPress14.ID = null;
            this._dblApcPress14.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress14, "_dblApcPress14");
            this._dblApcPress14.Name = "_dblApcPress14";
            this._dblApcPress14.ReadOnly = false;
            this._dblApcPress14.TextBoxWidth = 80;
            // _apc13FlowPanel
            // _apc13FlowPanel.ClientArea
            this._apc13FlowPanel.ClientArea.Controls.Add(this._dblApcFlow13);
            resources.ApplyResources(this._apc13FlowPanel, "_apc13FlowPanel");
            this._apc13FlowPanel.Name = "_apc13FlowPanel";
            // _dblApcFlow13
            this._dblApcFlow13.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow13.DisplayString = "APC13 Flow:";
            this._dblApcFlow13.ID = null;
            this._dblApcFlow13.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow13, "_dblApcFlow13");
            this._dblApcFlow13.Name = "_dblApcFlow13";
            this._dblApcFlow13.ReadOnly = false;
            this._dblApcFlow13.TextBoxWidth = 80;
            // _apc13PressPanel
            // _apc13PressPanel.ClientArea
            this._apc13PressPanel.ClientArea.Controls.Add(this._dblApcPress13);
            resources.ApplyResources(this._apc13PressPanel, "_apc13PressPanel");
            this._apc13PressPanel.Name = "_apc13PressPanel";
            // _dblApcPress13
            this._dblApcPress13.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress13.DisplayString = "APC13 Pressure:";
            this._dblApcPress13.ID = null;
            this._dblApcPress13.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress13, "_dblApcPress13");
            this._dblApcPress13.Name = "_dblApcPress13";
            this._dblApcPress13.ReadOnly = false;
            this._dblApcPress13.TextBoxWidth = 80;
            // _apc12FlowPanel
            // _apc12FlowPanel.ClientArea
            this._apc12FlowPanel.ClientArea.Controls.Add(this._dblApcFlow12);
            resources.ApplyResources(this._apc12FlowPanel, "_apc12FlowPanel");
            this._apc12FlowPanel.Name = "_apc12FlowPanel";
            // _dblApcFlow12
            this._dblApcFlow12.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow12.DisplayString = "APC12 Flow:";
            this._dblApcFlow12.ID = null;
            this._dblApcFlow12.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow12, "_dblApcFlow12");
            this._dblApcFlow12.Name = "_dblApcFlow12";
            this._dblApcFlow12.ReadOnly = false;
            this._dblApcFlow12.TextBoxWidth = 80;
            // _apc12PressPanel
            // _apc12PressPanel.ClientArea
            this._apc12PressPanel.ClientArea.Controls.Add(this._dblApcPress12);
            resources.ApplyResources(this._apc12PressPanel, "_apc12PressPanel");
            this._apc12PressPanel.Name = "_apc12PressPanel";
            // _dblApcPress12
            this._dblApcPress12.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress12.DisplayString = "APC12 Pressure:";
            this._dblApcPress12.ID = null;
            this._dblApcPress12.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress12, "_dblApcPress12");
            this._dblApcPress12.Name = "_dblApcPress12";
            this._dblApcPress12.ReadOnly = false;
            this._dblApcPress12.TextBoxWidth = 80;
            // _apc11FlowPanel
            // _apc11FlowPanel.ClientArea
            this._apc11FlowPanel.ClientArea.Controls.Add(this._dblApcFlow11);
            resources.ApplyResources(this._apc11FlowPanel, "_apc11FlowPanel");
            this._apc11FlowPanel.Name = "_apc11FlowPanel";
            // _dblApcFlow11
            this._dblApcFlow11.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow11.DisplayString = "APC11 Flow:";
            this._dblApcFlow11.ID = null;
            this._dblApcFlow11.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow11, "_dblApcFlow11");
            this._dblApcFlow11.Name = "_dblApcFlow11";
            this._dblApcFlow11.ReadOnly = false;
            this._dblApcFlow11.TextBoxWidth = 80;
            // _apc11PressPanel
            // _apc11PressPanel.ClientArea
            this._apc11PressPanel.ClientArea.Controls.Add(this._dblApcPress11);
            resources.ApplyResources(this._apc11PressPanel, "_apc11PressPanel");
            this._apc11PressPanel.Name = "_apc11PressPanel";
            // _dblApcPress11
            this._dblApcPress11.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress11.DisplayString = "APC11 Pressure:";
            this._dblApcPress11.ID = null;
            this._dblApcPress11.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress11, "_dblApcPress11");
            this._dblApcPress11.Name = "_dblApcPress11";
            this._dblApcPress11.ReadOnly = false;
            this._dblApcPress11.TextBoxWidth = 80;
            // _apc10FlowPanel
            // _apc10FlowPanel.ClientArea
            this._apc10FlowPanel.ClientArea.Controls.Add(this._dblApcFlow10);
            resources.ApplyResources(this._apc10FlowPanel, "_apc10FlowPanel");
            this._apc10FlowPanel.Name = "_apc10FlowPanel";
            // _dblApcFlow10
            this._dblApcFlow10.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow10.DisplayString = "APC10 Flow:";
            this._dblApcFlow10.ID = null;
            this._dblApcFlow10.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow10, "_dblApcFlow10");
            this._dblApcFlow10.Name = "_dblApcFlow10";
            this._dblApcFlow10.ReadOnly = false;
            this._dblApcFlow10.TextBoxWidth = 80;
            // _apc10PressPanel
            // _apc10PressPanel.ClientArea
            this._apc10PressPanel.ClientArea.Controls.Add(this._dblApcPress10);
            resources.ApplyResources(this._apc10PressPanel, "_apc10PressPanel");
            this._apc10PressPanel.Name = "_apc10PressPanel";
            // _dblApcPress10
            this._dblApcPress10.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress10.DisplayString = "APC10 Pressure:";
            this._dblApcPress10.ID = null;
            this._dblApcPress10.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress10, "_dblApcPress10");
            this._dblApcPress10.Name = "_dblApcPress10";
            this._dblApcPress10.ReadOnly = false;
            this._dblApcPress10.TextBoxWidth = 80;
            // _apc09FlowPanel
            // _apc09FlowPanel.ClientArea
            this._apc09FlowPanel.ClientArea.Controls.Add(this._dblApcFlow9);
            resources.ApplyResources(this._apc09FlowPanel, "_apc09FlowPanel");
            this._apc09FlowPanel.Name = "_apc09FlowPanel";
            // _dblApcFlow9
            this._dblApcFlow9.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow9.DisplayString = "APC9 Flow:";
            this._dblApcFlow9.ID = null;
            this._dblApcFlow9.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow9, "_dblApcFlow9");
            this._dblApcFlow9.Name = "_dblApcFlow9";
            this._dblApcFlow9.ReadOnly = false;
            this._dblApcFlow9.TextBoxWidth = 80;
            // _apc09PressPanel
            // _apc09PressPanel.ClientArea
            this._apc09PressPanel.ClientArea.Controls.Add(this._dblApcPress9);
            resources.ApplyResources(this._apc09PressPanel, "_apc09PressPanel");
            this._apc09PressPanel.Name = "_apc09PressPanel";
            // _dblApcPress9
            this._dblApcPress9.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress9.DisplayString = "APC9 Pressure:";
            this._dblApcPress9.ID = null;
            this._dblApcPress9.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress9, "_dblApcPress9");
            this._dblApcPress9.Name = "_dblApcPress9";
            this._dblApcPress9.ReadOnly = false;
            this._dblApcPress9.TextBoxWidth = 80;
            // _apc08FlowPanel
            // _apc08FlowPanel.ClientArea
            this._apc08FlowPanel.ClientArea.Controls.Add(this._dblApcFlow8);
            resources.ApplyResources(this._apc08FlowPanel, "_apc08FlowPanel");
            this._apc08FlowPanel.Name = "_apc08FlowPanel";
            // _dblApcFlow8
            this._dblApcFlow8.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow8.DisplayString = "APC8 Flow:";
            this._dblApcFlow8.ID = null;
            this._dblApcFlow8.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow8, "_dblApcFlow8");
            this._dblApcFlow8.Name = "_dblApcFlow8";
            this._dblApcFlow8.ReadOnly = false;
            this._dblApcFlow8.TextBoxWidth = 80;
            // _apc08PressPanel
            // _apc08PressPanel.ClientArea
            this._apc08PressPanel.ClientArea.Controls.Add(this._dblApcPress8);
            resources.ApplyResources(this._apc08PressPanel, "_apc08PressPanel");
            this._apc08PressPanel.Name = "_apc08PressPanel";
            // _dblApcPress8
            this._dblApcPress8.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress8.DisplayString = "APC8 Pressure:";
            this._dblApcPress8.ID = null;
            this._dblApcPress8.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress8, "_dblApcPress8");
            this._dblApcPress8.Name = "_dblApcPress8";
            this._dblApcPress8.ReadOnly = false;
            this._dblApcPress8.TextBoxWidth = 80;
            // _apc07FlowPanel
            // _apc07FlowPanel.ClientArea
            this._apc07FlowPanel.ClientArea.Controls.Add(this._dblApcFlow7);
            resources.ApplyResources(this._apc07FlowPanel, "_apc07FlowPanel");
            this._apc07FlowPanel.Name = "_apc07FlowPanel";
            // _dblApcFlow7
            this._dblApcFlow7.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow7.DisplayString = "APC7 Flow:";
            this._dblApcFlow7.ID = null;
            this._dblApcFlow7.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow7, "_dblApcFlow7");
            this._dblApcFlow7.Name = "_dblApcFlow7";
            this._dblApcFlow7.ReadOnly = false;
            this._dblApcFlow7.TextBoxWidth = 80;
            // _apc07PressPanel
            // _apc07PressPanel.ClientArea
            this._apc07PressPanel.ClientArea.Controls.Add(this._dblApcPress7);
            resources.ApplyResources(this._apc07PressPanel, "_apc07PressPanel");
            this._apc07PressPanel.Name = "_apc07PressPanel";
            // _dblApcPress7
            this._dblApcPress7.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress7.DisplayString = "APC7 Pressure:";
            this._dblApcPress7.ID = null;
            this._dblApcPress7.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress7, "_dblApcPress7");
            this._dblApcPress7.Name = "_dblApcPress7";
            this._dblApcPress7.ReadOnly = false;
            this._dblApcPress7.TextBoxWidth = 80;
            // _apc06FlowPanel
            // _apc06FlowPanel.ClientArea
            this._apc06FlowPanel.ClientArea.Controls.Add(this._dblApcFlow6);
            resources.ApplyResources(this._apc06FlowPanel, "_apc06FlowPanel");
            this._apc06FlowPanel.Name = "_apc06FlowPanel";
            // _dblApcFlow6
            this._dblApcFlow6.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow6.DisplayString = "APC6 Flow:";
            this._dblApcFlow6.ID = null;
            this._dblApcFlow6.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow6, "_dblApcFlow6");
            this._dblApcFlow6.Name = "_dblApcFlow6";
            this._dblApcFlow6.ReadOnly = false;
            this._dblApcFlow6.TextBoxWidth = 80;
            // _apc06PressPanel
            // _apc06PressPanel.ClientArea
            this._apc06PressPanel.ClientArea.Controls.Add(this._dblApcPress6);
            resources.ApplyResources(this._apc06PressPanel, "_apc06PressPanel");
            this._apc06PressPanel.Name = "_apc06PressPanel";
            // _dblApcPress6
            this._dblApcPress6.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress6.DisplayString = "APC6 Pressure:";
            this._dblApcPress6.ID = null;
            this._dblApcPress6.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress6, "_dblApcPress6");
            this._dblApcPress6.Name = "_dblApcPress6";
            this._dblApcPress6.ReadOnly = false;
            this._dblApcPress6.TextBoxWidth = 80;
            // _apc05FlowPanel
            // _apc05FlowPanel.ClientArea
            this._apc05FlowPanel.ClientArea.Controls.Add(this._dblApcFlow5);
            resources.ApplyResources(this._apc05FlowPanel, "_apc05FlowPanel");
            this._apc05FlowPanel.Name = "_apc05FlowPanel";
            // _dblApcFlow5
            this._dblApcFlow5.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow5.DisplayString = "APC5 Flow:";
            this._dblApcFlow5.ID = null;
            this._dblApcFlow5.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow5, "_dblApcFlow5");
            this._dblApcFlow5.Name = "_dblApcFlow5";
            this._dblApcFlow5.ReadOnly = false;
            this._dblApcFlow5.TextBoxWidth = 80;
            // _apc05PressPanel
            // _apc05PressPanel.ClientArea
            this._apc05PressPanel.ClientArea.Controls.Add(this._dblApcPress5);
            resources.ApplyResources(this._apc05PressPanel, "_apc05PressPanel");
            this._apc05PressPanel.Name = "_apc05PressPanel";
            // _dblApcPress5
            this._dblApcPress5.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress5.DisplayString = "APC5 Pressure:";
            this._dblApcPress5.ID = null;
            this._dblApcPress5.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress5, "_dblApcPress5");
            this._dblApcPress5.Name = "_dblApcPress5";
            this._dblApcPress5.ReadOnly = false;
            this._dblApcPress5.TextBoxWidth = 80;
            // _apc04FlowPanel
            // _apc04FlowPanel.ClientArea
            this._apc04FlowPanel.ClientArea.Controls.Add(this._dblApcFlow4);
            resources.ApplyResources(this._apc04FlowPanel, "_apc04FlowPanel");
            this._apc04FlowPanel.Name = "_apc04FlowPanel";
            // _dblApcFlow4
            this._dblApcFlow4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow4.DisplayString = "APC4 Flow:";
            this._dblApcFlow4.ID = null;
            this._dblApcFlow4.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow4, "_dblApcFlow4");
            this._dblApcFlow4.Name = "_dblApcFlow4";
            this._dblApcFlow4.ReadOnly = false;
            this._dblApcFlow4.TextBoxWidth = 80;
            // _apc04PressPanel
            // _apc04PressPanel.ClientArea
            this._apc04PressPanel.ClientArea.Controls.Add(this._dblApcPress4);
            resources.ApplyResources(this._apc04PressPanel, "_apc04PressPanel");
            this._apc04PressPanel.Name = "_apc04PressPanel";
            // _dblApcPress4
            this._dblApcPress4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress4.DisplayString = "APC4 Pressure:";
            this._dblApcPress4.ID = null;
            this._dblApcPress4.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress4, "_dblApcPress4");
            this._dblApcPress4.Name = "_dblApcPress4";
            this._dblApcPress4.ReadOnly = false;
            this._dblApcPress4.TextBoxWidth = 80;
            // _apc03FlowPanel
            // _apc03FlowPanel.ClientArea
            this._apc03FlowPanel.ClientArea.Controls.Add(this._dblApcFlow3);
            resources.ApplyResources(this._apc03FlowPanel, "_apc03FlowPanel");
            this._apc03FlowPanel.Name = "_apc03FlowPanel";
            // _dblApcFlow3
            this._dblApcFlow3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow3.DisplayString = "APC3 Flow:";
            this._dblApcFlow3.ID = null;
            this._dblApcFlow3.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow3, "_dblApcFlow3");
            this._dblApcFlow3.Name = "_dblApcFlow3";
            this._dblApcFlow3.ReadOnly = false;
            this._dblApcFlow3.TextBoxWidth = 80;
            // _apc03PressPanel
            // _apc03PressPanel.ClientArea
            this._apc03PressPanel.ClientArea.Controls.Add(this._dblApcPress3);
            resources.ApplyResources(this._apc03PressPanel, "_apc03PressPanel");
            this._apc03PressPanel.Name = "_apc03PressPanel";
            // _dblApcPress3
            this._dblApcPress3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress3.DisplayString = "APC3 Pressure:";
            this._dblApcPress3.ID = null;
            this._dblApcPress3.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress3, "_dblApcPress3");
            this._dblApcPress3.Name = "_dblApcPress3";
            this._dblApcPress3.ReadOnly = false;
            this._dblApcPress3.TextBoxWidth = 80;
            // _apc02FlowPanel
            // _apc02FlowPanel.ClientArea
            this._apc02FlowPanel.ClientArea.Controls.Add(this._dblApcFlow2);
            resources.ApplyResources(this._apc02FlowPanel, "_apc02FlowPanel");
            this._apc02FlowPanel.Name = "_apc02FlowPanel";
            // _dblApcFlow2
            this._dblApcFlow2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow2.DisplayString = "APC2 Flow:";
            this._dblApcFlow2.ID = null;
            this._dblApcFlow2.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow2, "_dblApcFlow2");
            this._dblApcFlow2.Name = "_dblApcFlow2";
            this._dblApcFlow2.ReadOnly = false;
            this._dblApcFlow2.TextBoxWidth = 80;
            // _apc02PressPanel
            // _apc02PressPanel.ClientArea
            this._apc02PressPanel.ClientArea.Controls.Add(this._dblApcPress2);
            resources.ApplyResources(this._apc02PressPanel, "_apc02PressPanel");
            this._apc02PressPanel.Name = "_apc02PressPanel";
            // _dblApcPress2
            this._dblApcPress2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress2.DisplayString = "APC2 Pressure:";
            this._dblApcPress2.ID = null;
            this._dblApcPress2.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress2, "_dblApcPress2");
            this._dblApcPress2.Name = "_dblApcPress2";
            this._dblApcPress2.ReadOnly = false;
            this._dblApcPress2.TextBoxWidth = 80;
            // _apc01FlowPanel
            // _apc01FlowPanel.ClientArea
            this._apc01FlowPanel.ClientArea.Controls.Add(this._dblApcFlow1);
            resources.ApplyResources(this._apc01FlowPanel, "_apc01FlowPanel");
            this._apc01FlowPanel.Name = "_apc01FlowPanel";
            // _dblApcFlow1
            this._dblApcFlow1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcFlow1.DisplayString = "APC1 Flow:";
            this._dblApcFlow1.ID = null;
            this._dblApcFlow1.LabelWidth = 150;
            resources.ApplyResources(this._dblApcFlow1, "_dblApcFlow1");
            this._dblApcFlow1.Name = "_dblApcFlow1";
            this._dblApcFlow1.ReadOnly = false;
            this._dblApcFlow1.TextBoxWidth = 80;
            // _apc01PressPanel
            // _apc01PressPanel.ClientArea
            this._apc01PressPanel.ClientArea.Controls.Add(this._dblApcPress1);
            resources.ApplyResources(this._apc01PressPanel, "_apc01PressPanel");
            this._apc01PressPanel.Name = "_apc01PressPanel";
            // _dblApcPress1
            this._dblApcPress1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblApcPress1.DisplayString = "APC1 Pressure:";
            this._dblApcPress1.ID = null;
            this._dblApcPress1.LabelWidth = 150;
            resources.ApplyResources(this._dblApcPress1, "_dblApcPress1");
            this._dblApcPress1.Name = "_dblApcPress1";
            this._dblApcPress1.ReadOnly = false;
            this._dblApcPress1.TextBoxWidth = 80;
            // _expandAPC1TempPrg
            this._expandAPC1TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC1TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._expandAPC1TempPrg, "_expandAPC1TempPrg");
            this._expandAPC1TempPrg.Expanded = false;
            this._expandAPC1TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance1.BackColor2 = System.Drawing.Color.Silver;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC1TempPrg.HeaderAppearance = appearance1;
            this._expandAPC1TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC1TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC1TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC1TempPrg.Name = "_expandAPC1TempPrg";
            this._expandAPC1TempPrg.TabStop = false;
            this._expandAPC1TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel1
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._gridAPC1PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // _gridAPC1PressPrg
            this._gridAPC1PressPrg.DisplayRowNum = 8;
            this._gridAPC1PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC1PressPrg, "_gridAPC1PressPrg");
            this._gridAPC1PressPrg.Name = "_gridAPC1PressPrg";
            this._gridAPC1PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC1PressPrg.ReadOnly = false;
            this._gridAPC1PressPrg.ValueName = null;
            // _expandAPC1FlowPrg
            this._expandAPC1FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC1FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._expandAPC1FlowPrg, "_expandAPC1FlowPrg");
            this._expandAPC1FlowPrg.Expanded = false;
            this._expandAPC1FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance2.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC1FlowPrg.HeaderAppearance = appearance2;
            this._expandAPC1FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC1FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC1FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC1FlowPrg.Name = "_expandAPC1FlowPrg";
            this._expandAPC1FlowPrg.TabStop = false;
            this._expandAPC1FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel2
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._gridAPC1FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // _gridAPC1FlowPrg
            this._gridAPC1FlowPrg.DisplayRowNum = 8;
            this._gridAPC1FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC1FlowPrg, "_gridAPC1FlowPrg");
            this._gridAPC1FlowPrg.Name = "_gridAPC1FlowPrg";
            this._gridAPC1FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC1FlowPrg.ReadOnly = false;
            this._gridAPC1FlowPrg.ValueName = null;
            // _expandAPC2FlowPrg
            this._expandAPC2FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC2FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this._expandAPC2FlowPrg, "_expandAPC2FlowPrg");
            this._expandAPC2FlowPrg.Expanded = false;
            this._expandAPC2FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance3.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance3.BackColor2 = System.Drawing.Color.Silver;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC2FlowPrg.HeaderAppearance = appearance3;
            this._expandAPC2FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC2FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC2FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC2FlowPrg.Name = "_expandAPC2FlowPrg";
            this._expandAPC2FlowPrg.TabStop = false;
            this._expandAPC2FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel3
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._gridAPC2FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // _gridAPC2FlowPrg
            this._gridAPC2FlowPrg.DisplayRowNum = 8;
            this._gridAPC2FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC2FlowPrg, "_gridAPC2FlowPrg");
            this._gridAPC2FlowPrg.Name = "_gridAPC2FlowPrg";
            this._gridAPC2FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC2FlowPrg.ReadOnly = false;
            this._gridAPC2FlowPrg.ValueName = null;
            // _expandAPC2TempPrg
            this._expandAPC2TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC2TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            resources.ApplyResources(this._expandAPC2TempPrg, "_expandAPC2TempPrg");
            this._expandAPC2TempPrg.Expanded = false;
            this._expandAPC2TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance4.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance4.BackColor2 = System.Drawing.Color.Silver;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC2TempPrg.HeaderAppearance = appearance4;
            this._expandAPC2TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC2TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC2TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC2TempPrg.Name = "_expandAPC2TempPrg";
            this._expandAPC2TempPrg.TabStop = false;
            this._expandAPC2TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel4
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this._gridAPC2PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // _gridAPC2PressPrg
            this._gridAPC2PressPrg.DisplayRowNum = 8;
            this._gridAPC2PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC2PressPrg, "_gridAPC2PressPrg");
            this._gridAPC2PressPrg.Name = "_gridAPC2PressPrg";
            this._gridAPC2PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC2PressPrg.ReadOnly = false;
            this._gridAPC2PressPrg.ValueName = null;
            // _expandAPC3FlowPrg
            this._expandAPC3FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC3FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            resources.ApplyResources(this._expandAPC3FlowPrg, "_expandAPC3FlowPrg");
            this._expandAPC3FlowPrg.Expanded = false;
            this._expandAPC3FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance5.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance5.BackColor2 = System.Drawing.Color.Silver;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC3FlowPrg.HeaderAppearance = appearance5;
            this._expandAPC3FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC3FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC3FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC3FlowPrg.Name = "_expandAPC3FlowPrg";
            this._expandAPC3FlowPrg.TabStop = false;
            this._expandAPC3FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel5
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this._gridAPC3FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            // _gridAPC3FlowPrg
            this._gridAPC3FlowPrg.DisplayRowNum = 8;
            this._gridAPC3FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC3FlowPrg, "_gridAPC3FlowPrg");
            this._gridAPC3FlowPrg.Name = "_gridAPC3FlowPrg";
            this._gridAPC3FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC3FlowPrg.ReadOnly = false;
            this._gridAPC3FlowPrg.ValueName = null;
            // _expandAPC3TempPrg
            this._expandAPC3TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC3TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel6);
            resources.ApplyResources(this._expandAPC3TempPrg, "_expandAPC3TempPrg");
            this._expandAPC3TempPrg.Expanded = false;
            this._expandAPC3TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance6.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance6.BackColor2 = System.Drawing.Color.Silver;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC3TempPrg.HeaderAppearance = appearance6;
            this._expandAPC3TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC3TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC3TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC3TempPrg.Name = "_expandAPC3TempPrg";
            this._expandAPC3TempPrg.TabStop = false;
            this._expandAPC3TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel6
            this.ultraExpandableGroupBoxPanel6.Controls.Add(this._gridAPC3PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
            this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            // _gridAPC3PressPrg
            this._gridAPC3PressPrg.DisplayRowNum = 8;
            this._gridAPC3PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC3PressPrg, "_gridAPC3PressPrg");
            this._gridAPC3PressPrg.Name = "_gridAPC3PressPrg";
            this._gridAPC3PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC3PressPrg.ReadOnly = false;
            this._gridAPC3PressPrg.ValueName = null;
            // _expandAPC4FlowPrg
            this._expandAPC4FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC4FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel7);
            resources.ApplyResources(this._expandAPC4FlowPrg, "_expandAPC4FlowPrg");
            this._expandAPC4FlowPrg.Expanded = false;
            this._expandAPC4FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance7.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance7.BackColor2 = System.Drawing.Color.Silver;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC4FlowPrg.HeaderAppearance = appearance7;
            this._expandAPC4FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC4FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC4FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC4FlowPrg.Name = "_expandAPC4FlowPrg";
            this._expandAPC4FlowPrg.TabStop = false;
            this._expandAPC4FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel7
            this.ultraExpandableGroupBoxPanel7.Controls.Add(this._gridAPC4FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel7, "ultraExpandableGroupBoxPanel7");
            this.ultraExpandableGroupBoxPanel7.Name = "ultraExpandableGroupBoxPanel7";
            // _gridAPC4FlowPrg
            this._gridAPC4FlowPrg.DisplayRowNum = 8;
            this._gridAPC4FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC4FlowPrg, "_gridAPC4FlowPrg");
            this._gridAPC4FlowPrg.Name = "_gridAPC4FlowPrg";
            this._gridAPC4FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC4FlowPrg.ReadOnly = false;
            this._gridAPC4FlowPrg.ValueName = null;
            // _expandAPC4TempPrg
            this._expandAPC4TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC4TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel8);
            resources.ApplyResources(this._expandAPC4TempPrg, "_expandAPC4TempPrg");
            this._expandAPC4TempPrg.Expanded = false;
            this._expandAPC4TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance8.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance8.BackColor2 = System.Drawing.Color.Silver;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC4TempPrg.HeaderAppearance = appearance8;
            this._expandAPC4TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC4TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC4TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC4TempPrg.Name = "_expandAPC4TempPrg";
            this._expandAPC4TempPrg.TabStop = false;
            this._expandAPC4TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel8
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this._gridAPC4PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel8, "ultraExpandableGroupBoxPanel8");
            this.ultraExpandableGroupBoxPanel8.Name = "ultraExpandableGroupBoxPanel8";
            // _gridAPC4PressPrg
            this._gridAPC4PressPrg.DisplayRowNum = 8;
            this._gridAPC4PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC4PressPrg, "_gridAPC4PressPrg");
            this._gridAPC4PressPrg.Name = "_gridAPC4PressPrg";
            this._gridAPC4PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC4PressPrg.ReadOnly = false;
            this._gridAPC4PressPrg.ValueName = null;
            // _expandAPC5FlowPrg
            this._expandAPC5FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC5FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel9);
            resources.ApplyResources(this._expandAPC5FlowPrg, "_expandAPC5FlowPrg");
            this._expandAPC5FlowPrg.Expanded = false;
            this._expandAPC5FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance9.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance9.BackColor2 = System.Drawing.Color.Silver;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC5FlowPrg.HeaderAppearance = appearance9;
            this._expandAPC5FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC5FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC5FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC5FlowPrg.Name = "_expandAPC5FlowPrg";
            this._expandAPC5FlowPrg.TabStop = false;
            this._expandAPC5FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel9
            this.ultraExpandableGroupBoxPanel9.Controls.Add(this._gridAPC5FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel9, "ultraExpandableGroupBoxPanel9");
            this.ultraExpandableGroupBoxPanel9.Name = "ultraExpandableGroupBoxPanel9";
            // _gridAPC5FlowPrg
            this._gridAPC5FlowPrg.DisplayRowNum = 8;
            this._gridAPC5FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC5FlowPrg, "_gridAPC5FlowPrg");
            this._gridAPC5FlowPrg.Name = "_gridAPC5FlowPrg";
            this._gridAPC5FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC5FlowPrg.ReadOnly = false;
            this._gridAPC5FlowPrg.ValueName = null;
            // _expandAPC5TempPrg
            this._expandAPC5TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC5TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel10);
            resources.ApplyResources(this._expandAPC5TempPrg, "_expandAPC5TempPrg");
            this._expandAPC5TempPrg.Expanded = false;
            this._expandAPC5TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance10.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance10.BackColor2 = System.Drawing.Color.Silver;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC5TempPrg.HeaderAppearance = appearance10;
            this._expandAPC5TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC5TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC5TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC5TempPrg.Name = "_expandAPC5TempPrg";
            this._expandAPC5TempPrg.TabStop = false;
            this._expandAPC5TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel10
            this.ultraExpandableGroupBoxPanel10.Controls.Add(this._gridAPC5PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel10, "ultraExpandableGroupBoxPanel10");
            this.ultraExpandableGroupBoxPanel10.Name = "ultraExpandableGroupBoxPanel10";
            // _gridAPC5PressPrg
            this._gridAPC5PressPrg.DisplayRowNum = 8;
            this._gridAPC5PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC5PressPrg, "_gridAPC5PressPrg");
            this._gridAPC5PressPrg.Name = "_gridAPC5PressPrg";
            this._gridAPC5PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC5PressPrg.ReadOnly = false;
            this._gridAPC5PressPrg.ValueName = null;
            // _expandAPC6FlowPrg
            this._expandAPC6FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC6FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel11);
            resources.ApplyResources(this._expandAPC6FlowPrg, "_expandAPC6FlowPrg");
            this._expandAPC6FlowPrg.Expanded = false;
            this._expandAPC6FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance11.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance11.BackColor2 = System.Drawing.Color.Silver;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC6FlowPrg.HeaderAppearance = appearance11;
            this._expandAPC6FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC6FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC6FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC6FlowPrg.Name = "_expandAPC6FlowPrg";
            this._expandAPC6FlowPrg.TabStop = false;
            this._expandAPC6FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel11
            this.ultraExpandableGroupBoxPanel11.Controls.Add(this._gridAPC6FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel11, "ultraExpandableGroupBoxPanel11");
            this.ultraExpandableGroupBoxPanel11.Name = "ultraExpandableGroupBoxPanel11";
            // _gridAPC6FlowPrg
            this._gridAPC6FlowPrg.DisplayRowNum = 8;
            this._gridAPC6FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC6FlowPrg, "_gridAPC6FlowPrg");
            this._gridAPC6FlowPrg.Name = "_gridAPC6FlowPrg";
            this._gridAPC6FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC6FlowPrg.ReadOnly = false;
            this._gridAPC6FlowPrg.ValueName = null;
            // _expandAPC6TempPrg
            this._expandAPC6TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC6TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel12);
            resources.ApplyResources(this._expandAPC6TempPrg, "_expandAPC6TempPrg");
            this._expandAPC6TempPrg.Expanded = false;
            this._expandAPC6TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance12.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance12.BackColor2 = System.Drawing.Color.Silver;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC6TempPrg.HeaderAppearance = appearance12;
            this._expandAPC6TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC6TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC6TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC6TempPrg.Name = "_expandAPC6TempPrg";
            this._expandAPC6TempPrg.TabStop = false;
            this._expandAPC6TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel12
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this._gridAPC6PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel12, "ultraExpandableGroupBoxPanel12");
            this.ultraExpandableGroupBoxPanel12.Name = "ultraExpandableGroupBoxPanel12";
            // _gridAPC6PressPrg
            this._gridAPC6PressPrg.DisplayRowNum = 8;
            this._gridAPC6PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC6PressPrg, "_gridAPC6PressPrg");
            this._gridAPC6PressPrg.Name = "_gridAPC6PressPrg";
            this._gridAPC6PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC6PressPrg.ReadOnly = false;
            this._gridAPC6PressPrg.ValueName = null;
            // _expandAPC7FlowPrg
            this._expandAPC7FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC7FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel13);
            resources.ApplyResources(this._expandAPC7FlowPrg, "_expandAPC7FlowPrg");
            this._expandAPC7FlowPrg.Expanded = false;
            this._expandAPC7FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance13.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance13.BackColor2 = System.Drawing.Color.Silver;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC7FlowPrg.HeaderAppearance = appearance13;
            this._expandAPC7FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC7FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC7FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC7FlowPrg.Name = "_expandAPC7FlowPrg";
            this._expandAPC7FlowPrg.TabStop = false;
            this._expandAPC7FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel13
            this.ultraExpandableGroupBoxPanel13.Controls.Add(this._gridAPC7FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel13, "ultraExpandableGroupBoxPanel13");
            this.ultraExpandableGroupBoxPanel13.Name = "ultraExpandableGroupBoxPanel13";
            // _gridAPC7FlowPrg
            this._gridAPC7FlowPrg.DisplayRowNum = 8;
            this._gridAPC7FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC7FlowPrg, "_gridAPC7FlowPrg");
            this._gridAPC7FlowPrg.Name = "_gridAPC7FlowPrg";
            this._gridAPC7FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC7FlowPrg.ReadOnly = false;
            this._gridAPC7FlowPrg.ValueName = null;
            // _expandAPC7TempPrg
            this._expandAPC7TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC7TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel14);
            resources.ApplyResources(this._expandAPC7TempPrg, "_expandAPC7TempPrg");
            this._expandAPC7TempPrg.Expanded = false;
            this._expandAPC7TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance14.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance14.BackColor2 = System.Drawing.Color.Silver;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC7TempPrg.HeaderAppearance = appearance14;
            this._expandAPC7TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC7TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC7TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC7TempPrg.Name = "_expandAPC7TempPrg";
            this._expandAPC7TempPrg.TabStop = false;
            this._expandAPC7TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel14
            this.ultraExpandableGroupBoxPanel14.Controls.Add(this._gridAPC7PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel14, "ultraExpandableGroupBoxPanel14");
            this.ultraExpandableGroupBoxPanel14.Name = "ultraExpandableGroupBoxPanel14";
            // _gridAPC7PressPrg
            this._gridAPC7PressPrg.DisplayRowNum = 8;
            this._gridAPC7PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC7PressPrg, "_gridAPC7PressPrg");
            this._gridAPC7PressPrg.Name = "_gridAPC7PressPrg";
            this._gridAPC7PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC7PressPrg.ReadOnly = false;
            this._gridAPC7PressPrg.ValueName = null;
            // _expandAPC8FlowPrg
            this._expandAPC8FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC8FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel15);
            resources.ApplyResources(this._expandAPC8FlowPrg, "_expandAPC8FlowPrg");
            this._expandAPC8FlowPrg.Expanded = false;
            this._expandAPC8FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance15.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance15.BackColor2 = System.Drawing.Color.Silver;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC8FlowPrg.HeaderAppearance = appearance15;
            this._expandAPC8FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC8FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC8FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC8FlowPrg.Name = "_expandAPC8FlowPrg";
            this._expandAPC8FlowPrg.TabStop = false;
            this._expandAPC8FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel15
            this.ultraExpandableGroupBoxPanel15.Controls.Add(this._gridAPC8FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel15, "ultraExpandableGroupBoxPanel15");
            this.ultraExpandableGroupBoxPanel15.Name = "ultraExpandableGroupBoxPanel15";
            // _gridAPC8FlowPrg
            this._gridAPC8FlowPrg.DisplayRowNum = 8;
            this._gridAPC8FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC8FlowPrg, "_gridAPC8FlowPrg");
            this._gridAPC8FlowPrg.Name = "_gridAPC8FlowPrg";
            this._gridAPC8FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC8FlowPrg.ReadOnly = false;
            this._gridAPC8FlowPrg.ValueName = null;
            // _expandAPC8TempPrg
            this._expandAPC8TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC8TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel16);
            resources.ApplyResources(this._expandAPC8TempPrg, "_expandAPC8TempPrg");
            this._expandAPC8TempPrg.Expanded = false;
            this._expandAPC8TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance16.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance16.BackColor2 = System.Drawing.Color.Silver;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC8TempPrg.HeaderAppearance = appearance16;
            this._expandAPC8TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC8TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC8TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC8TempPrg.Name = "_expandAPC8TempPrg";
            this._expandAPC8TempPrg.TabStop = false;
            this._expandAPC8TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel16
            this.ultraExpandableGroupBoxPanel16.Controls.Add(this._gridAPC8PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel16, "ultraExpandableGroupBoxPanel16");
            this.ultraExpandableGroupBoxPanel16.Name = "ultraExpandableGroupBoxPanel16";
            // _gridAPC8PressPrg
            this._gridAPC8PressPrg.DisplayRowNum = 8;
            this._gridAPC8PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC8PressPrg, "_gridAPC8PressPrg");
            this._gridAPC8PressPrg.Name = "_gridAPC8PressPrg";
            this._gridAPC8PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC8PressPrg.ReadOnly = false;
            this._gridAPC8PressPrg.ValueName = null;
            // _expandAPC9FlowPrg
            this._expandAPC9FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC9FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel17);
            resources.ApplyResources(this._expandAPC9FlowPrg, "_expandAPC9FlowPrg");
            this._expandAPC9FlowPrg.Expanded = false;
            this._expandAPC9FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance17.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance17.BackColor2 = System.Drawing.Color.Silver;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC9FlowPrg.HeaderAppearance = appearance17;
            this._expandAPC9FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC9FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC9FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC9FlowPrg.Name = "_expandAPC9FlowPrg";
            this._expandAPC9FlowPrg.TabStop = false;
            this._expandAPC9FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel17
            this.ultraExpandableGroupBoxPanel17.Controls.Add(this._gridAPC9FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel17, "ultraExpandableGroupBoxPanel17");
            this.ultraExpandableGroupBoxPanel17.Name = "ultraExpandableGroupBoxPanel17";
            // _gridAPC9FlowPrg
            this._gridAPC9FlowPrg.DisplayRowNum = 8;
            this._gridAPC9FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC9FlowPrg, "_gridAPC9FlowPrg");
            this._gridAPC9FlowPrg.Name = "_gridAPC9FlowPrg";
            this._gridAPC9FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC9FlowPrg.ReadOnly = false;
            this._gridAPC9FlowPrg.ValueName = null;
            // _expandAPC9TempPrg
            this._expandAPC9TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC9TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel18);
            resources.ApplyResources(this._expandAPC9TempPrg, "_expandAPC9TempPrg");
            this._expandAPC9TempPrg.Expanded = false;
            this._expandAPC9TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance18.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance18.BackColor2 = System.Drawing.Color.Silver;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC9TempPrg.HeaderAppearance = appearance18;
            this._expandAPC9TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC9TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC9TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC9TempPrg.Name = "_expandAPC9TempPrg";
            this._expandAPC9TempPrg.TabStop = false;
            this._expandAPC9TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel18
            this.ultraExpandableGroupBoxPanel18.Controls.Add(this._gridAPC9PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel18, "ultraExpandableGroupBoxPanel18");
            this.ultraExpandableGroupBoxPanel18.Name = "ultraExpandableGroupBoxPanel18";
            // _gridAPC9PressPrg
            this._gridAPC9PressPrg.DisplayRowNum = 8;
            this._gridAPC9PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC9PressPrg, "_gridAPC9PressPrg");
            this._gridAPC9PressPrg.Name = "_gridAPC9PressPrg";
            this._gridAPC9PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC9PressPrg.ReadOnly = false;
            this._gridAPC9PressPrg.ValueName = null;
            // _expandAPC10FlowPrg
            this._expandAPC10FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC10FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel19);
            resources.ApplyResources(this._expandAPC10FlowPrg, "_expandAPC10FlowPrg");
            this._expandAPC10FlowPrg.Expanded = false;
            this._expandAPC10FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance19.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance19.BackColor2 = System.Drawing.Color.Silver;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC10FlowPrg.HeaderAppearance = appearance19;
            this._expandAPC10FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC10FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC10FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC10FlowPrg.Name = "_expandAPC10FlowPrg";
            this._expandAPC10FlowPrg.TabStop = false;
            this._expandAPC10FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel19
            this.ultraExpandableGroupBoxPanel19.Controls.Add(this._gridAPC10FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel19, "ultraExpandableGroupBoxPanel19");
            this.ultraExpandableGroupBoxPanel19.Name = "ultraExpandableGroupBoxPanel19";
            // _gridAPC10FlowPrg
            this._gridAPC10FlowPrg.DisplayRowNum = 8;
            this._gridAPC10FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC10FlowPrg, "_gridAPC10FlowPrg");
            this._gridAPC10FlowPrg.Name = "_gridAPC10FlowPrg";
            this._gridAPC10FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC10FlowPrg.ReadOnly = false;
            this._gridAPC10FlowPrg.ValueName = null;
            // _expandAPC10TempPrg
            this._expandAPC10TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC10TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel20);
            resources.ApplyResources(this._expandAPC10TempPrg, "_expandAPC10TempPrg");
            this._expandAPC10TempPrg.Expanded = false;
            this._expandAPC10TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance20.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance20.BackColor2 = System.Drawing.Color.Silver;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC10TempPrg.HeaderAppearance = appearance20;
            this._expandAPC10TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC10TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC10TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC10TempPrg.Name = "_expandAPC10TempPrg";
            this._expandAPC10TempPrg.TabStop = false;
            this._expandAPC10TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel20
            this.ultraExpandableGroupBoxPanel20.Controls.Add(this._gridAPC10PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel20, "ultraExpandableGroupBoxPanel20");
            this.ultraExpandableGroupBoxPanel20.Name = "ultraExpandableGroupBoxPanel20";
            // _gridAPC10PressPrg
            this._gridAPC10PressPrg.DisplayRowNum = 8;
            this._gridAPC10PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC10PressPrg, "_gridAPC10PressPrg");
            this._gridAPC10PressPrg.Name = "_gridAPC10PressPrg";
            this._gridAPC10PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC10PressPrg.ReadOnly = false;
            this._gridAPC10PressPrg.ValueName = null;
            // _expandAPC11FlowPrg
            this._expandAPC11FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC11FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel21);
            resources.ApplyResources(this._expandAPC11FlowPrg, "_expandAPC11FlowPrg");
            this._expandAPC11FlowPrg.Expanded = false;
            this._expandAPC11FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance21.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance21.BackColor2 = System.Drawing.Color.Silver;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC11FlowPrg.HeaderAppearance = appearance21;
            this._expandAPC11FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC11FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC11FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC11FlowPrg.Name = "_expandAPC11FlowPrg";
            this._expandAPC11FlowPrg.TabStop = false;
            this._expandAPC11FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel21
            this.ultraExpandableGroupBoxPanel21.Controls.Add(this._gridAPC11FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel21, "ultraExpandableGroupBoxPanel21");
            this.ultraExpandableGroupBoxPanel21.Name = "ultraExpandableGroupBoxPanel21";
            // _gridAPC11FlowPrg
            this._gridAPC11FlowPrg.DisplayRowNum = 8;
            this._gridAPC11FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC11FlowPrg, "_gridAPC11FlowPrg");
            this._gridAPC11FlowPrg.Name = "_gridAPC11FlowPrg";
            this._gridAPC11FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC11FlowPrg.ReadOnly = false;
            this._gridAPC11FlowPrg.ValueName = null;
            // _expandAPC11TempPrg
            this._expandAPC11TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC11TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel22);
            resources.ApplyResources(this._expandAPC11TempPrg, "_expandAPC11TempPrg");
            this._expandAPC11TempPrg.Expanded = false;
            this._expandAPC11TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance22.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance22.BackColor2 = System.Drawing.Color.Silver;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC11TempPrg.HeaderAppearance = appearance22;
            this._expandAPC11TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC11TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC11TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC11TempPrg.Name = "_expandAPC11TempPrg";
            this._expandAPC11TempPrg.TabStop = false;
            this._expandAPC11TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel22
            this.ultraExpandableGroupBoxPanel22.Controls.Add(this._gridAPC11PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel22, "ultraExpandableGroupBoxPanel22");
            this.ultraExpandableGroupBoxPanel22.Name = "ultraExpandableGroupBoxPanel22";
            // _gridAPC11PressPrg
            this._gridAPC11PressPrg.DisplayRowNum = 8;
            this._gridAPC11PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC11PressPrg, "_gridAPC11PressPrg");
            this._gridAPC11PressPrg.Name = "_gridAPC11PressPrg";
            this._gridAPC11PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC11PressPrg.ReadOnly = false;
            this._gridAPC11PressPrg.ValueName = null;
            // _expandAPC18FlowPrg
            this._expandAPC18FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC18FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel23);
            resources.ApplyResources(this._expandAPC18FlowPrg, "_expandAPC18FlowPrg");
            this._expandAPC18FlowPrg.Expanded = false;
            this._expandAPC18FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance23.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance23.BackColor2 = System.Drawing.Color.Silver;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC18FlowPrg.HeaderAppearance = appearance23;
            this._expandAPC18FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC18FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC18FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC18FlowPrg.Name = "_expandAPC18FlowPrg";
            this._expandAPC18FlowPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel23
            this.ultraExpandableGroupBoxPanel23.Controls.Add(this._gridAPC18FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel23, "ultraExpandableGroupBoxPanel23");
            this.ultraExpandableGroupBoxPanel23.Name = "ultraExpandableGroupBoxPanel23";
            // _gridAPC18FlowPrg
            this._gridAPC18FlowPrg.DisplayRowNum = 8;
            this._gridAPC18FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC18FlowPrg, "_gridAPC18FlowPrg");
            this._gridAPC18FlowPrg.Name = "_gridAPC18FlowPrg";
            this._gridAPC18FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC18FlowPrg.ReadOnly = false;
            this._gridAPC18FlowPrg.ValueName = null;
            // _expandAPC18TempPrg
            this._expandAPC18TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC18TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel24);
            resources.ApplyResources(this._expandAPC18TempPrg, "_expandAPC18TempPrg");
            this._expandAPC18TempPrg.Expanded = false;
            this._expandAPC18TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance24.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance24.BackColor2 = System.Drawing.Color.Silver;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC18TempPrg.HeaderAppearance = appearance24;
            this._expandAPC18TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC18TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC18TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC18TempPrg.Name = "_expandAPC18TempPrg";
            this._expandAPC18TempPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel24
            this.ultraExpandableGroupBoxPanel24.Controls.Add(this._gridAPC18PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel24, "ultraExpandableGroupBoxPanel24");
            this.ultraExpandableGroupBoxPanel24.Name = "ultraExpandableGroupBoxPanel24";
            // _gridAPC18PressPrg
            this._gridAPC18PressPrg.DisplayRowNum = 8;
            this._gridAPC18PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC18PressPrg, "_gridAPC18PressPrg");
            this._gridAPC18PressPrg.Name = "_gridAPC18PressPrg";
            this._gridAPC18PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC18PressPrg.ReadOnly = false;
            this._gridAPC18PressPrg.ValueName = null;
            // _expandAPC17FlowPrg
            this._expandAPC17FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC17FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel25);
            resources.ApplyResources(this._expandAPC17FlowPrg, "_expandAPC17FlowPrg");
            this._expandAPC17FlowPrg.Expanded = false;
            this._expandAPC17FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance25.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance25.BackColor2 = System.Drawing.Color.Silver;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC17FlowPrg.HeaderAppearance = appearance25;
            this._expandAPC17FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC17FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC17FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC17FlowPrg.Name = "_expandAPC17FlowPrg";
            this._expandAPC17FlowPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel25
            this.ultraExpandableGroupBoxPanel25.Controls.Add(this._gridAPC17FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel25, "ultraExpandableGroupBoxPanel25");
            this.ultraExpandableGroupBoxPanel25.Name = "ultraExpandableGroupBoxPanel25";
            // _gridAPC17FlowPrg
            this._gridAPC17FlowPrg.DisplayRowNum = 8;
            this._gridAPC17FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC17FlowPrg, "_gridAPC17FlowPrg");
            this._gridAPC17FlowPrg.Name = "_gridAPC17FlowPrg";
            this._gridAPC17FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC17FlowPrg.ReadOnly = false;
            this._gridAPC17FlowPrg.ValueName = null;
            // _expandAPC17TempPrg
            this._expandAPC17TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC17TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel26);
            resources.ApplyResources(this._expandAPC17TempPrg, "_expandAPC17TempPrg");
            this._expandAPC17TempPrg.Expanded = false;
            this._expandAPC17TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance26.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance26.BackColor2 = System.Drawing.Color.Silver;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC17TempPrg.HeaderAppearance = appearance26;
            this._expandAPC17TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC17TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC17TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC17TempPrg.Name = "_expandAPC17TempPrg";
            this._expandAPC17TempPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel26
            this.ultraExpandableGroupBoxPanel26.Controls.Add(this._gridAPC17PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel26, "ultraExpandableGroupBoxPanel26");
            this.ultraExpandableGroupBoxPanel26.Name = "ultraExpandableGroupBoxPanel26";
            // _gridAPC17PressPrg
            this._gridAPC17PressPrg.DisplayRowNum = 8;
            this._gridAPC17PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC17PressPrg, "_gridAPC17PressPrg");
            this._gridAPC17PressPrg.Name = "_gridAPC17PressPrg";
            this._gridAPC17PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC17PressPrg.ReadOnly = false;
            this._gridAPC17PressPrg.ValueName = null;
            // _expandAPC16FlowPrg
            this._expandAPC16FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC16FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel27);
            resources.ApplyResources(this._expandAPC16FlowPrg, "_expandAPC16FlowPrg");
            this._expandAPC16FlowPrg.Expanded = false;
            this._expandAPC16FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance27.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance27.BackColor2 = System.Drawing.Color.Silver;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC16FlowPrg.HeaderAppearance = appearance27;
            this._expandAPC16FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC16FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC16FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC16FlowPrg.Name = "_expandAPC16FlowPrg";
            this._expandAPC16FlowPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel27
            this.ultraExpandableGroupBoxPanel27.Controls.Add(this._gridAPC16FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel27, "ultraExpandableGroupBoxPanel27");
            this.ultraExpandableGroupBoxPanel27.Name = "ultraExpandableGroupBoxPanel27";
            // _gridAPC16FlowPrg
            this._gridAPC16FlowPrg.DisplayRowNum = 8;
            this._gridAPC16FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC16FlowPrg, "_gridAPC16FlowPrg");
            this._gridAPC16FlowPrg.Name = "_gridAPC16FlowPrg";
            this._gridAPC16FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC16FlowPrg.ReadOnly = false;
            this._gridAPC16FlowPrg.ValueName = null;
            // _expandAPC16TempPrg
            this._expandAPC16TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC16TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel28);
            resources.ApplyResources(this._expandAPC16TempPrg, "_expandAPC16TempPrg");
            this._expandAPC16TempPrg.Expanded = false;
            this._expandAPC16TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance28.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance28.BackColor2 = System.Drawing.Color.Silver;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC16TempPrg.HeaderAppearance = appearance28;
            this._expandAPC16TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC16TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC16TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC16TempPrg.Name = "_expandAPC16TempPrg";
            this._expandAPC16TempPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel28
            this.ultraExpandableGroupBoxPanel28.Controls.Add(this._gridAPC16PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel28, "ultraExpandableGroupBoxPanel28");
            this.ultraExpandableGroupBoxPanel28.Name = "ultraExpandableGroupBoxPanel28";
            // _gridAPC16PressPrg
            this._gridAPC16PressPrg.DisplayRowNum = 8;
            this._gridAPC16PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC16PressPrg, "_gridAPC16PressPrg");
            this._gridAPC16PressPrg.Name = "_gridAPC16PressPrg";
            this._gridAPC16PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC16PressPrg.ReadOnly = false;
            this._gridAPC16PressPrg.ValueName = null;
            // _expandAPC15FlowPrg
            this._expandAPC15FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC15FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel29);
            resources.ApplyResources(this._expandAPC15FlowPrg, "_expandAPC15FlowPrg");
            this._expandAPC15FlowPrg.Expanded = false;
            this._expandAPC15FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance29.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance29.BackColor2 = System.Drawing.Color.Silver;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC15FlowPrg.HeaderAppearance = appearance29;
            this._expandAPC15FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC15FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC15FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC15FlowPrg.Name = "_expandAPC15FlowPrg";
            this._expandAPC15FlowPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel29
            this.ultraExpandableGroupBoxPanel29.Controls.Add(this._gridAPC15FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel29, "ultraExpandableGroupBoxPanel29");
            this.ultraExpandableGroupBoxPanel29.Name = "ultraExpandableGroupBoxPanel29";
            // _gridAPC15FlowPrg
            this._gridAPC15FlowPrg.DisplayRowNum = 8;
            this._gridAPC15FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC15FlowPrg, "_gridAPC15FlowPrg");
            this._gridAPC15FlowPrg.Name = "_gridAPC15FlowPrg";
            this._gridAPC15FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC15FlowPrg.ReadOnly = false;
            this._gridAPC15FlowPrg.ValueName = null;
            // _expandAPC15TempPrg
            this._expandAPC15TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC15TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel30);
            resources.ApplyResources(this._expandAPC15TempPrg, "_expandAPC15TempPrg");
            this._expandAPC15TempPrg.Expanded = false;
            this._expandAPC15TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance30.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance30.BackColor2 = System.Drawing.Color.Silver;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC15TempPrg.HeaderAppearance = appearance30;
            this._expandAPC15TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC15TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC15TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC15TempPrg.Name = "_expandAPC15TempPrg";
            this._expandAPC15TempPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel30
            this.ultraExpandableGroupBoxPanel30.Controls.Add(this._gridAPC15PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel30, "ultraExpandableGroupBoxPanel30");
            this.ultraExpandableGroupBoxPanel30.Name = "ultraExpandableGroupBoxPanel30";
            // _gridAPC15PressPrg
            this._gridAPC15PressPrg.DisplayRowNum = 8;
            this._gridAPC15PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC15PressPrg, "_gridAPC15PressPrg");
            this._gridAPC15PressPrg.Name = "_gridAPC15PressPrg";
            this._gridAPC15PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC15PressPrg.ReadOnly = false;
            this._gridAPC15PressPrg.ValueName = null;
            // _expandAPC14FlowPrg
            this._expandAPC14FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC14FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel31);
            resources.ApplyResources(this._expandAPC14FlowPrg, "_expandAPC14FlowPrg");
            this._expandAPC14FlowPrg.Expanded = false;
            this._expandAPC14FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance31.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance31.BackColor2 = System.Drawing.Color.Silver;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC14FlowPrg.HeaderAppearance = appearance31;
            this._expandAPC14FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC14FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC14FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC14FlowPrg.Name = "_expandAPC14FlowPrg";
            this._expandAPC14FlowPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel31
            this.ultraExpandableGroupBoxPanel31.Controls.Add(this._gridAPC14FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel31, "ultraExpandableGroupBoxPanel31");
            this.ultraExpandableGroupBoxPanel31.Name = "ultraExpandableGroupBoxPanel31";
            // _gridAPC14FlowPrg
            this._gridAPC14FlowPrg.DisplayRowNum = 8;
            this._gridAPC14FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC14FlowPrg, "_gridAPC14FlowPrg");
            this._gridAPC14FlowPrg.Name = "_gridAPC14FlowPrg";
            this._gridAPC14FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC14FlowPrg.ReadOnly = false;
            this._gridAPC14FlowPrg.ValueName = null;
            // _expandAPC14TempPrg
            this._expandAPC14TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC14TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel32);
            resources.ApplyResources(this._expandAPC14TempPrg, "_expandAPC14TempPrg");
            this._expandAPC14TempPrg.Expanded = false;
            this._expandAPC14TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance32.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance32.BackColor2 = System.Drawing.Color.Silver;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC14TempPrg.HeaderAppearance = appearance32;
            this._expandAPC14TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC14TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC14TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC14TempPrg.Name = "_expandAPC14TempPrg";
            this._expandAPC14TempPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel32
            this.ultraExpandableGroupBoxPanel32.Controls.Add(this._gridAPC14PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel32, "ultraExpandableGroupBoxPanel32");
            this.ultraExpandableGroupBoxPanel32.Name = "ultraExpandableGroupBoxPanel32";
            // _gridAPC14PressPrg
            this._gridAPC14PressPrg.DisplayRowNum = 8;
            this._gridAPC14PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC14PressPrg, "_gridAPC14PressPrg");
            this._gridAPC14PressPrg.Name = "_gridAPC14PressPrg";
            this._gridAPC14PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC14PressPrg.ReadOnly = false;
            this._gridAPC14PressPrg.ValueName = null;
            // _expandAPC13FlowPrg
            this._expandAPC13FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC13FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel33);
            resources.ApplyResources(this._expandAPC13FlowPrg, "_expandAPC13FlowPrg");
            this._expandAPC13FlowPrg.Expanded = false;
            this._expandAPC13FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance33.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance33.BackColor2 = System.Drawing.Color.Silver;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC13FlowPrg.HeaderAppearance = appearance33;
            this._expandAPC13FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC13FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC13FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC13FlowPrg.Name = "_expandAPC13FlowPrg";
            this._expandAPC13FlowPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel33
            this.ultraExpandableGroupBoxPanel33.Controls.Add(this._gridAPC13FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel33, "ultraExpandableGroupBoxPanel33");
            this.ultraExpandableGroupBoxPanel33.Name = "ultraExpandableGroupBoxPanel33";
            // _gridAPC13FlowPrg
            this._gridAPC13FlowPrg.DisplayRowNum = 8;
            this._gridAPC13FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC13FlowPrg, "_gridAPC13FlowPrg");
            this._gridAPC13FlowPrg.Name = "_gridAPC13FlowPrg";
            this._gridAPC13FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC13FlowPrg.ReadOnly = false;
            this._gridAPC13FlowPrg.ValueName = null;
            // _expandAPC13TempPrg
            this._expandAPC13TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC13TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel34);
            resources.ApplyResources(this._expandAPC13TempPrg, "_expandAPC13TempPrg");
            this._expandAPC13TempPrg.Expanded = false;
            this._expandAPC13TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance34.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance34.BackColor2 = System.Drawing.Color.Silver;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC13TempPrg.HeaderAppearance = appearance34;
            this._expandAPC13TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC13TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC13TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC13TempPrg.Name = "_expandAPC13TempPrg";
            this._expandAPC13TempPrg.TabStop = false;
            // ultraExpandableGroupBoxPanel34
            this.ultraExpandableGroupBoxPanel34.Controls.Add(this._gridAPC13PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel34, "ultraExpandableGroupBoxPanel34");
            this.ultraExpandableGroupBoxPanel34.Name = "ultraExpandableGroupBoxPanel34";
            // _gridAPC13PressPrg
            this._gridAPC13PressPrg.DisplayRowNum = 8;
            this._gridAPC13PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC13PressPrg, "_gridAPC13PressPrg");
            this._gridAPC13PressPrg.Name = "_gridAPC13PressPrg";
            this._gridAPC13PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC13PressPrg.ReadOnly = false;
            this._gridAPC13PressPrg.ValueName = null;
            // _expandAPC12FlowPrg
            this._expandAPC12FlowPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC12FlowPrg.Controls.Add(this.ultraExpandableGroupBoxPanel35);
            resources.ApplyResources(this._expandAPC12FlowPrg, "_expandAPC12FlowPrg");
            this._expandAPC12FlowPrg.Expanded = false;
            this._expandAPC12FlowPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance35.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance35.BackColor2 = System.Drawing.Color.Silver;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC12FlowPrg.HeaderAppearance = appearance35;
            this._expandAPC12FlowPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC12FlowPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC12FlowPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC12FlowPrg.Name = "_expandAPC12FlowPrg";
            this._expandAPC12FlowPrg.TabStop = false;
            this._expandAPC12FlowPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel35
            this.ultraExpandableGroupBoxPanel35.Controls.Add(this._gridAPC12FlowPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel35, "ultraExpandableGroupBoxPanel35");
            this.ultraExpandableGroupBoxPanel35.Name = "ultraExpandableGroupBoxPanel35";
            // _gridAPC12FlowPrg
            this._gridAPC12FlowPrg.DisplayRowNum = 8;
            this._gridAPC12FlowPrg.ID = null;
            resources.ApplyResources(this._gridAPC12FlowPrg, "_gridAPC12FlowPrg");
            this._gridAPC12FlowPrg.Name = "_gridAPC12FlowPrg";
            this._gridAPC12FlowPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC12FlowPrg.ReadOnly = false;
            this._gridAPC12FlowPrg.ValueName = null;
            // _expandAPC12TempPrg
            this._expandAPC12TempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandAPC12TempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel36);
            resources.ApplyResources(this._expandAPC12TempPrg, "_expandAPC12TempPrg");
            this._expandAPC12TempPrg.Expanded = false;
            this._expandAPC12TempPrg.ExpandedSize = new System.Drawing.Size(423, 170);
            appearance36.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance36.BackColor2 = System.Drawing.Color.Silver;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandAPC12TempPrg.HeaderAppearance = appearance36;
            this._expandAPC12TempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandAPC12TempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandAPC12TempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandAPC12TempPrg.Name = "_expandAPC12TempPrg";
            this._expandAPC12TempPrg.TabStop = false;
            this._expandAPC12TempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // ultraExpandableGroupBoxPanel36
            this.ultraExpandableGroupBoxPanel36.Controls.Add(this._gridAPC12PressPrg);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel36, "ultraExpandableGroupBoxPanel36");
            this.ultraExpandableGroupBoxPanel36.Name = "ultraExpandableGroupBoxPanel36";
            // _gridAPC12PressPrg
            this._gridAPC12PressPrg.DisplayRowNum = 8;
            this._gridAPC12PressPrg.ID = null;
            resources.ApplyResources(this._gridAPC12PressPrg, "_gridAPC12PressPrg");
            this._gridAPC12PressPrg.Name = "_gridAPC12PressPrg";
            this._gridAPC12PressPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridAPC12PressPrg.ReadOnly = false;
            this._gridAPC12PressPrg.ValueName = null;
            // AddFlowUIContents
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DeviceIcon = ((System.Drawing.Image)(resources.GetObject("$this.DeviceIcon")));
            this.MethodUITitle = "AddtionalFlow";
            this.Name = "AddFlowUIContents";
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ClientArea.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            this._contentPanel.ClientArea.ResumeLayout(false);
            this._contentPanel.ResumeLayout(false);
            this._apc18FlowPanel.ClientArea.ResumeLayout(false);
            this._apc18FlowPanel.ResumeLayout(false);
            this._apc18PressPanel.ClientArea.ResumeLayout(false);
            this._apc18PressPanel.ResumeLayout(false);
            this._apc17FlowPanel.ClientArea.ResumeLayout(false);
            this._apc17FlowPanel.ResumeLayout(false);
            this._apc17PressPanel.ClientArea.ResumeLayout(false);
            this._apc17PressPanel.ResumeLayout(false);
            this._apc16FlowPanel.ClientArea.ResumeLayout(false);
            this._apc16FlowPanel.ResumeLayout(false);
            this._apc16PressPanel.ClientArea.ResumeLayout(false);
            this._apc16PressPanel.ResumeLayout(false);
            this._apc15FlowPanel.ClientArea.ResumeLayout(false);
            this._apc15FlowPanel.ResumeLayout(false);
            this._apc15PressPanel.ClientArea.ResumeLayout(false);
            this._apc15PressPanel.ResumeLayout(false);
            this._apc14FlowPanel.ClientArea.ResumeLayout(false);
            this._apc14FlowPanel.ResumeLayout(false);
            this._apc14PressPanel.ClientArea.ResumeLayout(false);
            this._apc14PressPanel.ResumeLayout(false);
            this._apc13FlowPanel.ClientArea.ResumeLayout(false);
            this._apc13FlowPanel.ResumeLayout(false);
            this._apc13PressPanel.ClientArea.ResumeLayout(false);
            this._apc13PressPanel.ResumeLayout(false);
            this._apc12FlowPanel.ClientArea.ResumeLayout(false);
            this._apc12FlowPanel.ResumeLayout(false);
            this._apc12PressPanel.ClientArea.ResumeLayout(false);
            this._apc12PressPanel.ResumeLayout(false);
            this._apc11FlowPanel.ClientArea.ResumeLayout(false);
            this._apc11FlowPanel.ResumeLayout(false);
            this._apc11PressPanel.ClientArea.ResumeLayout(false);
            this._apc11PressPanel.ResumeLayout(false);
            this._apc10FlowPanel.ClientArea.ResumeLayout(false);
            this._apc10FlowPanel.ResumeLayout(false);
            this._apc10PressPanel.ClientArea.ResumeLayout(false);
            this._apc10PressPanel.ResumeLayout(false);
            this._apc09FlowPanel.ClientArea.ResumeLayout(false);
            this._apc09FlowPanel.ResumeLayout(false);
            this._apc09PressPanel.ClientArea.ResumeLayout(false);
            this._apc09PressPanel.ResumeLayout(false);
            this._apc08FlowPanel.ClientArea.ResumeLayout(false);
            this._apc08FlowPanel.ResumeLayout(false);
            this._apc08PressPanel.ClientArea.ResumeLayout(false);
            this._apc08PressPanel.ResumeLayout(false);
            this._apc07FlowPanel.ClientArea.ResumeLayout(false);
            this._apc07FlowPanel.ResumeLayout(false);
            this._apc07PressPanel.ClientArea.ResumeLayout(false);
            this._apc07PressPanel.ResumeLayout(false);
            this._apc06FlowPanel.ClientArea.ResumeLayout(false);
            this._apc06FlowPanel.ResumeLayout(false);
            this._apc06PressPanel.ClientArea.ResumeLayout(false);
            this._apc06PressPanel.ResumeLayout(false);
            this._apc05FlowPanel.ClientArea.ResumeLayout(false);
            this._apc05FlowPanel.ResumeLayout(false);
            this._apc05PressPanel.ClientArea.ResumeLayout(false);
            this._apc05PressPanel.ResumeLayout(false);
            this._apc04FlowPanel.ClientArea.ResumeLayout(false);
            this._apc04FlowPanel.ResumeLayout(false);
            this._apc04PressPanel.ClientArea.ResumeLayout(false);
            this._apc04PressPanel.ResumeLayout(false);
            this._apc03FlowPanel.ClientArea.ResumeLayout(false);
            this._apc03FlowPanel.ResumeLayout(false);
            this._apc03PressPanel.ClientArea.ResumeLayout(false);
            this._apc03PressPanel.ResumeLayout(false);
            this._apc02FlowPanel.ClientArea.ResumeLayout(false);
            this._apc02FlowPanel.ResumeLayout(false);
            this._apc02PressPanel.ClientArea.ResumeLayout(false);
            this._apc02PressPanel.ResumeLayout(false);
            this._apc01FlowPanel.ClientArea.ResumeLayout(false);
            this._apc01FlowPanel.ResumeLayout(false);
            this._apc01PressPanel.ClientArea.ResumeLayout(false);
            this._apc01PressPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC1TempPrg)).EndInit();
            this._expandAPC1TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC1FlowPrg)).EndInit();
            this._expandAPC1FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC2FlowPrg)).EndInit();
            this._expandAPC2FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC2TempPrg)).EndInit();
            this._expandAPC2TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC3FlowPrg)).EndInit();
            this._expandAPC3FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC3TempPrg)).EndInit();
            this._expandAPC3TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC4FlowPrg)).EndInit();
            this._expandAPC4FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC4TempPrg)).EndInit();
            this._expandAPC4TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC5FlowPrg)).EndInit();
            this._expandAPC5FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC5TempPrg)).EndInit();
            this._expandAPC5TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC6FlowPrg)).EndInit();
            this._expandAPC6FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC6TempPrg)).EndInit();
            this._expandAPC6TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC7FlowPrg)).EndInit();
            this._expandAPC7FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC7TempPrg)).EndInit();
            this._expandAPC7TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC8FlowPrg)).EndInit();
            this._expandAPC8FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC8TempPrg)).EndInit();
            this._expandAPC8TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC9FlowPrg)).EndInit();
            this._expandAPC9FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC9TempPrg)).EndInit();
            this._expandAPC9TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC10FlowPrg)).EndInit();
            this._expandAPC10FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC10TempPrg)).EndInit();
            this._expandAPC10TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC11FlowPrg)).EndInit();
            this._expandAPC11FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC11TempPrg)).EndInit();
            this._expandAPC11TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC18FlowPrg)).EndInit();
            this._expandAPC18FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC18TempPrg)).EndInit();
            this._expandAPC18TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC17FlowPrg)).EndInit();
            this._expandAPC17FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel25.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC17TempPrg)).EndInit();
            this._expandAPC17TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC16FlowPrg)).EndInit();
            this._expandAPC16FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC16TempPrg)).EndInit();
            this._expandAPC16TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel28.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC15FlowPrg)).EndInit();
            this._expandAPC15FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel29.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC15TempPrg)).EndInit();
            this._expandAPC15TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel30.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC14FlowPrg)).EndInit();
            this._expandAPC14FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel31.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC14TempPrg)).EndInit();
            this._expandAPC14TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel32.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC13FlowPrg)).EndInit();
            this._expandAPC13FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel33.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC13TempPrg)).EndInit();
            this._expandAPC13TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel34.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC12FlowPrg)).EndInit();
            this._expandAPC12FlowPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel35.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandAPC12TempPrg)).EndInit();
            this._expandAPC12TempPrg.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel36.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
