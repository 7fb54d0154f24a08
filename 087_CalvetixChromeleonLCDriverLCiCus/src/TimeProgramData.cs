/*
 * Models a timed program as a list of entries, each with a time in minutes, a command type, a
 * command argument and a comment, and converts between that list and XML. A TimeProgramList is
 * built in one of three ways. It can come from an XML string, whose Command elements are first
 * rewritten into CommandType and CommandArg elements and then passed to the collection's
 * TryCreateChanged and Update. It can come from property values whose IDs start with "@UCTime.",
 * sorted by time, or privately from already-changed members through CreateChanged. For output, the
 * list's CreateMethodXMLElement asks each entry for its own element.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.GenericData;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Linq;
using System.Xml.Linq;
using System;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    #region TimeProgramDataクラスの追加

    public class TimeProgramData : StructDataBase<TimeProgramData>
    {
        #region Property

        public DoubleData Time { get; private set; }
        public StringData CommandType { get; private set; }
        public StringData CommandArg { get; private set; }
		public StringData Comment { get; private set; }

        #endregion

        /// <summary>
        /// Maps a command type string to the name of the child element that carries its argument;
        /// each entry holds its own instance.
        /// </summary>
        TimeProgramDataArgumentIDService _table = new TimeProgramDataArgumentIDService();

        public TimeProgramData()
            : base("TimeProgramData", "Time ProgramData", true, false)
        {
            // The four member properties only exist once Initialize has run, so it must stay in
            // the constructor.
            Initialize();
        }

        #region Initialize

        private void Initialize()
        {
            this.Time = new DoubleData("Time", "Time", 0.0, "min", 0.0, 999.99, 0.01, true, false);
            this.CommandType = new StringData("CommandType", "Command Type", "", true, false);
            this.CommandArg = new StringData("CommandArg", "Command Arg", "", true, false);
			this.Comment = new StringData("Comment", "Comment", "", true, false);
        }
        #endregion

        #region IMethodXMLCreator メンバ

        public System.Xml.Linq.XElement CreateMethodXMLElement()
        {
            var timeElm = CreateXElement(this.Time);
			var commentElm = CreateXElement(this.Comment);
            var commandElement = new XElement("Command");

            // A null or empty argument ID means the Command element is written with only its type
            // attribute and no argument child. Example: if type "A" maps to "B" and the argument
            // is "5", the result is Command with xsi:type "A" holding B with text "5".
            var argID = _table.GetArgumentID(this.CommandType.GetStringValue());
			if (!String.IsNullOrEmpty(argID))
			{
				commandElement.Add(new XElement(argID, this.CommandArg.GetStringValue()));
			}

            // The command type is written as the xsi:type attribute in the XML Schema instance
            // namespace, not as a plain attribute or element.
            var ns = (XNamespace)"http://www.w3.org/2001/XMLSchema-instance";
            commandElement.SetAttributeValue(ns + "type", this.CommandType.GetStringValue());
            // Children are written in the order Time, Command, Comment.
            return new XElement("TimeProgramData",
                timeElm,
                commandElement,
				commentElm);

        }

        private XElement CreateXElement(KeyValueMetaData.IIDData data)
        {
            // When the value cannot build its own element, an empty element named by the data's ID
            // is used, so all three children are still present.
            var xmlCreator = data.GetValue() as KeyValueMetaData.IValueXelementCreator;
            if (xmlCreator == null)
            {
                return new XElement(data.GetID(), String.Empty);
            }

            return xmlCreator.CreateXElement();
        }

        #endregion
    }

    #endregion

    #region TimeProgramListクラスの追加

    public class TimeProgramList : CollectionData
    {
        public TimeProgramList(string xmlString)
            : base("TimeProgram", "Time Program", new TimeProgramData(), true, false)
        {
            // The TimeProgram element is looked up as a child of the parsed root, not as the root
            // itself. If there is no such child, the list stays empty. XElement.Parse throws on
            // malformed XML.
            var document = XElement.Parse(xmlString);
            var elm = document.Element("TimeProgram");
            if (elm == null)
            {
                return;
            }

            // Turns the Command attributes into CommandType and CommandArg elements, matching the
            // IDs of the TimeProgramData members, before the collection builds values from the
            // element.
            ReplaceAttributesToElement(elm);
            KeyValueMetaData.IValueAbstruct oneValue;
            var valueCollection = this.GetValue() as KeyValueMetaData.IValueXelementCreator;
            valueCollection.TryCreateChanged(elm, out oneValue);
            base.Update(oneValue);
        }

        #region Conv_MoveToConv

		/// <summary>
		/// Only property IDs with this prefix are time program commands. The text after the prefix
		/// becomes the command type.
		/// </summary>
		private readonly string TIMEPROGRAM_UC_ID_START = "@UCTime.";

        public TimeProgramList(List<IPropertyValueInternal> propertyValues)
            : base("TimeProgram", "Time Program", new TimeProgramData(), true, false)
        {
            var translater = new DataConverter.PropertyValueToPrimitiveValue();
            // 各時間プログラムに対して指令と時間パラメータが渡ってくる。
            foreach (var one in propertyValues.OrderBy(one => one.Time))
            {
                // 対象プロパティかどうか
				if (!one.ID.StartsWith(TIMEPROGRAM_UC_ID_START))
				{
					continue;
				}

                double time;
                if (!one.TryGetTime(out time))
                {
                    continue;
                }

				// Example: ID "@UCTime.Foo" with value 2.5 at time 1.0 gives an entry with command
				// type "Foo", argument "2.5" and time 1.0. Its comment stays empty.
				var commandString = one.ID.Substring(TIMEPROGRAM_UC_ID_START.Length);
				var valueObj = translater.GetPrimitiveValue(one);
				var valueString = this.GetStringValue(valueObj);
				var addItem = new TimeProgramData();
				addItem.CommandType.UpdateByStringValue(commandString);
				addItem.CommandArg.UpdateByStringValue(valueString);
				addItem.Time.UpdateByDoubleValue(time);
				this.Add(addItem);
            }
        }

		/// <summary>
		/// Booleans become lowercase "true" or "false" instead of Boolean.ToString's "True" or
		/// "False". Doubles and ints use the invariant culture, so 1.5 is always "1.5" and never
		/// "1,5".
		/// </summary>
		private string GetStringValue(object valueObj)
		{
			if (valueObj is Boolean)
			{
				return ((bool)valueObj == false) ? "false" : "true";
			}
			if (valueObj is Double)
			{
				return ((double)valueObj).ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			if (valueObj is int)
			{
				return ((int)valueObj).ToString(System.Globalization.CultureInfo.InvariantCulture);
			}

			return valueObj.ToString();
		}

        /// <summary>
        /// Used by CreateChanged to wrap members that have already been changed into a new list.
        /// </summary>
        private TimeProgramList(List<KeyValueMetaData.IIDData> newMemberCollection)
            : base("TimeProgram", "Time Program", new TimeProgramData(), true, false, newMemberCollection.ToArray())
        {
        }

        #endregion

        /// <summary>
        /// Replace the attributes of element "Command" with elements "CommandType" and "CommandArg"
        /// </summary>
        /// <param name="targetElement"></param>
        private void ReplaceAttributesToElement(XElement targetElement)
        {
            // For each element named Command that has attributes, every attribute value is
            // appended to the parent as a CommandType element. The Command's text is appended as
            // CommandArg, and the Command is removed. Example: Command with xsi:type "A" and text
            // "3" becomes CommandType "A" plus CommandArg "3". The method recurses into every
            // child element.
            foreach (var child in targetElement.Elements())
            {
                if (child.HasAttributes)
                {
                    if (child.Name.LocalName == "Command")
                    {
                        XElement parent = child.Parent;
                        foreach (var attr in child.Attributes())
                        {
                            XElement commandType = new XElement("CommandType", attr.Value);
                            parent.Add(commandType);
                        }
                        parent.Add(new XElement("CommandArg", child.Value));
                        child.Remove();

                    }
                }
                ReplaceAttributesToElement(child);
            }
        }


        public override KeyValueMetaData.IIDData CreateChanged(KeyValueMetaData.IValueAbstruct value)
        {
            // Returns null when the value is not a collection or when the entry metadata is not an
            // IIDData.
            var valueCollection = value as KeyValueMetaData.IValueCollection;
            if (valueCollection == null)
            {
                return null;
            }

            var newMemberCollection = new List<KeyValueMetaData.IIDData>();
            var entryData = this.GetEntryMetaData() as KeyValueMetaData.IIDData;
            if (entryData == null)
            {
                return null;
            }

            foreach (var one in valueCollection)
            {
                // Members whose ID differs from the entry template's ID are skipped. Each matching
                // member becomes a new entry through the template's CreateChanged.
                if (one.GetID() != entryData.GetID())
                {
                    continue;
                }

                var newMember = entryData.CreateChanged(one);
                newMemberCollection.Add(newMember);
            }
            return new TimeProgramList(newMemberCollection);
        }

        #region Property

        /// <summary>
        /// TimeProgramDataリストの取得
        /// </summary>
        public List<TimeProgramData> Lines
        {
            get
            {
                // Builds a new List of the TimeProgramData members on each access. Adding to or
                // removing from that List does not change the collection.
                return this.OfType<TimeProgramData>().ToList();
            }
        }

        #endregion Property

        #region IMethodXMLCreator メンバ

        public System.Xml.Linq.XElement CreateMethodXMLElement()
        {
            // The root element takes this list's ID, and entries are added in collection order.
            XElement timeProgramElement = new XElement(this.GetID());
            Lines.ForEach((TimeProgramData one) =>
                 {
                     timeProgramElement.Add(one.CreateMethodXMLElement());
                 });

            return timeProgramElement;
        }
        #endregion IMethodXMLCreator メンバ
    }

    #endregion
}
