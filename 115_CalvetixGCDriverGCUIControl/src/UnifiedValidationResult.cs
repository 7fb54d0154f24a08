using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GCUIControl {
	/// <summary>
	/// Joins several validation results into one: it passes only when all pass, its message lists
	/// the failing messages one per line, and its members are the row results of the parts.
	/// </summary>
	public class UnifiedValidationResult : IValidationResultCollection {
		List<IValidationResult> _results = new List<IValidationResult>();

		public UnifiedValidationResult( params IValidationResult[] results ) {
			_results.AddRange( results.Where( one => one != null ) );
		}

		#region IValidationResultCollection (Calvetix.GCKeyValueMetaData)
		public List<IValidationResultElement> GetMemberResults() {
			var members = new List<IValidationResultElement>();
			foreach( IValidationResult one in _results ) {
				var element = one as IValidationResultElement;
				var collection = one as IValidationResultCollection;
				if( element != null ) {
					members.Add( element );
				}
				else if( collection != null ) {
					members.AddRange( collection.GetMemberResults() );
				}
			}
			return members;
		}

		public string GetMessage() {
			return String.Join( Environment.NewLine,
				_results.Where( one => !one.GetResult() && !String.IsNullOrEmpty( one.GetMessage() ) ).Select( one => one.GetMessage() ) );
		}

		public bool GetResult() { return _results.All( one => one.GetResult() ); }
		#endregion
	}
}
