/*
 * Applies a Chromeleon set-property request directly to the DDK property's value. It tries the
 * double, integer and string cases in that order and stops at the first match.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	/// <summary>
	/// DDK用のプロパティの値を更新するクラス
	/// </summary>
	public class DDKValueUpdateAction : ISetPropertyAction
	{
		#region メソッド

		public void Execute(SetPropertyEventArgs args)
		{
			var targetProperty = args.Property as IDoubleProperty;
			var targetArgs = args as SetDoublePropertyEventArgs;
			// Both the property and the event args must be of the matching type. A mismatch falls
			// through to the next type, and if none match the call does nothing.
			if (targetProperty != null && targetArgs != null)
			{
				targetProperty.Update(targetArgs.NewValue);
				return;
			}

			var targetIntProperty = args.Property as IIntProperty;
			var targetIntArgs = args as SetIntPropertyEventArgs;
			if (targetIntProperty != null && targetIntArgs != null)
			{
				targetIntProperty.Update(targetIntArgs.NewValue);
				return;
			}

			var targetStringProperty = args.Property as IStringProperty;
			var targetStringArgs = args as SetStringPropertyEventArgs;
			if (targetStringProperty != null && targetStringArgs != null)
			{
				targetStringProperty.Update(targetStringArgs.NewValue);
				return;
			}
     	}
		#endregion
	}

}
