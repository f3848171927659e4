/*
 * Keeps a software clock: InitializeTime stores a server time and starts the idle timer, which
 * then adds 100 ms to ServerTime on each tick.
 */
namespace QuanoVio.CephNex.Common.DateTimeHelpers
{
	using System;
	using System.Threading;

	public static class ServerTimeTimer
	{
		static Timer threadTimer = new Timer(new TimerCallback(TimerCallback), null, Timeout.Infinite, 100);

		public static DateTime ServerTime { get; private set; }

		public static void InitializeTime(DateTime initialServerTime)
		{
			ServerTime = initialServerTime;
			threadTimer.Change(100, 100);
		}

		private static void TimerCallback(object sate)
		{
			ServerTime = ServerTime.AddMilliseconds(100);
		}
	}
}
