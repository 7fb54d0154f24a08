namespace Calvetix.GCDriver.GC2030UI.Method
{
    partial class OvenUIContents
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OvenUIContents));
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            Infragistics.UltraChart.Resources.Appearance.ScatterChartAppearance scatterChartAppearance1 = new Infragistics.UltraChart.Resources.Appearance.ScatterChartAppearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._pnlTempArea = new Infragistics.Win.Misc.UltraPanel();
            this._bCheckCRG = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._dblEquilibrationTime = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._dblTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._pnlProgram = new Infragistics.Win.Misc.UltraPanel();
            this._gridTempPrg = new Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI();
            this._chartPanel = new Infragistics.Win.Misc.UltraPanel();
            this._graphPanel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraChart = new Infragistics.Win.UltraWinChart.UltraChart();
            this._expandTempPrg = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._pnlPrgCheck = new Infragistics.Win.Misc.UltraPanel();
            this._pnlLinkOven = new Infragistics.Win.Misc.UltraPanel();
            this._bCheckLinkOven = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._ovenFinalRowPanel = new Infragistics.Win.Misc.UltraPanel();
            this._bOvenFinalTempHold = new Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI();
            this._expandOvenCoolingRate = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this._eGroupBoxOvenCoolingRate = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._dblOvenCoolingRateSwitchTemp = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._dblOvenCoolingRate = new Calvetix.GCDriver.GCUIControl.DoubleUI();
            this._eOvenCoolingRateMode = new Calvetix.GCDriver.GCUIControl.EnumRadio_NonLabelUI();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.ClientArea.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.ClientArea.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            this._pnlTempArea.ClientArea.SuspendLayout();
            this._pnlTempArea.SuspendLayout();
            this._pnlProgram.ClientArea.SuspendLayout();
            this._pnlProgram.SuspendLayout();
            this._chartPanel.ClientArea.SuspendLayout();
            this._chartPanel.SuspendLayout();
            this._graphPanel.ClientArea.SuspendLayout();
            this._graphPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._expandTempPrg)).BeginInit();
            this._expandTempPrg.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this._pnlPrgCheck.ClientArea.SuspendLayout();
            this._pnlPrgCheck.SuspendLayout();
            this._pnlLinkOven.ClientArea.SuspendLayout();
            this._pnlLinkOven.SuspendLayout();
            this._ovenFinalRowPanel.ClientArea.SuspendLayout();
            this._ovenFinalRowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandOvenCoolingRate)).BeginInit();
            this._expandOvenCoolingRate.SuspendLayout();
            this._eGroupBoxOvenCoolingRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            // 
            // _pnlAdvance
            // 
            this._pnlAdvance.ClientArea.Controls.Add(this._expandOvenCoolingRate);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandTempPrg);
            this._pnlAdvance.MinimumSize = new System.Drawing.Size(220, 456);
            resources.ApplyResources(this._pnlAdvance, "_pnlAdvance");
            // 
            // _pnlNormal
            // 
            this._pnlNormal.ClientArea.Controls.Add(this._pnlTempArea);
            resources.ApplyResources(this._pnlNormal, "_pnlNormal");
            // 
            // _pnlTempArea
            // 
            this._pnlTempArea.ClientArea.Controls.Add(this._bCheckCRG);
            this._pnlTempArea.ClientArea.Controls.Add(this._dblEquilibrationTime);
            this._pnlTempArea.ClientArea.Controls.Add(this._dblTemp);
            resources.ApplyResources(this._pnlTempArea, "_pnlTempArea");
            this._pnlTempArea.Name = "_pnlTempArea";
            // 
            // _bCheckCRG
            // 
            this._bCheckCRG.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bCheckCRG.DisplayNameFormat = MethodUIResources.ECategory_Common;
            this._bCheckCRG.DisplayString = "CRG";
            this._bCheckCRG.ID = null;
            resources.ApplyResources(this._bCheckCRG, "_bCheckCRG");
            this._bCheckCRG.Name = "_bCheckCRG";
            this._bCheckCRG.OverrideDisplayString = MethodUIResources.ECategory_Common;
            this._bCheckCRG.ReadOnly = false;
            this._bCheckCRG.UseOverrideDisplayString = false;
            // 
            // _dblEquilibrationTime
            // 
            this._dblEquilibrationTime.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblEquilibrationTime.DisplayString = "Equilibration time:";
            this._dblEquilibrationTime.ID = null;
            this._dblEquilibrationTime.LabelWidth = 140;
            resources.ApplyResources(this._dblEquilibrationTime, "_dblEquilibrationTime");
            this._dblEquilibrationTime.Name = "_dblEquilibrationTime";
            this._dblEquilibrationTime.ReadOnly = false;
            this._dblEquilibrationTime.TextBoxWidth = 100;
            // 
            // _dblTemp
            // 
            this._dblTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblTemp.DisplayString = "Temperature:";
            this._dblTemp.ID = null;
            this._dblTemp.LabelWidth = 140;
            resources.ApplyResources(this._dblTemp, "_dblTemp");
            this._dblTemp.Name = "_dblTemp";
            this._dblTemp.ReadOnly = false;
            this._dblTemp.TextBoxWidth = 100;
            // 
            // _pnlProgram
            // 
            this._pnlProgram.ClientArea.Controls.Add(this._gridTempPrg);
            resources.ApplyResources(this._pnlProgram, "_pnlProgram");
            this._pnlProgram.Name = "_pnlProgram";
            // 
            // _gridTempPrg
            // 
            this._gridTempPrg.DisplayRowNum = 21;
            resources.ApplyResources(this._gridTempPrg, "_gridTempPrg");
            this._gridTempPrg.ID = null;
            this._gridTempPrg.Name = "_gridTempPrg";
            this._gridTempPrg.OverallErrorMessage = MethodUIResources.ECategory_Common;
            this._gridTempPrg.ReadOnly = false;
            this._gridTempPrg.ValueName = null;
            // 
            // _chartPanel
            // 
            this._chartPanel.ClientArea.Controls.Add(this._graphPanel);
            resources.ApplyResources(this._chartPanel, "_chartPanel");
            this._chartPanel.Name = "_chartPanel";
            // 
            // _graphPanel
            // 
            this._graphPanel.ClientArea.Controls.Add(this._ultraChart);
            resources.ApplyResources(this._graphPanel, "_graphPanel");
            this._graphPanel.Name = "_graphPanel";
            // 
            // _ultraChart
            // 
            this._ultraChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart;
            this._ultraChart.Axis.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(255, 248, 220);
            this._ultraChart.Axis.PE = paintElement1;
            this._ultraChart.Axis.X.Extent = 5;
            this._ultraChart.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this._ultraChart.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:0.00>";
            this._ultraChart.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._ultraChart.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this._ultraChart.Axis.X.Labels.SeriesLabels.FormatString = MethodUIResources.ECategory_Common;
            this._ultraChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._ultraChart.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._ultraChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.X.LineThickness = 1;
            this._ultraChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._ultraChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.X.MajorGridLines.Visible = true;
            this._ultraChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._ultraChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.X.MinorGridLines.Visible = false;
            this._ultraChart.Axis.X.TickmarkInterval = 0.5D;
            this._ultraChart.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this._ultraChart.Axis.X.Visible = true;
            this._ultraChart.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this._ultraChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this._ultraChart.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this._ultraChart.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this._ultraChart.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this._ultraChart.Axis.X2.Labels.SeriesLabels.FormatString = MethodUIResources.ECategory_Common;
            this._ultraChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this._ultraChart.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this._ultraChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.X2.Labels.Visible = false;
            this._ultraChart.Axis.X2.LineThickness = 1;
            this._ultraChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._ultraChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.X2.MajorGridLines.Visible = true;
            this._ultraChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._ultraChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.X2.MinorGridLines.Visible = false;
            this._ultraChart.Axis.X2.TickmarkInterval = 0.5D;
            this._ultraChart.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this._ultraChart.Axis.X2.Visible = false;
            this._ultraChart.Axis.Y.Extent = 25;
            this._ultraChart.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this._ultraChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0.0>";
            this._ultraChart.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._ultraChart.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this._ultraChart.Axis.Y.Labels.SeriesLabels.FormatString = MethodUIResources.ECategory_Common;
            this._ultraChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this._ultraChart.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._ultraChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.Y.LineThickness = 1;
            this._ultraChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._ultraChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.Y.MajorGridLines.Visible = true;
            this._ultraChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._ultraChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.Y.MinorGridLines.Visible = false;
            this._ultraChart.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
            this._ultraChart.Axis.Y.TickmarkInterval = 10D;
            this._ultraChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this._ultraChart.Axis.Y.Visible = true;
            this._ultraChart.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this._ultraChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._ultraChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this._ultraChart.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._ultraChart.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this._ultraChart.Axis.Y2.Labels.SeriesLabels.FormatString = MethodUIResources.ECategory_Common;
            this._ultraChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._ultraChart.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._ultraChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.Y2.Labels.Visible = false;
            this._ultraChart.Axis.Y2.LineThickness = 1;
            this._ultraChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._ultraChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.Y2.MajorGridLines.Visible = true;
            this._ultraChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._ultraChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.Y2.MinorGridLines.Visible = false;
            this._ultraChart.Axis.Y2.TickmarkInterval = 10D;
            this._ultraChart.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this._ultraChart.Axis.Y2.Visible = false;
            this._ultraChart.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this._ultraChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._ultraChart.Axis.Z.Labels.ItemFormatString = MethodUIResources.ECategory_Common;
            this._ultraChart.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._ultraChart.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this._ultraChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._ultraChart.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._ultraChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.Z.LineThickness = 1;
            this._ultraChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._ultraChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.Z.MajorGridLines.Visible = true;
            this._ultraChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._ultraChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.Z.MinorGridLines.Visible = false;
            this._ultraChart.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this._ultraChart.Axis.Z.Visible = false;
            this._ultraChart.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this._ultraChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._ultraChart.Axis.Z2.Labels.ItemFormatString = MethodUIResources.ECategory_Common;
            this._ultraChart.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._ultraChart.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this._ultraChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this._ultraChart.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this._ultraChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._ultraChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this._ultraChart.Axis.Z2.Labels.Visible = false;
            this._ultraChart.Axis.Z2.LineThickness = 1;
            this._ultraChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this._ultraChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.Z2.MajorGridLines.Visible = true;
            this._ultraChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this._ultraChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this._ultraChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this._ultraChart.Axis.Z2.MinorGridLines.Visible = false;
            this._ultraChart.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this._ultraChart.Axis.Z2.Visible = false;
            resources.ApplyResources(this._ultraChart, "_ultraChart");
            this._ultraChart.Border.Color = System.Drawing.Color.Silver;
            this._ultraChart.ColorModel.AlphaLevel = ((byte)(150));
            this._ultraChart.ColorModel.ColorBegin = System.Drawing.Color.RoyalBlue;
            this._ultraChart.ColorModel.ColorEnd = System.Drawing.Color.RoyalBlue;
            this._ultraChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this._ultraChart.Effects.Effects.Add(gradientEffect1);
            this._ultraChart.EmptyChartText = MethodUIResources.ECategory_Common;
            this._ultraChart.Name = "_ultraChart";
            scatterChartAppearance1.Character = '\0';
            scatterChartAppearance1.ColumnX = 0;
            scatterChartAppearance1.ColumnY = 1;
            scatterChartAppearance1.ConnectWithLines = true;
            scatterChartAppearance1.Icon = Infragistics.UltraChart.Shared.Styles.SymbolIcon.None;
            scatterChartAppearance1.LineAppearance.SplineTension = 0F;
            this._ultraChart.ScatterChart = scatterChartAppearance1;
            this._ultraChart.TitleBottom.ClipText = false;
            this._ultraChart.TitleBottom.Extent = 10;
            this._ultraChart.TitleBottom.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.TitleBottom.Margins.Bottom = 0;
            this._ultraChart.TitleBottom.Margins.Left = 0;
            this._ultraChart.TitleBottom.Margins.Right = 0;
            this._ultraChart.TitleBottom.Margins.Top = 0;
            this._ultraChart.TitleBottom.Text = resources.GetString("resource.Text");
            this._ultraChart.TitleBottom.VerticalAlign = System.Drawing.StringAlignment.Near;
            this._ultraChart.TitleLeft.ClipText = false;
            this._ultraChart.TitleLeft.Extent = 20;
            this._ultraChart.TitleLeft.Font = new System.Drawing.Font("Verdana", 7F);
            this._ultraChart.TitleLeft.Margins.Bottom = 0;
            this._ultraChart.TitleLeft.Margins.Left = 0;
            this._ultraChart.TitleLeft.Margins.Right = 0;
            this._ultraChart.TitleLeft.Margins.Top = 0;
            this._ultraChart.TitleLeft.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this._ultraChart.TitleLeft.Text = resources.GetString("resource.Text1");
            this._ultraChart.TitleLeft.VerticalAlign = System.Drawing.StringAlignment.Near;
            this._ultraChart.TitleLeft.Visible = true;
            this._ultraChart.Tooltips.FormatString = "<DATA_VALUE:0.0>";
            this._ultraChart.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this._ultraChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            // 
            // _expandTempPrg
            // 
            this._expandTempPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandTempPrg.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._expandTempPrg, "_expandTempPrg");
            this._expandTempPrg.ExpandedSize = new System.Drawing.Size(440, 369);
            appearance1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance1.BackColor2 = System.Drawing.Color.Silver;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandTempPrg.HeaderAppearance = appearance1;
            this._expandTempPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandTempPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandTempPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandTempPrg.Name = "_expandTempPrg";
            this._expandTempPrg.TabStop = false;
            this._expandTempPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._pnlPrgCheck);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._pnlProgram);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._chartPanel);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _pnlPrgCheck
            // 
            resources.ApplyResources(this._pnlPrgCheck, "_pnlPrgCheck");
            this._pnlPrgCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlPrgCheck.ClientArea.Controls.Add(this._pnlLinkOven);
            this._pnlPrgCheck.ClientArea.Controls.Add(this._ovenFinalRowPanel);
            this._pnlPrgCheck.Name = "_pnlPrgCheck";
            // 
            // _pnlLinkOven
            // 
            this._pnlLinkOven.ClientArea.Controls.Add(this._bCheckLinkOven);
            resources.ApplyResources(this._pnlLinkOven, "_pnlLinkOven");
            this._pnlLinkOven.Name = "_pnlLinkOven";
            // 
            // _bCheckLinkOven
            // 
            this._bCheckLinkOven.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bCheckLinkOven.DisplayNameFormat = MethodUIResources.ECategory_Common;
            this._bCheckLinkOven.DisplayString = "Link oven program and acquisition time";
            this._bCheckLinkOven.ID = null;
            resources.ApplyResources(this._bCheckLinkOven, "_bCheckLinkOven");
            this._bCheckLinkOven.Name = "_bCheckLinkOven";
            this._bCheckLinkOven.OverrideDisplayString = MethodUIResources.ECategory_Common;
            this._bCheckLinkOven.ReadOnly = false;
            this._bCheckLinkOven.UseOverrideDisplayString = false;
            // 
            // _ovenFinalRowPanel
            // 
            this._ovenFinalRowPanel.ClientArea.Controls.Add(this._bOvenFinalTempHold);
            resources.ApplyResources(this._ovenFinalRowPanel, "_ovenFinalRowPanel");
            this._ovenFinalRowPanel.Name = "_ovenFinalRowPanel";
            // 
            // _bOvenFinalTempHold
            // 
            this._bOvenFinalTempHold.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._bOvenFinalTempHold.DisplayNameFormat = MethodUIResources.ECategory_Common;
            this._bOvenFinalTempHold.DisplayString = "Oven Final Temp Hold";
            this._bOvenFinalTempHold.ID = null;
            resources.ApplyResources(this._bOvenFinalTempHold, "_bOvenFinalTempHold");
            this._bOvenFinalTempHold.Name = "_bOvenFinalTempHold";
            this._bOvenFinalTempHold.OverrideDisplayString = MethodUIResources.ECategory_Common;
            this._bOvenFinalTempHold.ReadOnly = false;
            this._bOvenFinalTempHold.UseOverrideDisplayString = false;
            // 
            // _expandOvenCoolingRate
            // 
            this._expandOvenCoolingRate.BindDisplayName = false;
            this._expandOvenCoolingRate.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._expandOvenCoolingRate.Controls.Add(this._eGroupBoxOvenCoolingRate);
            this._expandOvenCoolingRate.DisplayString = "Cooling rate";
            resources.ApplyResources(this._expandOvenCoolingRate, "_expandOvenCoolingRate");
            this._expandOvenCoolingRate.ExpandedSize = new System.Drawing.Size(440, 102);
            appearance2.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandOvenCoolingRate.HeaderAppearance = appearance2;
            this._expandOvenCoolingRate.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandOvenCoolingRate.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandOvenCoolingRate.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._expandOvenCoolingRate.ID = null;
            this._expandOvenCoolingRate.Name = "_expandOvenCoolingRate";
            this._expandOvenCoolingRate.ReadOnly = false;
            this._expandOvenCoolingRate.TabStop = false;
            // 
            // _eGroupBoxOvenCoolingRate
            // 
            this._eGroupBoxOvenCoolingRate.Controls.Add(this._dblOvenCoolingRateSwitchTemp);
            this._eGroupBoxOvenCoolingRate.Controls.Add(this._dblOvenCoolingRate);
            this._eGroupBoxOvenCoolingRate.Controls.Add(this._eOvenCoolingRateMode);
            resources.ApplyResources(this._eGroupBoxOvenCoolingRate, "_eGroupBoxOvenCoolingRate");
            this._eGroupBoxOvenCoolingRate.Name = "_eGroupBoxOvenCoolingRate";
            // 
            // _dblOvenCoolingRateSwitchTemp
            // 
            this._dblOvenCoolingRateSwitchTemp.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblOvenCoolingRateSwitchTemp.DisplayString = "Switching temperature:";
            this._dblOvenCoolingRateSwitchTemp.ID = null;
            this._dblOvenCoolingRateSwitchTemp.LabelWidth = 140;
            resources.ApplyResources(this._dblOvenCoolingRateSwitchTemp, "_dblOvenCoolingRateSwitchTemp");
            this._dblOvenCoolingRateSwitchTemp.Name = "_dblOvenCoolingRateSwitchTemp";
            this._dblOvenCoolingRateSwitchTemp.ReadOnly = false;
            this._dblOvenCoolingRateSwitchTemp.TextBoxWidth = 100;
            // 
            // _dblOvenCoolingRate
            // 
            this._dblOvenCoolingRate.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblOvenCoolingRate.DisplayString = "Oven Cooling Rate:";
            this._dblOvenCoolingRate.ID = null;
            this._dblOvenCoolingRate.LabelWidth = 140;
            resources.ApplyResources(this._dblOvenCoolingRate, "_dblOvenCoolingRate");
            this._dblOvenCoolingRate.Name = "_dblOvenCoolingRate";
            this._dblOvenCoolingRate.ReadOnly = false;
            this._dblOvenCoolingRate.TextBoxWidth = 100;
            // 
            // _eOvenCoolingRateMode
            // 
            this._eOvenCoolingRateMode.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._eOvenCoolingRateMode.DisplayString = null;
            this._eOvenCoolingRateMode.ID = null;
            resources.ApplyResources(this._eOvenCoolingRateMode, "_eOvenCoolingRateMode");
            this._eOvenCoolingRateMode.Name = "_eOvenCoolingRateMode";
            this._eOvenCoolingRateMode.radioVerticalSpace = 10;
            this._eOvenCoolingRateMode.ReadOnly = false;
            // 
            // OvenUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DeviceIcon = ((System.Drawing.Image)(resources.GetObject("$this.DeviceIcon")));
            this.MethodUITitle = MethodUIResources.ECategory_Common;
            this.Name = "OvenUIContents";
            resources.ApplyResources(this, "$this");
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ClientArea.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            this._pnlTempArea.ClientArea.ResumeLayout(false);
            this._pnlTempArea.ResumeLayout(false);
            this._pnlProgram.ClientArea.ResumeLayout(false);
            this._pnlProgram.ResumeLayout(false);
            this._chartPanel.ClientArea.ResumeLayout(false);
            this._chartPanel.ResumeLayout(false);
            this._graphPanel.ClientArea.ResumeLayout(false);
            this._graphPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._expandTempPrg)).EndInit();
            this._expandTempPrg.ResumeLayout(false);
            this._expandTempPrg.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this._pnlPrgCheck.ClientArea.ResumeLayout(false);
            this._pnlPrgCheck.ResumeLayout(false);
            this._pnlPrgCheck.PerformLayout();
            this._pnlLinkOven.ClientArea.ResumeLayout(false);
            this._pnlLinkOven.ResumeLayout(false);
            this._ovenFinalRowPanel.ClientArea.ResumeLayout(false);
            this._ovenFinalRowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandOvenCoolingRate)).EndInit();
            this._expandOvenCoolingRate.ResumeLayout(false);
            this._eGroupBoxOvenCoolingRate.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraExpandableGroupBox _expandTempPrg;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraPanel _pnlTempArea;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblEquilibrationTime;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblTemp;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bCheckCRG;
        private Infragistics.Win.Misc.UltraPanel _pnlProgram;
        private Calvetix.GCDriver.GC2030UI.Method.UIControl.ProgramGridCommonUI _gridTempPrg;
        private Infragistics.Win.Misc.UltraPanel _chartPanel;
        private Infragistics.Win.Misc.UltraPanel _graphPanel;
        private Infragistics.Win.UltraWinChart.UltraChart _ultraChart;
        private Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox _expandOvenCoolingRate;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _eGroupBoxOvenCoolingRate;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblOvenCoolingRateSwitchTemp;
        private Calvetix.GCDriver.GCUIControl.DoubleUI _dblOvenCoolingRate;
        private Calvetix.GCDriver.GCUIControl.EnumRadio_NonLabelUI _eOvenCoolingRateMode;
        private Infragistics.Win.Misc.UltraPanel _pnlPrgCheck;
        private Infragistics.Win.Misc.UltraPanel _ovenFinalRowPanel;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bOvenFinalTempHold;
        private Infragistics.Win.Misc.UltraPanel _pnlLinkOven;
        private Calvetix.GCDriver.GCUIControl.BoolCheckBoxUI _bCheckLinkOven;
    }
}
