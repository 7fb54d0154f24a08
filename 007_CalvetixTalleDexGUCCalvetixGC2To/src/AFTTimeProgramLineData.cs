/*
 * Holds one line of a time program: a start time, an end time and a short detector ID. All three
 * are plain read/write properties over private fields.
 */
using Calvetix.TalleDex.GUC.CalvetixGC2.Tool;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
	public class AFTTimeProgramLineData
	{
		private float	_startTime;
		private float	_endTime;
		private short	_detID;

		public float   StartTime
		{
			get 
            { 
                return _startTime; 
            }
			set
			{
				_startTime = value;
			}
		}

		public float   EndTime
		{
			get 
            { 
                return _endTime; 
            }
			set
			{
				_endTime = value;
			}
		}

		public short    DetID
		{
			get 
            { 
                return _detID; 
            }
			set
			{
				_detID = value;
			}
		}

		/// <summary>
		/// Starts every line at zero times and detector ID 0. Callers set real values afterwards
		/// through the properties.
		/// </summary>
		public AFTTimeProgramLineData()
		{
			_startTime	= 0.0F;
			_endTime	= 0.0F;
			_detID		= 0;
		}

		~AFTTimeProgramLineData()
		{
		}
	}
}
