/*
 * Property-set action whose Execute passes the set-property event args straight to
 * DDKPropertyUpdater.UpdatePropertyOnly, with no further checks.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	public class SetDemoPropertyAction : ISetPropertyAction
	{
		private readonly IProperty _property;

		public SetDemoPropertyAction(IProperty property)
		{
			_property = property;
		}

		public void Execute(SetPropertyEventArgs args)
		{
			DDKPropertyUpdater.UpdatePropertyOnly(args);
		}
	}
}
