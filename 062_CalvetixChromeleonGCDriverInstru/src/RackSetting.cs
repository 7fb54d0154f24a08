/*
 * Holds a rack configuration and converts it to and from a Rack XML element. The configuration
 * consists of auto-detection and rack-changer flags, an MTP order and a map from rack positions to
 * rack type names. Serialize writes booleans as "true" or "false" and enums by member name. Parse
 * compares against that same text and Enum.Parse accepts those names, so a serialized setting
 * parses back to equal values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    /// <summary>
    /// ラック情報を表すクラスです。
    /// </summary>
    public class RackSetting
    {
        /// <summary>
        /// Defaults for the parameterless constructor: auto-detection on, changer off, and
        /// _mtpOrder left at the enum's zero value.
        /// </summary>
        bool _enableAutoDetection = true;
        bool _hasRackChanger = false;

        MTPOrderType _mtpOrder;

        /// <summary>
        /// The constructor and the setter store the caller's dictionary itself, so later changes to
        /// that dictionary show up here.
        /// </summary>
        Dictionary<RackPositionID, string> _rackTypeMap = new Dictionary<RackPositionID, string>();

        public RackSetting()
        {
        }

        /// <summary>
        /// 指定した条件に基づいて<see cref="RackSetting"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="hasRackChanger">
        /// 生成するインスタンスに設定する<see cref="EnableRackChanger"/>プロパティの値を表すBool値。
        /// </param>
        /// <param name="trayMap">
        /// 生成するインスタンスで使用するトレイマップ。
        /// </param>
        public RackSetting(bool enaboleAutoDetection, bool hasRackChanger, Dictionary<RackPositionID, string> trayMap, MTPOrderType order)
        {
            _enableAutoDetection = enaboleAutoDetection;
            _hasRackChanger = hasRackChanger;
            _rackTypeMap = trayMap;
            _mtpOrder = order;
        }

        /// <summary>
        /// ラック情報から解析した自動検出フラグを取得します。
        /// </summary>
        public bool EnableAutoDetection 
        {
            get { return this._enableAutoDetection; }
            set { this._enableAutoDetection = value; }
        }

        /// <summary>
        /// ラック情報から解析したラックチェンジャー使用フラグを取得します。
        /// </summary>
        public bool EnableRackChanger
        {
            get { return this._hasRackChanger; }
            set { this._hasRackChanger = value; }
        }

        /// <summary>
        /// ラック情報から解析したトレイマップを取得します。
        /// </summary>
        public Dictionary<RackPositionID, string> RackTypeMap 
        {
            get { return this._rackTypeMap; }
            set { this._rackTypeMap = value; }
        }

        /// <summary>
        /// ラック情報から解析したオートサンプラー排出順フラグを取得します。
        /// </summary>
        public MTPOrderType MTPOrder
        {
            get { return this._mtpOrder; }
            set { this._mtpOrder = value; }
        }

        /// <summary>
        /// 指定したXML要素から<see cref="RackSetting"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="rackElement">
        /// XML要素（rack要素）
        /// </param>
        public static RackSetting Parse(XElement rackElement)
        {
            // Only the exact text "true" counts as true; "True" or "1" gives false.
            bool enableAutoDetection = (rackElement.Element("EnableAutoDetection").Value == "true");
            bool hasRackChanger = (rackElement.Element("HasRackChanger").Value == "true");
            // The text must name an MTPOrderType member, or Enum.Parse throws.
            MTPOrderType order = (MTPOrderType)Enum.Parse(typeof(MTPOrderType), rackElement.Element("MTPOrder").Value);

            Dictionary<RackPositionID, string> rackTypeMap = new Dictionary<RackPositionID, string>();
            foreach (XElement e in rackElement.Element("RackTypes").Elements("RackType"))
            {
                // Each id attribute must name a RackPositionID member, and a repeated id throws on
                // Add.
                rackTypeMap.Add((RackPositionID)Enum.Parse(typeof(RackPositionID), e.Attribute("id").Value), e.Value);
            }

            return new RackSetting(enableAutoDetection, hasRackChanger, rackTypeMap, order);
        }

        /// <summary>
        /// 指定したラック設定情報のXML要素を返します。
        /// </summary>
        /// <param name="rackSetting">
        /// シリアライズするラック設定情報
        /// </param>
        public static XElement Serialize(RackSetting rackSetting)
        {
            // A null setting produces no element, which lets DeviceSettings skip the Rack child.
            if (rackSetting == null)
            {
                return (null);
            }

            XElement ret = new XElement("Rack",
                new XElement("EnableAutoDetection", rackSetting.EnableAutoDetection),
                new XElement("HasRackChanger", rackSetting.EnableRackChanger),
                new XElement("MTPOrder", rackSetting.MTPOrder)
                );
            XElement rackMap = new XElement("RackTypes");
            // Entries are written in the dictionary's enumeration order, each as a RackType
            // element with the position name in its id attribute.
            foreach (KeyValuePair<RackPositionID, string> item in rackSetting.RackTypeMap)
            {
                rackMap.Add(new XElement("RackType",
                                 new XAttribute("id", item.Key),
                                 item.Value
                                ));
            }
            ret.Add(rackMap);

            return (ret);
        }
    }

}
