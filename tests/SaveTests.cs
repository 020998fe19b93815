/*
 * Checks that a 12 by 12 table saved under a key survives a quit and restart through the prefs
 * file, and that an unsaved key loads as zeros.
 */
using UnityEngine;
using Xunit;

public class SaveTests
{
	[Fact]
	public void TableSavedReadsBackThroughTheFileAndMissingKeysReadZero()
	{
		Play.Start();
		// 12 by 12 so that cells such as 1,12 and 11,2 must keep apart.
		int[,] table = new int[12, 12];
		for (int i = 0; i < 12; i++) for (int j = 0; j < 12; j++) table[i, j] = i * 100 + j;
		DateSaveLoad.Save_Int_2jigen("tbl", table, 12, 12);
		// Quitting writes the keys to the file and the restart resets statics, so the load below
		// must read from the file.
		Play.Restart();
		Assert.Equal(table, DateSaveLoad.Load_Int_2jigen("tbl", 12, 12));
		// A key never saved gives a zero-filled array of the asked size.
		Assert.Equal(new int[2, 3], DateSaveLoad.Load_Int_2jigen("never", 2, 3));
	}
}
