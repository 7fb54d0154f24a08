/*
 * Represents one analytical line in the configuration main tree. It holds that line's child device
 * nodes and hands adding, removing, counting and enumerating them to the base class. Its override
 * of GetMaxUnitCount sets how many children of each device type the line can take. The key and
 * display text are built once from the line number in the constructor. GetLineItem reads the
 * children and turns them into a GC2030LineItem by looking up each child's port in the module
 * configuration from ArgInfo.ConfigData.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    public class AnalyticalLineNodeDataCollection : ConfigTreeNodeDataCollectionBase, IConfigTreeNodeDataCollection
    {
        /// <summary>
        /// NodeKey and NodeText are computed from this value only in the constructor, so setting it
        /// later changes GetLineItem's line number but not the key or the text.
        /// </summary>
        public int LineNumber { get; set; }

        public AnalyticalLineNodeDataCollection(ConfigTreeArgument argInfo, int lineNo)
            : base(argInfo)
        {
            this.LineNumber = lineNo;

            string driverText = this.ArgInfo.Resource.GetString("MainTreeNode_AnalyticalLine");
            // The key joins the AnalyticalLine category with the line number's text, so each line
            // number gets its own key.
            this.NodeKey = ConfigTreeNodeKeyCreator.GetParentNodeKey(ConfigTreeNodeKeyCreator.NodeKeyCategory.AnalyticalLine,
                this.LineNumber.ToString());
            this.NodeText = string.Format(driverText, this.LineNumber.ToString());
        }

        #region IConfigTreeNodeDataCollection メンバ

        public void AddChild(IConfigTreeNodeData childNode, bool createClone)
        {
            this.AppendChildNodeData(childNode, createClone);
        }

        public void RemoveChild(IConfigTreeNodeData childNode)
        {
            this.RemoveChildNodeData(childNode);
        }

        public bool IsCanAddChild(IConfigTreeNodeData childNode)
        {
            return this.IsCanAppendChildNodeData(childNode);
        }

        public bool IsExistChild(IConfigTreeNodeData childNode)
        {
            return this.IsExistChildNodeData(childNode);
        }

        /// <summary>
        /// Counts the existing children whose type matches childNode's type, not only childNode
        /// itself.
        /// </summary>
        public int GetNodeCount(IConfigTreeNodeData childNode)
        {
            return this.GetNodeCountOfSameType(childNode);
        }
        #endregion

        #region IEnumerable<IConfigTreeNodeData> メンバ

        public IEnumerator<IConfigTreeNodeData> GetEnumerator()
        {
            return this.GetEnumeratorChildNode();
        }

        #endregion

        #region IEnumerable メンバ

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorChildNode();
        }
        #endregion

        #region IConfigTreeNodeData メンバ

        public bool ShowProperty(bool readOnly)
        {
            return false;
        }

        public IConfigTreeNodeData Clone()
        {
            return null;
        }

        public long GetNodeOrder()
        {
            return 0;
        }

        public string GetNodeKey()
        {
            return this.NodeKey;
        }

        public string GetNodeText()
        {
            return this.NodeText;
        }

        /// <summary>
        /// This type tag is fixed for every line node; GetMaxUnitCount below switches on the
        /// children's tags instead.
        /// </summary>
        public ConfigTreeNodeType GetNodeType()
        {
            return ConfigTreeNodeType.AnalyticalLine;
        }

        public bool IsMovable()
        {
            return false;
        }

        #endregion

        public bool HasProperty
        {
            get { return false; }
        }


        public void AddLineData(int lineNo)
        {
        }

        public void RemoveLineData()
        {
        }

        public void SetNodeText()
        {
        }

        /// <summary>
        /// A new item is built on each call from the current children. Autosampler, injection port
        /// and AFT children each fill a single field, so a later child of the same type overwrites
        /// an earlier one. A child whose type tag matches but whose class does not pass the "as"
        /// cast is skipped, and so is any child of another type.
        /// </summary>
        public GC2030LineItem GetLineItem()
        {
            PropertyNameGetter names = new PropertyNameGetter();

            GC2030LineItem item = new GC2030LineItem(this.LineNumber);

            item.LineExsit = true;

            foreach (IConfigTreeNodeData child in this.GetChildNodeList())
            {
                switch (child.GetNodeType())
                {
                    case ConfigTreeNodeType.Autosampler:
                        AutosamplerNodeData aoc = child as AutosamplerNodeData;
                        if (aoc != null)
                        {
                            item.AOCType = aoc.DeviceID;
                        }
                        break;

                    case ConfigTreeNodeType.InjectionPort:
                        InjectionPortNodeData inj = child as InjectionPortNodeData;
                        if (inj != null)
                        {
                            // The port identifies which entry of the injection module
                            // configuration belongs to this line.
                            item.InjPortModule = this.ArgInfo.ConfigData.Modules.GCInjs.GetModuleConfig(inj.Port);
                        }
                        break;

                    case ConfigTreeNodeType.Detector:
                        DetectorNodeData det = child as DetectorNodeData;
                        if (det != null)
                        {
                            // Detector modules are appended in child order, so the list can hold
                            // several entries.
                            item.DetModuleList.Add(this.ArgInfo.ConfigData.Modules.GCDets.GetModuleConfig(det.Port));
                        }
                        break;

                    case ConfigTreeNodeType.Aft:
                        AftNodeData aft = child as AftNodeData;
                        if (aft != null)
                        {
                            item.AftModule = this.ArgInfo.ConfigData.Modules.GCAFTs.GetModuleConfig(aft.Port);
                        }
                        break;

                    default: break;
                }
            }

            return item;
        }


        /// <summary>
        /// Returns the injection port only when exactly one exists. Zero or several give null, and
        /// so does a null child list through "?.".
        /// </summary>
        public IConfigTreeNodeData GetInjectionPortNodeData()
        {
            List<IConfigTreeNodeData> nodeList = this.GetChildNodeList();

            List<IConfigTreeNodeData> injectionPorts = nodeList?.FindAll(
                one => one.GetNodeType() == ConfigTreeNodeType.InjectionPort);

            if (injectionPorts != null && injectionPorts.Count == 1)
            {
                return injectionPorts[0];
            }

            return null;
        }


        /// <summary>
        /// The result is empty when the line has no detectors and null when the child list is null.
        /// </summary>
        public List<IConfigTreeNodeData> GetDetectorNodeData()
        {
            List<IConfigTreeNodeData> nodeList = this.GetChildNodeList();

            return nodeList?.FindAll(one => one.GetNodeType() == ConfigTreeNodeType.Detector);
        }


        /// <summary>
        /// The limits per child type are 1 for autosampler, injection port and AFT, and 4 for
        /// detectors. A null node or any other type gets 0.
        /// </summary>
        protected override int GetMaxUnitCount(IConfigTreeNodeData node)
        {
            if (node == null)
            {
                return 0;
            }

            switch (node.GetNodeType())
            {
                case ConfigTreeNodeType.Autosampler:
                case ConfigTreeNodeType.InjectionPort:
                case ConfigTreeNodeType.Aft:

                    return 1;

                case ConfigTreeNodeType.Detector:
                    return 4;

                default: return 0;
            }
        }
    }
}
