using System;

namespace AlroVik{
	/// <summary>
	/// State shared by the Lay Down window's handlers.
	/// </summary>
	public class globalSettings{
		// Blocks laid so far, which is also the index of the next block.
		public static int inActionPlays = 0;
		// The index redrawPlaysAfterScroll rebuilds blocks with.
		public static int reloadPlays = 0;
		public static bool keyRecord = false;
	}
}
