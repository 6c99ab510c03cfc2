using System;

namespace SLGGame
{
	/// <summary>
	/// Time helpers: server times are Unix seconds, shown and compared as local client times.
	/// </summary>
	public static class TimeUtil
	{
		/// <summary>
		/// The last measured round trip to the game server, in milliseconds.
		/// </summary>
		public static long Ping;

		public static DateTime GetCurrentTimeByClient()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// A server time in Unix seconds as a local time.
		/// </summary>
		public static DateTime GetDataTime(long _seconds)
		{
			return DateTimeOffset.FromUnixTimeSeconds(_seconds).LocalDateTime;
		}

		/// <summary>
		/// Seconds from _to to _from; negative when _from is earlier.
		/// </summary>
		public static double GetDeltaTimeInSeconds(DateTime _from, DateTime _to)
		{
			return (_from - _to).TotalSeconds;
		}

		/// <summary>
		/// The next daily reset: the coming local midnight.
		/// </summary>
		public static DateTime GetNextResetTimeByClient()
		{
			return GetCurrentTimeByClient().Date.AddDays(1);
		}

		/// <summary>
		/// "HH:MM:SS"; hours go past 24, and a negative count shows as zero.
		/// </summary>
		public static string ConvertSecondsToFormatStringHMS(int _seconds)
		{
			if (_seconds < 0)
			{
				_seconds = 0;
			}
			return string.Format("{0:D2}:{1:D2}:{2:D2}", _seconds / 3600, _seconds / 60 % 60, _seconds % 60);
		}

		/// <summary>
		/// An activity countdown: "Nd HH:MM:SS" from one day up when _showDay is set, else "HH:MM:SS".
		/// </summary>
		public static string ConvertSecondsToStringByActivity(int _seconds, bool _showDay = true)
		{
			if (_seconds < 0)
			{
				_seconds = 0;
			}
			if (!_showDay || _seconds < 86400)
			{
				return ConvertSecondsToFormatStringHMS(_seconds);
			}
			return string.Format("{0}d {1}", _seconds / 86400, ConvertSecondsToFormatStringHMS(_seconds % 86400));
		}

		/// <summary>
		/// A server time in Unix seconds as "yyyy-MM-dd HH:mm:ss".
		/// </summary>
		public static string GetFormatTime(long _seconds)
		{
			return GetDataTime(_seconds).ToString("yyyy-MM-dd HH:mm:ss");
		}

		/// <summary>
		/// How long ago a player was last online, in the largest whole unit: days, hours or minutes.
		/// </summary>
		public static string GetOfflineTime(long _lastOnlineTime)
		{
			int seconds = (int)GetDeltaTimeInSeconds(GetCurrentTimeByClient(), GetDataTime(_lastOnlineTime));
			if (seconds < 60)
			{
				return "1m";
			}
			if (seconds < 3600)
			{
				return (seconds / 60) + "m";
			}
			if (seconds < 86400)
			{
				return (seconds / 3600) + "h";
			}
			return (seconds / 86400) + "d";
		}
	}
}
