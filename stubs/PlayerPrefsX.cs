// Replacement for PlayerPrefsX, the PlayerPrefs array helper Unity would compile with the game: own code written from the game's calls, with only the members they use.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	// The array saved under key, else one of defaultSize filled with defaultValue.
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		string s = PlayerPrefs.GetString(key, null);
		if (s != null) return s == "" ? new int[0] : Array.ConvertAll(s.Split(','), int.Parse);
		int[] a = new int[defaultSize];
		for (int i = 0; i < defaultSize; i++) a[i] = defaultValue;
		return a;
	}

	// Saves the array as one comma-joined string.
	public static void SetIntArray(string key, int[] array) { PlayerPrefs.SetString(key, string.Join(",", array)); }
}
