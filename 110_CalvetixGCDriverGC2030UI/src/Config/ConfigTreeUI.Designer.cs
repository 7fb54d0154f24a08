using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030UI.Config.MainTree;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.DALTENIX;
namespace Calvetix.GCDriver.GC2030UI.Config
{
    public class ConfigTreeUI : UserControl, IRootDataUI, IParentDeviceConfig
    {
        #region Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected UltraLabel _ultraLabelAvailableModules;
        protected UltraLabel _ultraLabelModulesUsedForAnalysis;
        protected UltraTree _ultraTreeAvailableModules;
        protected UltraTree _ultraTreeUseModules;
        protected UltraButton _ultraButtonAdd;
        protected UltraButton _ultraButtonRemove;
        private ImageList _imageListButton;
        private ContextMenuStrip _contextMenuStripProperty;
        private ToolStripMenuItem _toolStripMenuItemProperty;
        private ImageList _imageList;


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigTreeUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraLabelAvailableModules = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelModulesUsedForAnalysis = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTreeAvailableModules = new Infragistics.Win.UltraWinTree.UltraTree();
            this._contextMenuStripProperty = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._toolStripMenuItemProperty = new System.Windows.Forms.ToolStripMenuItem();
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this._ultraTreeUseModules = new Infragistics.Win.UltraWinTree.UltraTree();
            this._ultraButtonAdd = new Infragistics.Win.Misc.UltraButton();
            this._imageListButton = new System.Windows.Forms.ImageList(this.components);
            this._ultraButtonRemove = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTreeAvailableModules)).BeginInit();
            this._contextMenuStripProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTreeUseModules)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelAvailableModules
            //
            resources.ApplyResources(this._ultraLabelAvailableModules, "_ultraLabelAvailableModules");
            this._ultraLabelAvailableModules.Name = "_ultraLabelAvailableModules";
            // 
            // _ultraLabelModulesUsedForAnalysis
            //
            resources.ApplyResources(this._ultraLabelModulesUsedForAnalysis, "_ultraLabelModulesUsedForAnalysis");
            this._ultraLabelModulesUsedForAnalysis.Name = "_ultraLabelModulesUsedForAnalysis";
            // 
            // _ultraTreeAvailableModules
            //
            this._ultraTreeAvailableModules.ContextMenuStrip = this._contextMenuStripProperty;
            this._ultraTreeAvailableModules.HideSelection = false;
            this._ultraTreeAvailableModules.ImageList = this._imageList;
            resources.ApplyResources(this._ultraTreeAvailableModules, "_ultraTreeAvailableModules");
            this._ultraTreeAvailableModules.Name = "_ultraTreeAvailableModules";
            this._ultraTreeAvailableModules.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.TreeView_AfterSelect);
            this._ultraTreeAvailableModules.DoubleClick += new System.EventHandler(this.TreeView_DoubleClick);
            this._ultraTreeAvailableModules.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseDown);
            // 
            // _contextMenuStripProperty
            //
            this._contextMenuStripProperty.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripMenuItemProperty});
            this._contextMenuStripProperty.Name = "contextMenuStrip1";
            resources.ApplyResources(this._contextMenuStripProperty, "_contextMenuStripProperty");
            this._contextMenuStripProperty.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripProperty_Opening);
            // 
            // _toolStripMenuItemProperty
            //
            this._toolStripMenuItemProperty.Name = "_toolStripMenuItemProperty";
            resources.ApplyResources(this._toolStripMenuItemProperty, "_toolStripMenuItemProperty");
            this._toolStripMenuItemProperty.Click += new System.EventHandler(this.ToolStripMenuItemProperty_Click);
            // 
            // _imageList
            //
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Navy;
            this._imageList.Images.SetKeyName(0, "GC.bmp");
            this._imageList.Images.SetKeyName(1, "AnalyticalLine.bmp");
            this._imageList.Images.SetKeyName(2, "Autosampler.bmp");
            this._imageList.Images.SetKeyName(3, "Autosampler_Sub.bmp");
            this._imageList.Images.SetKeyName(4, "InjectionPort.bmp");
            this._imageList.Images.SetKeyName(5, "InjectionPort_sub.bmp");
            this._imageList.Images.SetKeyName(6, "Column.bmp");
            this._imageList.Images.SetKeyName(7, "Detector.bmp");
            this._imageList.Images.SetKeyName(8, "Detector_Sub.bmp");
            this._imageList.Images.SetKeyName(9, "AddHeater.bmp");
            this._imageList.Images.SetKeyName(10, "AddHeater_Sub.bmp");
            this._imageList.Images.SetKeyName(11, "AddFlow.bmp");
            this._imageList.Images.SetKeyName(12, "AddFlow_Sub.bmp");
            this._imageList.Images.SetKeyName(13, "aft.bmp");
            this._imageList.Images.SetKeyName(14, "aft_sub.bmp");
            // 
            // _ultraTreeUseModules
            //
            this._ultraTreeUseModules.ContextMenuStrip = this._contextMenuStripProperty;
            this._ultraTreeUseModules.HideSelection = false;
            this._ultraTreeUseModules.ImageList = this._imageList;
            resources.ApplyResources(this._ultraTreeUseModules, "_ultraTreeUseModules");
            this._ultraTreeUseModules.Name = "_ultraTreeUseModules";
            this._ultraTreeUseModules.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.TreeView_AfterSelect);
            this._ultraTreeUseModules.DoubleClick += new System.EventHandler(this.TreeView_DoubleClick);
            this._ultraTreeUseModules.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseDown);
            // 
            // _ultraButtonAdd
            //
            appearance1.Image = "ArrowToRight.bmp";
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraButtonAdd.Appearance = appearance1;
            this._ultraButtonAdd.ImageList = this._imageListButton;
            this._ultraButtonAdd.ImageSize = new System.Drawing.Size(24, 24);
            this._ultraButtonAdd.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this._ultraButtonAdd, "_ultraButtonAdd");
            this._ultraButtonAdd.Name = "_ultraButtonAdd";
            this._ultraButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // _imageListButton
            //
            this._imageListButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListButton.ImageStream")));
            this._imageListButton.TransparentColor = System.Drawing.Color.Silver;
            this._imageListButton.Images.SetKeyName(0, "ArrowToRight.bmp");
            this._imageListButton.Images.SetKeyName(1, "ArrowToLeft.bmp");
            // 
            // _ultraButtonRemove
            //
            appearance2.Image = "ArrowToLeft.bmp";
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraButtonRemove.Appearance = appearance2;
            this._ultraButtonRemove.ImageList = this._imageListButton;
            this._ultraButtonRemove.ImageSize = new System.Drawing.Size(24, 24);
            this._ultraButtonRemove.ImageTransparentColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this._ultraButtonRemove, "_ultraButtonRemove");
            this._ultraButtonRemove.Name = "_ultraButtonRemove";
            this._ultraButtonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // ConfigTreeUI
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraButtonRemove);
            this.Controls.Add(this._ultraButtonAdd);
            this.Controls.Add(this._ultraTreeUseModules);
            this.Controls.Add(this._ultraTreeAvailableModules);
            this.Controls.Add(this._ultraLabelModulesUsedForAnalysis);
            this.Controls.Add(this._ultraLabelAvailableModules);
            resources.ApplyResources(this, "$this");
            this.Name = "ConfigTreeUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUIBase_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTreeAvailableModules)).EndInit();
            this._contextMenuStripProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTreeUseModules)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion

        private GC2030OptionalSettings _settings = new GC2030OptionalSettings();
        private GCZConfigData _idReferenceConfig = new GCZConfigData();
        private int _activeAnalyticalLine = 1;
        public IViewModelStruct _configViewModel;
        private ViewModelFindService _service = new ViewModelFindService();
        private List<IExtensionConfig> _extensionCollection = new List<IExtensionConfig>();
        private List<AutoSamplerModuleConfig> _aocModuleConfigList = new List<AutoSamplerModuleConfig>();
        private List<string> _detLineNoIDList = new List<string>();
        private List<string> _injLineNoIDList = new List<string>();

        private List<string> _aftLineNoIDList = new List<string>();

        private List<AFTModuleConfig> _aftModuleConfigList = new List<AFTModuleConfig>();

        private bool _isReadOnly;

        private ConfigTreeData _treeData;

        public ConfigTreeUI()
        {
            InitializeComponent();
            InitializeProc();
        }

        public void UpdateUI(IViewModelStruct viewModel)
        {
            var treeDataViewModel = viewModel as IViewModelStructCustomData<ConfigTreeData>;
            _configViewModel = treeDataViewModel != null ? treeDataViewModel.GetOriginalViewModel() : viewModel;
            _treeData = treeDataViewModel != null ? treeDataViewModel.GetCustomData() : null;
            if (_treeData == null)
            {
                return;
            }
            if (_extensionCollection.Count() > 0)
            {
                _treeData.CopyExtension(_extensionCollection);
                _treeData.CreateAvailableAutoInjectorModuleData();
                _treeData.CreateUseModuleData();
            }

            UpdateAvailableModulesTree();
            UpdateModulesUsedForAnalysisTree();

            NotifyPossibleAPCPortCollection(_treeData.GetAvailableAdditionalFlowCollection());
        }
        
        protected virtual void AfterAddModule(IConfigTreeNodeData nodeData, IConfigTreeNodeDataCollection nodeDataCollection)
        {
        }

        private void InitializeProc()
        {
            this._ultraLabelAvailableModules.Text = ConfigUIResources.Caption_AvailableModules;
            this._ultraLabelModulesUsedForAnalysis.Text = ConfigUIResources.Caption_ModulesAnalysis;
            this._toolStripMenuItemProperty.Text = ConfigUIResources.Caption_Menu_Property;

            this._aocModuleConfigList.Add(this._idReferenceConfig.Modules.GCAutoSamplers.AOC20i);
            this._aocModuleConfigList.Add(this._idReferenceConfig.Modules.GCAutoSamplers.AOC20is);
            this._aocModuleConfigList.Add(this._idReferenceConfig.Modules.GCAutoSamplers.AOC20dM);
            this._aocModuleConfigList.Add(this._idReferenceConfig.Modules.GCAutoSamplers.AOC20dS);

            this._detLineNoIDList.Add(this._idReferenceConfig.Modules.GCDets.Det1.LineNo.GetID());
            this._detLineNoIDList.Add(this._idReferenceConfig.Modules.GCDets.Det2.LineNo.GetID());
            this._detLineNoIDList.Add(this._idReferenceConfig.Modules.GCDets.Det3.LineNo.GetID());
            this._detLineNoIDList.Add(this._idReferenceConfig.Modules.GCDets.Det4.LineNo.GetID());

            this._injLineNoIDList.Add(this._idReferenceConfig.Modules.GCInjs.Inj1.LineNo.GetID());
            this._injLineNoIDList.Add(this._idReferenceConfig.Modules.GCInjs.Inj2.LineNo.GetID());
            this._injLineNoIDList.Add(this._idReferenceConfig.Modules.GCInjs.Inj3.LineNo.GetID());
            this._injLineNoIDList.Add(this._idReferenceConfig.Modules.GCInjs.Inj4.LineNo.GetID());

            this._aftLineNoIDList.Add(this._idReferenceConfig.Modules.GCAFTs.AFT1.LineNo.GetID());
            this._aftLineNoIDList.Add(this._idReferenceConfig.Modules.GCAFTs.AFT2.LineNo.GetID());
            this._aftLineNoIDList.Add(this._idReferenceConfig.Modules.GCAFTs.AFT3.LineNo.GetID());
            this._aftLineNoIDList.Add(this._idReferenceConfig.Modules.GCAFTs.AFT4.LineNo.GetID());

            this._aftModuleConfigList.Add(this._idReferenceConfig.Modules.GCAFTs.AFT1);
            this._aftModuleConfigList.Add(this._idReferenceConfig.Modules.GCAFTs.AFT2);
            this._aftModuleConfigList.Add(this._idReferenceConfig.Modules.GCAFTs.AFT3);
            this._aftModuleConfigList.Add(this._idReferenceConfig.Modules.GCAFTs.AFT4);
        }

        private void UpdateUI()
        {
            UpdateAvailableModulesTree();
            UpdateModulesUsedForAnalysisTree();

            this._ultraButtonAdd.Enabled = false;
            this._ultraButtonRemove.Enabled = false;

            this._activeAnalyticalLine = 1;
            this.SetActiveAnalyticalLine();
        }

        private void AppendChildNode(TreeNodesCollection parentNodeCollection, UltraTreeNode addNode, bool forcedAdd = false)
        {
            if (parentNodeCollection != null && addNode != null)
            {
                if (forcedAdd || addNode.Nodes.Count > 0)
                {
                    parentNodeCollection.Add(addNode);
                }
            }
        }

        private void UpdateAvailableModulesTree()
        {
            this._ultraTreeAvailableModules.ResetNodes();

            this.AppendChildNode(this._ultraTreeAvailableModules.Nodes,
                                 TreeNodeCreator.Create(this._treeData.GetAvailableAutosamplerCollection(), true));
            this.AppendChildNode(this._ultraTreeAvailableModules.Nodes,
                                 TreeNodeCreator.Create(this._treeData.GetAvailableInjectionPortCollection(), true));
            this.AppendChildNode(this._ultraTreeAvailableModules.Nodes,
                                 TreeNodeCreator.Create(this._treeData.GetAvailableDetectorCollection(), true));

            this.AppendChildNode(this._ultraTreeAvailableModules.Nodes,
                                 TreeNodeCreator.Create(this._treeData.GetAvailableAftCollection(), true));

            this.AppendChildNode(this._ultraTreeAvailableModules.Nodes,
                                 TreeNodeCreator.Create(this._treeData.GetAvailableAdditionalHeaterCollection(), true));
            this.AppendChildNode(this._ultraTreeAvailableModules.Nodes,
                                 TreeNodeCreator.Create(this._treeData.GetAvailableAdditionalFlowCollection(), true));

            this._ultraTreeAvailableModules.ShowLines = false;
            this._ultraTreeAvailableModules.ExpandAll();
        }

        private void UpdateModulesUsedForAnalysisTree()
        {
            UltraTreeNode node = null;

            this._ultraTreeUseModules.ResetNodes();

            this.AppendChildNode(this._ultraTreeUseModules.Nodes, TreeNodeCreator.Create(this._treeData.GetUseGC(), false), true);

            for (int lineNo = 1; lineNo <= this._treeData.AnalyticalLineNumber; lineNo++)
            {
                node = this.CreateAnalyticalLineTreeNode(lineNo);
                this.AppendChildNode(this._ultraTreeUseModules.Nodes, node, true);
            }

            node = TreeNodeCreator.Create(this._treeData.GetUseAdditionalHeaterCollection(), false);
            if (node != null)
            {
                node.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
            }
            this.AppendChildNode(this._ultraTreeUseModules.Nodes, node, true);

            node = TreeNodeCreator.Create(this._treeData.GetUseAdditionalFlowCollection(), false);
            if (node != null)
            {
                node.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
            }
            this.AppendChildNode(this._ultraTreeUseModules.Nodes, node, true);

            this._ultraTreeUseModules.ShowLines = false;
            this._ultraTreeUseModules.ShowRootLines = false;
            this._ultraTreeUseModules.ExpandAll();
        }

        private void ShowProperty(UltraTreeNode node)
        {
            var nodeData = node.Tag as IConfigTreeNodeData;

            if (nodeData != null)
            {
                nodeData.ShowProperty(this._isReadOnly);
                nodeData.SetNodeText();
                this.RefreshTreeNode(nodeData);

                var viewModel = this._service.Find(this._idReferenceConfig.Modules.NumberOfLines.GetID(), this._configViewModel) as IViewModelInt;
                int newAnalyticalLineNumber = viewModel.Value;

                if (newAnalyticalLineNumber != this._treeData.AnalyticalLineNumber)
                {
                    this.ChangeAnalyticalLineNumber(this._treeData.AnalyticalLineNumber, newAnalyticalLineNumber);
                    viewModel.Value = newAnalyticalLineNumber;
                }

            }
        }

        #region Event

        /// <summary>
        /// Event procedure for double click.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void TreeView_DoubleClick(object sender, EventArgs e)
        {
            var ultraTree = sender as UltraTree;
            var mouseEvent = e as MouseEventArgs;

            if (ultraTree == null || mouseEvent == null)
            {
                return;
            }

            UltraTreeNode node = ultraTree.GetNodeFromPoint(mouseEvent.X, mouseEvent.Y);

            if (mouseEvent.Button == MouseButtons.Left && node != null)
            {
                this.ShowProperty(node);
            }
        }

        /// <summary>
        /// Event procedure for mouse down.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            var ultraTree = sender as UltraTree;
            UltraTreeNode node = ultraTree != null ? ultraTree.GetNodeFromPoint(e.X, e.Y) : null;

            if (e.Button == MouseButtons.Right && ultraTree != null && node != null)
            {
                ultraTree.ActiveNode = node;
                ultraTree.ActiveNode.Selected = true;
            }
        }

        /// <summary>
        /// Occurs when context menu "Property" is selected.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void ToolStripMenuItemProperty_Click(object sender, EventArgs e)
        {
            var menu = (sender as ToolStripDropDownItem).Owner as ContextMenuStrip;
            var tree = menu != null ? menu.SourceControl as UltraTree : null;
            var node = tree != null ? tree.ActiveNode : null;

            if (node != null)
            {
                this.ShowProperty(node);
            }
        }

        /// <summary>
        /// Event procedure for opening of the context menu.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void ContextMenuStripProperty_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var menu = sender as ContextMenuStrip;
            var tree = menu != null ? menu.SourceControl as UltraTree : null;
            var node = tree != null ? tree.GetNodeFromPoint(tree.PointToClient(menu.Location)) : null;

            if (node == null)
            {
                e.Cancel = true;
                return;
            }

            bool hasProperty = false;
            var nodeData = node.Tag as IConfigTreeNodeData;
            if (nodeData != null)
            {
                hasProperty = nodeData.HasProperty;
            }

            this._toolStripMenuItemProperty.Enabled = hasProperty;
        }

        /// <summary>
        /// Event for adding a module
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            var nodeData = this._ultraTreeAvailableModules.ActiveNode != null ? this._ultraTreeAvailableModules.ActiveNode.Tag as IConfigTreeNodeData : null;
            if (nodeData == null || !nodeData.IsMovable())
            {
                return;
            }

            if (this._treeData.IsExistUseModules(nodeData))
            {
                return;
            }

            IConfigTreeNodeDataCollection collection = null;
            switch (nodeData.GetNodeType())
            {
                case ConfigTreeNodeType.Autosampler:
                case ConfigTreeNodeType.InjectionPort:
                case ConfigTreeNodeType.Detector:
                case ConfigTreeNodeType.Aft:
                    collection = this._treeData.GetUseAnalyticalLineCollection(this._activeAnalyticalLine);
                    break;

                case ConfigTreeNodeType.AdditionalHeater:
                    collection = this._treeData.GetUseAdditionalHeaterCollection();
                    break;

                case ConfigTreeNodeType.AdditionalFlow:
                    collection = this._treeData.GetUseAdditionalFlowCollection();
                    break;

                default:
                    return;
            }

            collection.AddChild(nodeData, true);

            var nodeExtensionData = nodeData as IConfigTreeNodeDataExtension;
            if (nodeExtensionData != null)
            {
                nodeExtensionData.SetUsing(true);
                nodeExtensionData.SetLineNo(this._activeAnalyticalLine);

                var viewModel = this._service.Find(this._idReferenceConfig.Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetID(), this._configViewModel) as ViewModelEnum;
                if (viewModel != null)
                {
                    viewModel.Value = nodeExtensionData.GetExtensionID().ToString();
                }

                viewModel = this._service.Find(this._idReferenceConfig.Modules.GCAutoSamplers.ExtHSS.LineNo.GetID(), this._configViewModel) as ViewModelEnum;
                if (viewModel != null)
                {
                    viewModel.Value = ((ELineNo)this._activeAnalyticalLine).ToString();
                }
            }
            
            nodeData.AddLineData(this._activeAnalyticalLine);
            this.AfterAddModule(nodeData, collection);

            var node = TreeNodeCreator.Create(collection, false);

            if (node != null)
            {
                var updateNode = this._ultraTreeUseModules.GetNodeByKey(node.Key);

                if (updateNode != null)
                {
                    updateNode.Nodes.Clear();
                    foreach (UltraTreeNode subNode in node.Nodes)
                    {
                        updateNode.Nodes.Add(subNode);
                    }
                    updateNode.ExpandAll();
                }
            }

            this.EnableAddButton();
            this.EnableRemoveButton();
        }

        /// <summary>
        /// Event for removing a module
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            var nodeData = this._ultraTreeUseModules.ActiveNode != null ? this._ultraTreeUseModules.ActiveNode.Tag as IConfigTreeNodeData : null;
            if (nodeData == null || !nodeData.IsMovable())
            {
                return;
            }

            IConfigTreeNodeDataCollection collection = null;
            switch (nodeData.GetNodeType())
            {
                case ConfigTreeNodeType.Autosampler:
                case ConfigTreeNodeType.InjectionPort:
                case ConfigTreeNodeType.Detector:
                case ConfigTreeNodeType.Aft:
                    collection = this._treeData.GetUseAnalyticalLineCollection(this._activeAnalyticalLine);
                    break;

                case ConfigTreeNodeType.AdditionalHeater:
                    collection = this._treeData.GetUseAdditionalHeaterCollection();
                    break;

                case ConfigTreeNodeType.AdditionalFlow:
                    collection = this._treeData.GetUseAdditionalFlowCollection();
                    break;

                default:
                    return;
            }

            collection.RemoveChild(nodeData);

            nodeData.RemoveLineData();

            var nodeExtensionData = nodeData as IConfigTreeNodeDataExtension;
            if (nodeExtensionData != null)
            {
                nodeExtensionData.SetUsing(false);
                var viewModel = this._service.Find(this._idReferenceConfig.Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetID(), this._configViewModel) as ViewModelEnum;
                if (viewModel != null)
                {
                    viewModel.Value = nodeExtensionData.GetExtensionID().ToString();
                }

                viewModel = this._service.Find(this._idReferenceConfig.Modules.GCAutoSamplers.ExtHSS.LineNo.GetID(), this._configViewModel) as ViewModelEnum;
                if (viewModel != null)
                {
                    viewModel.Value = ELineNo.NotInLine.ToString();
                }
            }

            var node = TreeNodeCreator.Create(collection, false);

            if (node != null)
            {
                var updateNode = this._ultraTreeUseModules.GetNodeByKey(node.Key);

                if (updateNode != null)
                {
                    updateNode.Nodes.Clear();
                    foreach (UltraTreeNode subNode in node.Nodes)
                    {
                        updateNode.Nodes.Add(subNode);
                    }
                    updateNode.ExpandAll();
                }
            }

            this.EnableAddButton();
            this.EnableRemoveButton();
        }

        /// <summary>
        /// Event handler of the AfterSelect event form treeview.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void TreeView_AfterSelect(object sender, SelectEventArgs e)
        {
            var ultraTree = sender as UltraTree;
            if (ultraTree == this._ultraTreeUseModules)
            {
                var node = e.NewSelections.Count > 0 ? e.NewSelections[0] : null;
                if (node != null)
                {
                    int activeAnalyticalLine = this.SelectedAnalyticalLineByNode(node);
                    if (activeAnalyticalLine != -1)
                    {
                        this._activeAnalyticalLine = activeAnalyticalLine;
                    }

                    this.SetActiveAnalyticalLine();
                }
            }

            this.EnableAddButton();
            this.EnableRemoveButton();
        }

        #endregion

        #region EnableButton

        private void EnableAddButton()
        {
            if (this._isReadOnly)
            {
                this._ultraButtonAdd.Enabled = false;
                return;
            }

            var nodeData = this._ultraTreeAvailableModules.ActiveNode != null ? this._ultraTreeAvailableModules.ActiveNode.Tag as IConfigTreeNodeData : null;
            if (nodeData == null || !nodeData.IsMovable())
            {
                this._ultraButtonAdd.Enabled = false;
                return;
            }

            if (this._treeData.IsExistUseModules(nodeData))
            {
                this._ultraButtonAdd.Enabled = false;
                return;
            }

            IConfigTreeNodeDataCollection collection = null;
            switch (nodeData.GetNodeType())
            {
                case ConfigTreeNodeType.Autosampler:
                case ConfigTreeNodeType.InjectionPort:
                case ConfigTreeNodeType.Detector:
                case ConfigTreeNodeType.Aft:
                    collection = this._treeData.GetUseAnalyticalLineCollection(this._activeAnalyticalLine);
                    break;

                case ConfigTreeNodeType.AdditionalHeater:
                    collection = this._treeData.GetUseAdditionalHeaterCollection();
                    break;

                case ConfigTreeNodeType.AdditionalFlow:
                    collection = this._treeData.GetUseAdditionalFlowCollection();
                    break;

                default:
                    return;
            }

            this._ultraButtonAdd.Enabled = collection.IsCanAddChild(nodeData);
        }

        private void EnableRemoveButton()
        {
            if (this._isReadOnly)
            {
                this._ultraButtonRemove.Enabled = false;
                return;
            }

            var nodeData = this._ultraTreeUseModules.ActiveNode != null ? this._ultraTreeUseModules.ActiveNode.Tag as IConfigTreeNodeData : null;
            if (nodeData == null || !nodeData.IsMovable())
            {
                this._ultraButtonRemove.Enabled = false;
                return;
            }

            this._ultraButtonRemove.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Set active analytical line.
        /// </summary>
        private void SetActiveAnalyticalLine()
        {
            string analyticalLineNodeKey = string.Empty;
            if (this._treeData.AnalyticalLineNumber > 1)
            {
                analyticalLineNodeKey = ConfigTreeNodeKeyCreator.GetAnalyticalLineKey(this._activeAnalyticalLine);
            }

            foreach (UltraTreeNode node in this._ultraTreeUseModules.Nodes)
            {
                if (ConfigTreeNodeKeyCreator.IsAnalyticalLineKey(node.Key))
                {
                    node.Override.NodeAppearance.FontData.Underline = (node.Key == analyticalLineNodeKey) ? DefaultableBoolean.True : DefaultableBoolean.False;
                }
            }
        }

        /// <summary>
        /// Get a selected analytical line by node
        /// </summary>
        /// <param name="activeNode"></param>
        /// <returns></returns>
        private int SelectedAnalyticalLineByNode(UltraTreeNode activeNode)
        {
            for (UltraTreeNode node = ConfigTreeNodeKeyCreator.IsParent(activeNode.Key) ? activeNode : activeNode.Parent; node != null; node = node.Parent)
            {
                if (ConfigTreeNodeKeyCreator.IsAnalyticalLineKey(node.Key))
                {
                    int result = 1;
                    if (ConfigTreeNodeKeyCreator.GetAnalyticalLineNo(node.Key, out result))
                    {
                        return result;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Set a node text by node data
        /// </summary>
        /// <param name="nodeData"></param>
        private void RefreshTreeNode(IConfigTreeNodeData nodeData)
        {
            if (nodeData == null)
            {
                return;
            }

            UltraTreeNode updateNode = null;
            var treeCollection = new UltraTree[] { this._ultraTreeAvailableModules, this._ultraTreeUseModules };
            foreach (UltraTree treeObject in treeCollection)
            {
                updateNode = treeObject.GetNodeByKey(nodeData.GetNodeKey());
                if (updateNode != null)
                {
                    updateNode.Text = nodeData.GetNodeText();
                }
            }
        }

        /// <summary>
        /// Remove or add analytical line by property
        /// </summary>
        /// <param name="lineNoFrom"></param>
        /// <param name="lineNoTo"></param>
        private void ChangeAnalyticalLineNumber(int lineNoFrom, int lineNoTo)
        {
            this._treeData.AnalyticalLineNumber = lineNoTo;

            UltraTreeNode node = null;
            string nodeKey;

            if (lineNoFrom < lineNoTo)
            {
                // Add
                for (int lineNo = lineNoFrom + 1; lineNo <= lineNoTo; lineNo++)
                {
                    node = this.CreateAnalyticalLineTreeNode(lineNo);
                    this.AppendChildNode(this._ultraTreeUseModules.Nodes, node, true);
                }

                // Move the additional heater to the last
                nodeKey = ConfigTreeNodeKeyCreator.GetParentNodeKey(ConfigTreeNodeKeyCreator.NodeKeyCategory.AdditionalHeater);
                node = this._ultraTreeUseModules.GetNodeByKey(nodeKey);
                if (node != null)
                {
                    node.Reposition(node, NodePosition.Last);
                }

                // Move the additional flow to the last
                nodeKey = ConfigTreeNodeKeyCreator.GetParentNodeKey(ConfigTreeNodeKeyCreator.NodeKeyCategory.AdditionalFlow);
                node = this._ultraTreeUseModules.GetNodeByKey(nodeKey);
                if (node != null)
                {
                    node.Reposition(node, NodePosition.Last);
                }
            }
            else if (lineNoFrom > lineNoTo)
            {
                // Remove
                for (int lineNo = lineNoTo + 1; lineNo <= lineNoFrom; lineNo++)
                {
                    nodeKey = ConfigTreeNodeKeyCreator.GetAnalyticalLineKey(lineNo);
                    node = this._ultraTreeUseModules.GetNodeByKey(nodeKey);
                    this._ultraTreeUseModules.Nodes.Remove(node);
                }
            }

            if (this._activeAnalyticalLine > lineNoTo)
            {
                this._activeAnalyticalLine = 1;
            }

            this.SetActiveAnalyticalLine();
        }

        private UltraTreeNode CreateAnalyticalLineTreeNode(int lineNo)
        {
            var node = TreeNodeCreator.Create(this._treeData.GetUseAnalyticalLineCollection(lineNo), false);
            if (node != null)
            {
                node.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
            }
            return node;
        }

        private void ConfigUIBase_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            hlpevent.Handled = GC2030HelpLauncher.ShowHelp(this, GC2030HelpID.Config_Main);
        }

        /// <summary>
        /// Notify to extensions a possible external apc port collection
        /// </summary>
        /// <param name="nodeDataCollection"></param>
        private void NotifyPossibleAPCPortCollection(IConfigTreeNodeDataCollection nodeDataCollection)
        {
            List<EExtAPCPort> possibleEAPCPortCollection = new List<EExtAPCPort>();
            GCAPCNoConverter gcApcNoConverter = new GCAPCNoConverter();
            foreach (IConfigTreeNodeData nodeData in nodeDataCollection)
            {
                AdditionalFlowNodeData additionalFlowNodeData = nodeData as AdditionalFlowNodeData;

                if (additionalFlowNodeData != null)
                {
                    EExtAPCPort eExtAPCPort = gcApcNoConverter.GetExternalAPCPort(additionalFlowNodeData.Port);
                    possibleEAPCPortCollection.Add(eExtAPCPort);
                }
            }

            foreach (var extensionConfig in this._extensionCollection)
            {
                IExtensionConfigAPCPort extensionConfigAPCPort = extensionConfig as IExtensionConfigAPCPort;
                if (extensionConfigAPCPort != null)
                {
                    extensionConfigAPCPort.NotifyPossibleAPCPort(possibleEAPCPortCollection);
                }
            }
        }

        #region IParentDeviceConfig メンバ

        public void AddExtension(IExtensionConfig extension)
        {
            if (this._treeData != null)
            {
                this._treeData.AddExtension(extension);

                if (this._extensionCollection.Exists(one => one.GetID() == extension.GetID()) == false)
                {
                    this._extensionCollection.Add(extension);
                }

                this.NotifyPossibleAPCPortCollection(this._treeData.GetAvailableAdditionalFlowCollection());
            }

            var viewModelOnSetAction = this._service.Find(_idReferenceConfig.GCGeneral.PressUnitMax.PressUnit.GetID(), _configViewModel) as IViewModelEnumOnSetAction;
            if (viewModelOnSetAction != null)
            {
                viewModelOnSetAction.AddAction(extension.GetID().ToString(), new SetUnitAction(extension));
            }

            if (this._treeData != null)
            {
                this._treeData.CreateAvailableAutoInjectorModuleData();
                this._treeData.CreateUseModuleData();

                this.UpdateUI();
            }

        }

        public void RemoveExtension(EDllID dllID)
        {
            if (this._treeData != null)
            {
                this._treeData.RemoveExtension(dllID);

                this._extensionCollection.RemoveAll(one => one.GetID() == dllID);

                this.NotifyPossibleAPCPortCollection(this._treeData.GetAvailableAdditionalFlowCollection());

                var viewModelOnSetAction = this._service.Find(_idReferenceConfig.GCGeneral.PressUnitMax.PressUnit.GetID(), _configViewModel) as IViewModelEnumOnSetAction;
                if (viewModelOnSetAction != null)
                {
                    viewModelOnSetAction.RemoveAction(dllID.ToString());
                }
            }

            if (this._treeData != null)
            {
                this._treeData.CreateAvailableAutoInjectorModuleData();
                this._treeData.CreateUseModuleData();

                this.UpdateUI();
            }

        }

        #endregion

        #region IRootDataUI メンバ

        public bool ValidateUI()
        {
            bool result = !this._configViewModel.InErrorState;
            
            if (result)
            {
                result = this.ValidateDetSetting();
            }

            if (result)
            {
                result = this.ValidateInjSetting();
            }

            if (result)
            {
                result = this.ValidateAftSetting();
            }

            return result;
        }

        private bool ValidateDetSetting()
        {
            bool result = true;

            if (this._settings.CheckLine1Detector)
            {
                bool existsLine1Det = false;

                foreach (string detLineNoID in this._detLineNoIDList)
                {
                    var viewModel = this._service.Find(detLineNoID, this._configViewModel);

                    if (viewModel != null)
                    {
                        var viewModelString = viewModel as IViewModelString;
                        var id = (ELineNo)Enum.Parse(typeof(ELineNo), viewModelString.Value);

                        if (id == ELineNo.Line1)
                        {
                            existsLine1Det = true;
                            break;
                        }
                    }
                }

                if (!existsLine1Det)
                {
                    System.Windows.Forms.MessageBox.Show(ConfigUIResources.EMessage_NoDetInLine1, ConfigUIResources.DlgTitle_ValidateError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    result = false;
                }
            }

            return result;
        }

        private bool ValidateInjSetting()
        {
            bool result = true;
            IViewModel viewModel = null;
            List<ELineNo> injLineNos = new List<ELineNo>();
            List<ELineNo> aftLineNos = new List<ELineNo>();

            foreach (string injLineNoID in this._injLineNoIDList)
            {
                viewModel = this._service.Find(injLineNoID, this._configViewModel);
                if (viewModel != null)
                {
                    var viewModelString = viewModel as IViewModelString;
                    var injLineNo = (ELineNo)Enum.Parse(typeof(ELineNo), viewModelString.Value);
                    if (injLineNo != ELineNo.NotInLine)
                    {
                        injLineNos.Add(injLineNo);
                    }
                }
            }

            foreach (string aftLineNoID in this._aftLineNoIDList)
            {
                viewModel = this._service.Find(aftLineNoID, this._configViewModel);
                if (viewModel != null)
                {
                    var viewModelString = viewModel as IViewModelString;
                    var aftLineNo = (ELineNo)Enum.Parse(typeof(ELineNo), viewModelString.Value);
                    if (aftLineNo != ELineNo.NotInLine)
                    {
                        aftLineNos.Add(aftLineNo);
                    }

                }
            }

            foreach (var aftLineNo in aftLineNos)
            {
                if (injLineNos.Exists(one => one == aftLineNo) == false)
                {
                    result = false;
                    break;
                }
            }

            if (!result)
            {
                System.Windows.Forms.MessageBox.Show(ConfigUIResources.EMessage_NoInjInLine, ConfigUIResources.DlgTitle_ValidateError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return result;
        }

        private bool ValidateAftSetting()
        {
            bool result = true;

            IViewModel viewModel = null;
            int analyticalLineNo = 0;
            viewModel = this._service.Find(this._idReferenceConfig.Modules.NumberOfLines.GetID(), this._configViewModel);

            if (viewModel != null)
            {
                var viewModelInt = viewModel as IViewModelInt;
                analyticalLineNo = viewModelInt.Value;
            }

            if (analyticalLineNo < 1)
            {
                return result;
            }

            IViewModelString viewModelString = null;

            ELineNo eLineNo;

            IViewModelString viewModelAFTType = null;
            IViewModelString viewModelAPCPort = null;
            Calvetix.TalleDex.GC2Def.AFTType aftType;
            Calvetix.TalleDex.GC2Def.FlowPort_General aftAPCPort;

            foreach (AFTModuleConfig aftModuleConfig in this._aftModuleConfigList)
            {
                viewModel = this._service.Find(aftModuleConfig.LineNo.GetID(), this._configViewModel);

                if (viewModel != null)
                {
                    viewModelString = viewModel as IViewModelString;
                    eLineNo = (ELineNo)Enum.Parse(typeof(ELineNo), viewModelString.Value);

                    if (eLineNo != ELineNo.NotInLine)
                    {
                        if (!(eLineNo == ELineNo.Line2 && analyticalLineNo == 1))
                        {
                            viewModel = this._service.Find(aftModuleConfig.UnitType.GetID(), this._configViewModel);

                            if (viewModel != null)
                            {
                                viewModelAFTType = viewModel as IViewModelString;
                                aftType = (Calvetix.TalleDex.GC2Def.AFTType)Enum.Parse(typeof(Calvetix.TalleDex.GC2Def.AFTType), viewModelAFTType.Value);

                                if (aftType != Calvetix.TalleDex.GC2Def.AFTType.None)
                                {
                                    viewModel = this._service.Find(aftModuleConfig.APCPort.GetID(), this._configViewModel);

                                    if (viewModel == null)
                                    {
                                        result = false;
                                        break;
                                    }

                                    viewModelAPCPort = viewModel as IViewModelString;
                                    aftAPCPort = (Calvetix.TalleDex.GC2Def.FlowPort_General)Enum.Parse(typeof(Calvetix.TalleDex.GC2Def.FlowPort_General), viewModelAPCPort.Value);

                                    if (aftAPCPort == Calvetix.TalleDex.GC2Def.FlowPort_General.None)
                                    {
                                        result = false;
                                        break;
                                    }

                                }

                            }

                        }

                    }

                }
            }

            if (!result)
            {
                System.Windows.Forms.MessageBox.Show(ConfigUIResources.EMessage_InvalidAPCSettingsInAft, ConfigUIResources.DlgTitle_ValidateError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return result;
        }

        #endregion
    }
}
