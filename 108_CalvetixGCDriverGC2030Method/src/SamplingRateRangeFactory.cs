/*
 * Turns each key of a cycle range table into a label of 1000 divided by that key, kept in the same
 * order and paired with the original key.
 */
namespace Calvetix.GCDriver.GC2030Method
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// SamplingRateRangeFactory
	/// </summary>
	public class SamplingRateRangeFactory
	{
		/// <summary>
		/// Create
		/// </summary>
		/// <param name="cycleRangeTable"></param>
		/// <returns></returns>
		public List<KeyValuePair<int, string>> Create(List<KeyValuePair<int, string>> cycleRangeTable)
		{
			var results = new List<KeyValuePair<int, string>>();

			foreach (KeyValuePair<int, string> val in cycleRangeTable)
			{
				// Floors to two decimals rather than rounding: key 3 gives 333.333…, times 100 is
				// 33333.33, floored to 33333, then 333.33.
				double cyclePerSecond = Math.Floor(1000.0 / val.Key * 100) /100;
				// ToString uses the current culture, so the decimal separator can vary.
				results.Add(new KeyValuePair<int, string>(val.Key, cyclePerSecond.ToString()));
			}

			return results;
		}
	}
}
