/*
 * Read-only snapshot of system-check progress: a message code, the total and remaining time, and a
 * progress value, all set once in the constructor and exposed only through getters.
 */
using System;
using Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.SystemCheck
{
	public class HS20SystemCheckStatusData : SystemCheckStatusData
	{
		private int _message;
		private float _totalTime;
		private float _remainTime;
		private int _progress;

		public HS20SystemCheckStatusData(int message, float totalTime, float remainTime, int Progress)
		{
			_message = message;
			_totalTime = totalTime;
			_remainTime = remainTime;
			_progress = Progress;
		}

		public int Message
		{
			get { return _message; }
		}

		public float TotalTime
		{
			get { return _totalTime; }
		}

		public float RemainTime
		{
			get { return _remainTime; }
		}

		public int Progress
		{
			get { return _progress; }
		}


	}
}
