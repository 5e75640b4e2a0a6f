/*
 * Static utility methods for a Unity game. They cover int/bool conversion and copy-based array
 * add, insert and erase that return a fresh array one slot longer or shorter. They also shift and
 * resize grids stored row-major in flat arrays, with cell (x, y) at x + y * width. The rest are
 * random draws built on UnityEngine.Random, conversions between polar and Cartesian coordinates in
 * radians and degrees, and a fixed set of colors. No method keeps state between calls, and
 * ClearArray is the only one that writes into the array it receives.
 */
using System;
using UnityEngine;
public static class Helper
{
	public static bool BoolFromInt (int i)
	{
		return i != 0;
	}
	public static int IntFromBool (bool b)
	{
		if (b) {
			return 1;
		}
		return 0;
	}
	/// <summary>
	/// Drops as many leading characters from eins as zwei has, without checking that eins actually
	/// starts with zwei: eins "abcdef" and zwei "xy" give "cdef". If zwei is longer than eins,
	/// String.Remove throws ArgumentOutOfRangeException.
	/// </summary>
	public static string StringMinusAnderenString (string eins, string zwei)
	{
		string tmp_string;
		int tmp_int = zwei.Length;
		tmp_string = eins.Remove (0, tmp_int);
		return tmp_string;
	}
	public static T[] AddElementToArray <T> (T[] t, T ele)
	{
		T[] tmp_array = new T[t.Length + 1];
		for (int i = 0; i < t.Length; i++) {
			tmp_array [i] = t [i];
		}
		tmp_array [t.Length] = ele;
		return tmp_array;
	}

	/// <summary>
	/// index may range from 0 to t.Length. Elements before it are copied unchanged and those from
	/// it onward move one slot right; with index equal to t.Length the result matches
	/// AddElementToArray.
	/// </summary>
	public static T[] InsertElementToArray <T> (T[] t, T ele, int index)
	{
		T[] tmp_array = new T[t.Length + 1];
		for (int i = 0; i < index; i++) {
			tmp_array [i] = t [i];
		}
		tmp_array [index] = ele;
		for (int i = index + 1; i < t.Length + 1; i++) {
			tmp_array [i] = t [i - 1];
		}
		return tmp_array;
	}
	
	/// <summary>
	/// An empty input returns an empty array. Otherwise every element except the one at index is
	/// copied, later ones sliding one slot left, so index must lie inside the array.
	/// </summary>
	public static T[] EraseElementFromArray<T> (T[] t, int index)
	{
		if (t.Length <= 0) {
			return new T[0];
		}
		T[] tmp_array = new T[t.Length - 1];
		for (int i = 0; i < index; i++) {
			tmp_array [i] = t [i];
		}
		for (int i = index + 1; i < t.Length; i++) {
			tmp_array [i - 1] = t [i];
		}
		return tmp_array;
	}
	
	/// <summary>
	/// Removes the last matching element, because the loop keeps overwriting pos. When nothing
	/// matches, the copy drops the final element instead.
	/// </summary>
	public static T[] EraseElementFromArray<T> (T[] t, T ele)
	{
		if (t.Length <= 0) {
			return new T[0];
		}
		int pos = -1;
		for (int i = 0; i < t.Length; i++) {
			if (ele.Equals (t [i])) {
				pos = i;
			}
		}
		if (pos == -1)
			pos = t.Length - 1;
		T[] tmp_array = new T[t.Length - 1];
		for (int i = 0; i < pos; i++) {
			tmp_array [i] = t [i];
		}
		for (int i = pos + 1; i < t.Length; i++) {
			tmp_array [i - 1] = t [i];
		}
		return tmp_array;
	}
	/// <summary>
	/// Overwrites the given array in place with default(T) (null, 0 or false) and returns that same
	/// instance, not a copy.
	/// </summary>
	public static T[] ClearArray<T> (T[] data)
	{
		for (int i = 0; i < data.Length; i++) {
			data [i] = default(T);
		}
		
		return data;
	}
	
	/// <summary>
	/// Each pass shifts at most one column and one row, then recurses with the remaining counts
	/// until both reach zero. Positive InX moves right, negative left; positive InY moves toward
	/// higher rows, negative toward row 0; vacated cells get ErsetzeLeereMit. For InX = 2 the
	/// method recurses once and returns a grid shifted two columns right. An array shorter than
	/// width * height returns null.
	/// </summary>
	public static T[] VerschiebeMapArray <T> (T[] AlteMap, int MapWidth, int MapHeight, int InX, int InY, T ErsetzeLeereMit)
	{
		if (MapWidth * MapHeight > AlteMap.Length)
			return null;
		T[] tmp_array = new T[MapWidth * MapHeight];
		// This copy is what comes back when both offsets are already zero, so a zero shift still
		// yields a new array of exactly width * height cells.
		System.Array.Copy (AlteMap, tmp_array, tmp_array.Length);
		if (InX > 0) {
			tmp_array = VerschiebeMapNachRechts <T> (AlteMap, MapWidth, MapHeight, ErsetzeLeereMit);
			InX--;
			// The vertical shift below must start from the horizontally shifted grid, so AlteMap
			// is replaced before it.
			if (tmp_array != null)
				AlteMap = tmp_array;
		}
		if (InX < 0) {
			tmp_array = VerschiebeMapNachLinks <T> (AlteMap, MapWidth, MapHeight, ErsetzeLeereMit);
			InX++;
			if (tmp_array != null)
				AlteMap = tmp_array;
		}
		if (InY > 0) {
			tmp_array = VerschiebeMapNachUnten <T> (AlteMap, MapWidth, MapHeight, ErsetzeLeereMit);
			InY--;
		}
		if (InY < 0) {
			tmp_array = VerschiebeMapNachOben <T> (AlteMap, MapWidth, MapHeight, ErsetzeLeereMit);
			InY++;
		}
		if ((InX == 0 && InY == 0) || tmp_array == null)
			return tmp_array;
		return VerschiebeMapArray <T> (tmp_array, MapWidth, MapHeight, InX, InY, ErsetzeLeereMit);
	}
	
	/// <summary>
	/// Row i moves to row i - 1 for every row, dropping row 0 and filling the last row with
	/// ErsetzeLeereMit.
	/// </summary>
	private static T[] VerschiebeMapNachOben <T> (T[] AlteMap, int MapWidth, int MapHeight, T ErsetzeLeereMit)
	{
		T[] tmp_array = new T[MapWidth * MapHeight];
		for (int i = 1; i < MapHeight; i++) {
			for (int k = 0; k < MapWidth; k++) {
				tmp_array [k + (i - 1) * MapWidth] = AlteMap [k + i * MapWidth];
			}
		}
		for (int i = 0; i < MapWidth; i++) {
			tmp_array [i + (MapHeight - 1) * MapWidth] = ErsetzeLeereMit;
		}
		return tmp_array;
	}
	
	/// <summary>
	/// Row i - 1 moves to row i, dropping the last row and filling row 0 with ErsetzeLeereMit.
	/// </summary>
	private static T[] VerschiebeMapNachUnten <T> (T[] AlteMap, int MapWidth, int MapHeight, T ErsetzeLeereMit)
	{
		T[] tmp_array = new T[MapWidth * MapHeight];
		for (int i = MapHeight-1; i >= 1; i--) {
			for (int k = MapWidth-1; k >= 0; k--) {
				tmp_array [k + i * MapWidth] = AlteMap [k + (i - 1) * MapWidth];
			}
		}
		for (int i = 0; i < MapWidth; i++) {
			tmp_array [i] = ErsetzeLeereMit;
		}
		return tmp_array;
	}
	
	/// <summary>
	/// Within each row, column k takes column k + 1, dropping column 0 and filling the last column.
	/// </summary>
	private static T[] VerschiebeMapNachLinks <T> (T[] AlteMap, int MapWidth, int MapHeight, T ErsetzeLeereMit)
	{
		T[] tmp_array = new T[MapWidth * MapHeight];
		for (int i = MapHeight-1; i >= 0; i--) {
			for (int k = MapWidth-2; k >= 0; k--) {
				tmp_array [k + i * MapWidth] = AlteMap [k + 1 + i * MapWidth];
			}
		}
		for (int i = 0; i < MapHeight; i++) {
			tmp_array [i * MapWidth + MapWidth - 1] = ErsetzeLeereMit;
		}
		return tmp_array;
	}
	
	/// <summary>
	/// Within each row, column k takes column k - 1, dropping the last column and filling column 0.
	/// </summary>
	private static T[] VerschiebeMapNachRechts <T> (T[] AlteMap, int MapWidth, int MapHeight, T ErsetzeLeereMit)
	{
		T[] tmp_array = new T[MapWidth * MapHeight];
		for (int i = 0; i < MapHeight; i++) {
			for (int k = 1; k < MapWidth; k++) {
				tmp_array [k + i * MapWidth] = AlteMap [k - 1 + i * MapWidth];
			}
		}
		for (int i = 0; i < MapHeight; i++) {
			tmp_array [i * MapWidth] = ErsetzeLeereMit;
		}
		return tmp_array;
	}
	
	/// <summary>
	/// Copies the overlapping top-left block of the old grid into a grid of the new size and fills
	/// every other cell with ErsetzendesTeil. A 2x2 grid resized to 3x2 keeps its four cells and
	/// gains a filled third column; shrinking drops cells beyond the new width or height.
	/// </summary>
	public static T[] VeraendereGroesse <T> (T[] AlteMap, int AlteWidth, int AlteHeight, int NeueWidth, int NeueHeight, int InX, int InY, T ErsetzendesTeil)
	{
		T[] tmp_array = new T[NeueWidth * NeueHeight];
		for (int i = 0; i < NeueHeight; i++) {
			for (int k = 0; k < NeueWidth; k++) {
				if (i < AlteHeight && k < AlteWidth) {
					tmp_array [k + i * NeueWidth] = AlteMap [k + i * AlteWidth];
				} else {
					tmp_array [k + i * NeueWidth] = ErsetzendesTeil;
				}
			}
		}
		return tmp_array;
	}
	
	/// <summary>
	/// True when Wert equals any of the twenty comparison values, checked in order.
	/// </summary>
	public static bool VegleicheWert (int Wert, int VW1, int VW2, int VW3, int VW4, int VW5, int VW6, int VW7, int VW8, int VW9, int VW10, int VW11, int VW12, int VW13, int VW14, int VW15, int VW16, int VW17, int VW18, int VW19, int VW20)
	{
		if (Wert == VW1) {
			return true;
		}
		if (Wert == VW2) {
			return true;
		}
		if (Wert == VW3) {
			return true;
		}
		if (Wert == VW4) {
			return true;
		}
		if (Wert == VW5) {
			return true;
		}
		if (Wert == VW6) {
			return true;
		}
		if (Wert == VW7) {
			return true;
		}
		if (Wert == VW8) {
			return true;
		}
		if (Wert == VW9) {
			return true;
		}
		if (Wert == VW10) {
			return true;
		}
		if (Wert == VW11) {
			return true;
		}
		if (Wert == VW12) {
			return true;
		}
		if (Wert == VW13) {
			return true;
		}
		if (Wert == VW14) {
			return true;
		}
		if (Wert == VW15) {
			return true;
		}
		if (Wert == VW16) {
			return true;
		}
		if (Wert == VW17) {
			return true;
		}
		if (Wert == VW18) {
			return true;
		}
		if (Wert == VW19) {
			return true;
		}
		if (Wert == VW20) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Clamps the chance into 0..1 and compares it with Random.value, which lies in 0..1 inclusive.
	/// So 0.3 succeeds on roughly 30% of calls, and 1 or more always succeeds.
	/// </summary>
	public static bool WahrscheinlichkeitsTest (float Wahrscheinlichkeit)
	{
		//Wahrscheinlichkeit zwischen 0.0f und 1.0f (1tel bis 1) ein prozentwert wird gebraucht
		if (Wahrscheinlichkeit > 1) {
			Wahrscheinlichkeit = 1;
		}
		if (Wahrscheinlichkeit < 0) {
			Wahrscheinlichkeit = 0;
		}
		return (UnityEngine.Random.value <= Wahrscheinlichkeit);
	}
	public static T GetRandomElementOf <T> (T[] array)
	{
		return array [RandomIndex <T> (array)];
	}
	/// <summary>
	/// Unity's integer Random.Range excludes its upper bound, so the +1 makes obereGrenze
	/// reachable: RandomValue(1, 6) returns 1 to 6.
	/// </summary>
	public static int RandomValue (int untereGrenze, int obereGrenze)
	{
		return UnityEngine.Random.Range (untereGrenze, obereGrenze + 1);
	}
	/// <summary>
	/// The exclusive upper bound keeps the result within 0..Length-1.
	/// </summary>
	public static int RandomIndex <T> (T[] array)
	{
		return UnityEngine.Random.Range (0, array.Length);
	}
	/// <summary>
	/// The float Random.Range already includes its maximum; the added 0.001 lets results go
	/// slightly above obereGrenze, e.g. up to 1.001 for RandomFloatValueZwischen0Und1.
	/// </summary>
	public static float RandomValue (float untereGrenze, float obereGrenze)
	{
		return UnityEngine.Random.Range (untereGrenze, obereGrenze + 0.001f);
	}
	public static float RandomFloatValueZwischen0Und1 ()
	{
		return RandomValue (0.0f, 1.0f);
	}
	/// <summary>
	/// Draws 1..100 inclusive. Prozent 25 succeeds on 25 of 100 outcomes, 0 or less never succeeds,
	/// and 100 or more always does.
	/// </summary>
	public static bool ProzentTest (int Prozent)
	{
		int tmp_zufallsZahl = RandomValue (1, 100);
		return (tmp_zufallsZahl <= Prozent);
	}
	public static bool ProzentTest (float Prozent)
	{
		float tmp_zufallsZahl = RandomValue (1f, 100f);
		return (tmp_zufallsZahl <= Prozent);
	}
	public static string CheckAndCorrectText (string text)
	{
		string correctText = text;
		
		return correctText;
	}
	
	/// <summary>
	/// Inclusive range test: 3 lies between 3 and 5. Ref1 is the lower and Ref2 the upper bound, so
	/// swapped bounds make every value fail.
	/// </summary>
	public static bool IntegerZwischenZweiAnderen (int Test, int Ref1, int Ref2)
	{
		if (Test < Ref1) {
			return false;
		}
		if (Test > Ref2) {
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Atan alone yields only -PI/2..PI/2, so PI is added when x is negative to reach the left
	/// half-plane: (-1, 1) gives -PI/4 + PI = 3PI/4. Points with x &gt;= 0 and y &lt; 0 keep the
	/// negative angle, e.g. (1, -1) gives -PI/4.
	/// </summary>
	public static float GetPolarWinkel (float x, float y)
	{
		float winkel = Mathf.Atan (y / x);
		if (x >= 0 && y >= 0) {
			return winkel;
		}
		if (x < 0 && y >= 0) {
			return winkel + (float)Math.PI;
		}
		if (x < 0 && y < 0) {
			return winkel + (float)Math.PI;
		}
		return winkel;
	}
	
	public static float GetPolarRadius (float x, float y)
	{
		return Mathf.Sqrt (x * x + y * y);
	}
	
	/// <summary>
	/// The cast truncates toward zero: 3PI/4 becomes 135, and an angle of 44.9 degrees becomes 44.
	/// </summary>
	public static int GetPolarWinkelInGrad (float x, float y)
	{
		return (int)BogenmassToGrad (GetPolarWinkel (x, y));
	}
	
	public static float GetKartesischX (float Radius, float Winkel)
	{//Kartesische Funktionen sind zum physikalischen Berechnen gedacht
		return Mathf.Cos (Winkel)*Radius;
	}
	
	/// <summary>
	/// The sine is negated, so a positive angle with positive radius gives a negative y.
	/// </summary>
	public static float GetKartesischY (float Radius, float Winkel)
	{
		return -Mathf.Sin (Winkel) * Radius;
	}
	
	public static double GradToBogenmass (double Grad)
	{
		return (Grad / 360) * 2 * Mathf.PI;
	}
	
	public static double BogenmassToGrad (double Bogenmass)
	{
		return Bogenmass * 360 / (2 * Mathf.PI);
	}
    /// <summary>
    /// Inverts each channel as 1 - value, so red (1,0,0) becomes cyan (0,1,1). The three-channel
    /// constructor sets alpha to 1 whatever the input alpha was.
    /// </summary>
    public static Color GegenColor(Color color)
    {
        return new Color(1-color.r,1-color.g,1-color.b);
    }
    /// <summary>
    /// Builds a new six-entry array on every access: red, green, blue, yellow, cyan and magenta.
    /// </summary>
    public static Color[] AcceptableColors
    {
        get { return new Color[] { new Color(1,0,0),
                                   new Color(0,1,0),
                                   new Color(0,0,1),
                                   new Color(1,1,0),
                                   new Color(0,1,1),
                                   new Color(1,0,1)}; }
    }
    public static Color GetRandomAcceptableColor()
    {
        // RandomValue includes both ends, so Length - 1 keeps the index within 0..5.
        int index = RandomValue(0, AcceptableColors.Length-1);
        return AcceptableColors[index];
    }
}
