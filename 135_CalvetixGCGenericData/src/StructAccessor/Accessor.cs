/*
 * Wraps a typed getter so an IIDData member of a TTarget can be read, by name, from an untyped
 * object. Get returns null when the target is not a TTarget, a null target included.
 */
using System;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData.StructAccessor
{
	public class Accessor<TTarget> : IAccessor
	{
		private string _memberName;
		private Func<TTarget, IIDData> _getter;


		public Accessor(
			string memberName,
			Func<TTarget, IIDData> getter)
		{
			this._memberName = memberName;
			this._getter = getter;
		}


		#region implements IAccessor

		public IIDData Get(object target)
		{
			if (!(target is TTarget)) return null;
			TTarget trg = (TTarget)target;
			return this._getter(trg);
		}


		public string GetName()
		{
			return this._memberName;
		}

		#endregion
	}
}
