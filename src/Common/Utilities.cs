/*
 * Shared constant vectors and colors, plus number-to-text formatting that always uses the
 * invariant culture, so output does not vary with the player's locale. The extension methods at
 * the end let an int call the formatters directly.
 */
using System.Globalization;

using UnityEngine;

namespace Common
{
	public static class VectorUtils
	{
		public static readonly Vector3 ZERO = new Vector3(0, 0, 0);
		public static readonly Vector3 ONE = new Vector3(1, 1, 1);
	}

	public static class ColorUtils
	{
		public static readonly Color WHITE = new Color(1, 1, 1, 1);
		public static readonly Color RED = new Color(1, 0, 0, 1);
		public static readonly Color GREEN = new Color(0, 1, 0, 1);

		public static Color NewColor(int r, int g, int b, int a)
		{
			// Maps bytes 0 to 255 onto Unity's 0 to 1 range: 255 gives 1.0 and 128 about 0.502.
			return new Color(r / 255.0f, g / 255.0f, b / 255.0f, a / 255.0f);
		}
	}

	public static class TextUtils
	{
		// 0.25 gives "+25%", -0.1 gives "-10%".
		public static string ToSignedPercentText(float value)
		{
			return AsSignedText(Mathf.RoundToInt(value * 100)) + "%";
		}

		// 1200 gives "1,200".
		public static string AsCommaSeparated(int value)
		{
			return value.ToString("n0", CultureInfo.InvariantCulture);
		}

		public static string AsSignedText(int value)
		{
			// Zero counts as non-negative and gets a plus; a negative number already carries its
			// own minus.
			return (value < 0 ? "" : "+") + value.ToString(CultureInfo.InvariantCulture);
		}

		// Thousands as K: 1500 gives "+1.5K".
		public static string AsKiloSignedText(int value)
		{
			// The format keeps at most one decimal: 2000 gives +2K and -2000 gives -2K.
			return (value < 0 ? "" : "+") + (value / 1000.0f).ToString("0.#", CultureInfo.InvariantCulture) + "K";
		}
	}
}

public static class TextExtensions
{
	public static string AsCommaSeparated(this int value)
	{
		return Common.TextUtils.AsCommaSeparated(value);
	}

	public static string AsSignedText(this int value)
	{
		return Common.TextUtils.AsSignedText(value);
	}

	public static string AsKiloSignedText(this int value)
	{
		return Common.TextUtils.AsKiloSignedText(value);
	}
}
