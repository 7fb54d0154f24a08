/*
 * Holds a module's time-program UI logic in one command-information map, which validation and
 * dropdown-list building both go through. AddTimeProgramCommandCollection builds the map through
 * the overridable GetModuleType and CreateCommnadInfoarmation hooks, or a caller can set it
 * through TimeProgramCommand. ValidateCommand, ValidateValue, CreateModuleValueList and
 * UpdateDetectorValueList then read that map. The base hooks return neutral defaults such as
 * Unknown, null and black, so derived classes supply the module-specific behaviour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

using Calvetix.BELRARO.CBM20A.CommonData;
namespace Calvetix.BELRARO.CBM20A.CommonUI
{
	public class TimeProgramUIProcedureBase
	{
		/// <summary>
		/// Public time bounds and line limits for time programs; the time bounds run from 0.01 to
		/// 9999.9, and the line limits are 50 per module and 400 in total, or 320 in total for the
		/// fast LC case.
		/// </summary>
		public static readonly double MIN_TIMEPROGRAM_TIME = 0.01;
		public static readonly double MAX_TIMEPROGRAM_TIME = 9999.9;
		public static readonly double INIT_TIMEPROGRAM_TIME = 0.01;
		public static readonly int MAX_TIME_PROGRAM_LINE = 50;
		public static readonly int MAX_TIME_PROGRAM_LINE_FAST_LC = 50;
		public static readonly int MAX_TOTAL_TIME_PROGRAM_LINE = 400;
		public static readonly int MAX_TOTAL_TIME_PROGRAM_LINE_FAST_LC = 320;

		/// <summary>
		/// ValidateModule compares incoming modules against this module.
		/// </summary>
		public TimeProgramConstant.EnumModule Module { get; set; }

		/// <summary>
		/// Stays null until it is set through TimeProgramCommand or built by
		/// AddTimeProgramCommandCollection; ValidateCommand and ValidateValue dereference it
		/// without a null check, so one of those must run first.
		/// </summary>
		protected LCBase.TimeProgramCommandInformationBase _timeProgramCommnadMap = null;
		public LCBase.TimeProgramCommandInformationBase TimeProgramCommand
		{
			get { return _timeProgramCommnadMap; }
			set { _timeProgramCommnadMap = value; }
		}

		/// <summary>
		/// Chains to the other constructor, so an instance made this way reports Unknown as its
		/// module.
		/// </summary>
		public TimeProgramUIProcedureBase()
			: this(TimeProgramConstant.EnumModule.Unknown)
		{

		}

		public TimeProgramUIProcedureBase(TimeProgramConstant.EnumModule module)
		{
			this.Module = module;
		}

		/// <summary>
		/// モジュールのパラメータチェック
		/// </summary>
		/// <param name="module"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public virtual bool ValidateModule(TimeProgramConstant.EnumModule module, out string message)
		{
			message = string.Empty;
			bool ret = true;

			// An exact match is required; any other module, including Unknown when this instance
			// was given a real module, fails with the unknown-module resource message.
			if (module != this.Module)
			{
				ret = false;
				message = Properties.Resources.ErrorMessage_UnknownModule;
			}

			return ret;
		}

		/// <summary>
		/// コマンドのパラメータチェック
		/// </summary>
		/// <param name="module"></param>
		/// <param name="command"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public virtual bool ValidateCommand(TimeProgramConstant.EnumModule module, Object command, out string message)
		{
			message = string.Empty;
			bool ret = true;

			// The module argument is ignored; the map alone decides, and its message replaces the
			// empty default.
			ret = _timeProgramCommnadMap.ValidateCommand(command, out message);

			return ret;
		}

		/// <summary>
		/// 設定値のパラメータチェック
		/// </summary>
		/// <param name="module"></param>
		/// <param name="value"></param>
		/// <param name="command"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public virtual bool ValidateValue(TimeProgramConstant.EnumModule module, Object command, Object value, out string message)
		{
			message = string.Empty;
			bool ret = true;

			ret = _timeProgramCommnadMap.ValidateValue(command, value, out message);

			return ret;
		}

		/// <summary>
		/// デバイスに対応して背景色を承認する
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public virtual Color GetModuleColor(TimeProgramConstant.EnumModule type)
		{
			return Color.Black;
		}

		/// <summary>
		/// タイムプログラムを作成する
		/// </summary>
		/// <param name="module"></param>
		/// <param name="command"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		protected virtual LCBase.TimeProgramData.CommandBase CreateTimeProgramCommand(
			Object module,
			Object command,
			Object value)
		{
			// The base returns null, so CreateTimeProgramData gives a row with no command unless a
			// derived class overrides this.
			return null;
		}


		/// <summary>
		/// このモジュールクラスごとにコマンドマップを作成する。
		/// </summary>
		/// <param name="moduleType"></param>
		/// <param name="moduleText"></param>
		/// <param name="resourceObject"></param>
		/// <returns></returns>
		protected virtual LCBase.TimeProgramCommandInformationBase CreateCommnadInfoarmation(
			TimeProgramConstant.EnumModule moduleType,
			string moduleText,
			Object resourceObject)
		{
			LCBase.TimeProgramCommandInformationBase commandInfo =
				new LCBase.TimeProgramCommandInformationBase(moduleType, moduleText, resourceObject);

			return commandInfo;
		}

		/// <summary>
		/// タイムプログラムのコマンドを登録する
		/// </summary>
		/// <param name="moduleID"></param>
		/// <param name="modulePort"></param>
		/// <param name="moduleName"></param>
		public virtual void AddTimeProgramCommandCollection(int moduleID, int modulePort, string moduleName, object resourceObject)
		{
			TimeProgramConstant.EnumModule module = TimeProgramConstant.EnumModule.Unknown;
			string moduleText = "";

			// In the base, GetModuleType yields Unknown and an empty text whatever the ID, port or
			// name.
			GetModuleType(moduleID, modulePort, moduleName, out module, out moduleText);

			// The map is built only once; later calls still run GetModuleType but discard its
			// result and leave the first map in place.
			if (_timeProgramCommnadMap == null)
			{
				LCBase.TimeProgramCommandInformationBase commnadInfoarmation =
					CreateCommnadInfoarmation(module, moduleText, resourceObject);
				_timeProgramCommnadMap = commnadInfoarmation;
			}
		}
		
		/// <summary>
		/// モジュールタイプを取得する
		/// </summary>
		/// <param name="moduleID"></param>
		/// <param name="port"></param>
		/// <param name="moduleName"></param>
		/// <param name="moduleType"></param>
		/// <param name="moduleText"></param>
		protected virtual void GetModuleType(
			int moduleID,
			int port,
			string moduleName,
			out TimeProgramConstant.EnumModule moduleType,
			out string moduleText)
		{
			moduleType = TimeProgramConstant.EnumModule.Unknown;
			moduleText = "";
		}

		/// <summary>
		/// 指定したコマンドに対する規定値を取得する
		/// </summary>
		/// <param name="type"></param>
		/// <param name="command"></param>
		/// <returns></returns>
		public virtual object GetInitialValue(
			TimeProgramConstant.EnumModule type,
			object command)
		{
			return null;
		}



		/// <summary>
		/// コマンド一覧を取得する
		/// </summary>
		/// <returns></returns>
		public virtual ValueList CreateModuleValueList()
		{
			if (_timeProgramCommnadMap == null)
			{
				return null;
			}

			ValueList commandCollection = new ValueList();

			// The result is cast with as, so a non-ValueListItem result is dropped and the list
			// comes back empty rather than null.
			ValueListItem listItem = _timeProgramCommnadMap.CreateCommandValueListItem() as ValueListItem;

			if (listItem != null)
			{
				commandCollection.ValueListItems.Add(listItem);
			}

			return commandCollection;
		}

		/// <summary>
		/// タイムプログラムを作成する
		/// </summary>
		/// <param name="time"></param>
		/// <param name="module"></param>
		/// <param name="command"></param>
		/// <param name="value"></param>
		/// <param name="commentText"></param>
		/// <returns></returns>
		public virtual LCBase.TimeProgramData CreateTimeProgramData(
			double time,
			Object module,
			Object command,
			Object value,
			string commentText)
		{
			// Time and comment are stored as given, without checking them against
			// MIN_TIMEPROGRAM_TIME or MAX_TIMEPROGRAM_TIME.
			LCBase.TimeProgramData data = new LCBase.TimeProgramData()
			{
				Time = time,
				Comment=commentText,
				Command = CreateTimeProgramCommand(module, command, value)
			};

			return data;

		}

		/// <summary>
		/// Detectorの検出器一覧を取得する
		/// </summary>
		/// <returns></returns>
		public virtual ValueList UpdateDetectorValueList(TimeProgramConstant.EnumModule module)
		{
			// Without a map or a usable item, the caller gets this empty list rather than null;
			// the module argument is not read.
			ValueList commandCollection = new ValueList();
			if (_timeProgramCommnadMap != null)
			{
				ValueListItem listItem = _timeProgramCommnadMap.CreateCommandValueListItem() as ValueListItem;
				if (listItem != null)
				{
					// The item's Tag is hard-cast, so a Tag of another type throws
					// InvalidCastException, and a null Tag makes the method return null.
					commandCollection = (ValueList)listItem.Tag;
				}
			}

			return commandCollection;
		}
	}
}
