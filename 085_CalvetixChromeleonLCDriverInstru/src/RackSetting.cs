/*
 * Holds a rack configuration (an auto-detection flag, a rack-changer flag, the MTP ordering and a
 * rack type per position) and converts it to and from a Rack XML element. Serialize lets XElement
 * write booleans as "true"/"false" and enums by member name. That is exactly the text Parse
 * compares against and hands to Enum.Parse, so the two round-trip.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public class RackSetting
	{
		#region メンバー変数
		/// <summary>
		/// The parameterless constructor leaves auto-detection on; the other fields start as false,
		/// ColumnMajor and an empty map.
		/// </summary>
		private bool _enableAutoDetection = true;
		private bool _hasRackChanger;
		private Dictionary<RackPositionID, string> _rackTypeMap = new Dictionary<RackPositionID, string>();
		private MTPOrderType _mtpOrder;
		#endregion
		#region public constructors
		public RackSetting()
		{

		}

		public RackSetting(bool enaboleAutoDetection, bool hasRackChanger, Dictionary<RackPositionID, string> trayMap, MTPOrderType order )
		{
 		   _enableAutoDetection = enaboleAutoDetection;
			_hasRackChanger = hasRackChanger;
			// The caller's dictionary is stored by reference, so later changes to it show through
			// RackTypeMap.
			_rackTypeMap = trayMap;
			_mtpOrder = order;
		}
		#endregion
		#region プロパティ
		public bool EnableAutoDetection
		{
			get { return _enableAutoDetection; }
			set{ _enableAutoDetection = value; }
		}
		public bool EnableRackChanger
		{
			get { return _hasRackChanger; }
			set { _hasRackChanger = value; }
		}

		public Dictionary<RackPositionID, string> RackTypeMap
		{
			get { return _rackTypeMap; }
			set { _rackTypeMap = value; }
		}

		public MTPOrderType MTPOrder
		{
			get { return _mtpOrder; }
			set { _mtpOrder = value; }
		}
		#endregion
		#region static member
		public static RackSetting Parse( XElement rackElement )
		{
			// Anything but the exact lowercase text "true" reads as false, including "True"; a
			// missing child element throws.
			bool enableAutoDetection = rackElement.Element( "EnableAutoDetection" ).Value == "true";
			bool hasRackChanger = rackElement.Element( "HasRackChanger" ).Value == "true";
			MTPOrderType order = (MTPOrderType)Enum.Parse( typeof( MTPOrderType ),
				rackElement.Element( "MTPOrder" ).Value );
			Dictionary<RackPositionID, string> trayMap = new Dictionary<RackPositionID, string>();
			foreach ( XElement racktype in rackElement.Element( "RackTypes" ).Elements( "RackType" ) )
			{
				// Each id is a position name such as MP_L; Enum.Parse also accepts numeric
				// strings, and a repeated id makes Add throw.
				trayMap.Add( (RackPositionID)Enum.Parse( typeof( RackPositionID ),
					racktype.Attribute( "id" ).Value ), racktype.Value );
			}
			return new RackSetting( enableAutoDetection, hasRackChanger, trayMap, order );
		}

		public static XElement Serialize( RackSetting rackSetting )
		{
			if ( rackSetting == null )
			{
				return null;
			}

			XElement elem = new XElement( "Rack",
				new XElement( "EnableAutoDetection", rackSetting.EnableAutoDetection ),
				new XElement( "HasRackChanger", rackSetting.EnableRackChanger ),
				new XElement( "MTPOrder", rackSetting.MTPOrder )
			);

			XElement trayType = new XElement( "RackTypes" );
			foreach ( KeyValuePair<RackPositionID, string> pair in rackSetting.RackTypeMap )
			{
				trayType.Add(new XElement( "RackType", new XAttribute("id", pair.Key), pair.Value ) );
			}

			elem.Add( trayType );
			return elem;
		}
		#endregion
	}
}
