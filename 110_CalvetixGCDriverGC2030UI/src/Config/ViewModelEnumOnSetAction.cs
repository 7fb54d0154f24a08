using System.Collections.Generic;
using System.ComponentModel;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Config
{
	/// <summary>
	/// An action run with the new value each time a setting changes.
	/// </summary>
	public interface IOnSetStringValueAction
	{
		void DoAction(string value);
	}

	/// <summary>
	/// An enum view model whose registered actions are told of each new value.
	/// </summary>
	public interface IViewModelEnumOnSetAction : IViewModelPossibleString
	{
		void AddAction(string key, IOnSetStringValueAction action);
		void RemoveAction(string key);
	}

	/// <summary>
	/// Enum view model that runs the registered actions (one per key) whenever its value is set.
	/// </summary>
	public class ViewModelEnumOnSetAction : ViewModelEnum, IViewModelEnumOnSetAction
	{
		private Dictionary<string, IOnSetStringValueAction> _actions = new Dictionary<string, IOnSetStringValueAction>();

		public ViewModelEnumOnSetAction(IIDData idDataValue)
			: base(idDataValue)
		{
			this.PropertyChanged += OnPropertyChanged;
		}

		public void AddAction(string key, IOnSetStringValueAction action)
		{
			_actions[key] = action;
		}

		public void RemoveAction(string key)
		{
			_actions.Remove(key);
		}

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != "Value")
			{
				return;
			}
			foreach (var action in new List<IOnSetStringValueAction>(_actions.Values))
			{
				action.DoAction(this.Value);
			}
		}
	}
}
