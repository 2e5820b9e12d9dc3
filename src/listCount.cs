/*
 * Shared paging counters for lists loaded in pages of incCount (20) items.
 */
using Android.Views;

namespace mitaVo
{
	public class listCount
	{
		public static int totalCount;
		private static int _startCount;
		private static int _endCount;
		public static bool enableAutoScrollLoad;
		

		public static int startCount
		{
			get {
				if (_startCount == 0) { return 0; }
				else { return _startCount; }
			}
			set{ _startCount = value; }
		}
		public static int endCount{
			get {
				// An unset end falls back to one page: with _endCount 0 this returns 20.
				if (_endCount == 0) { return incCount; }
				else { return _endCount; }
			}
			set{ _endCount = value; }
		}

		public static int incCount{
			get {return 20;}
		}


	}
}
