// Stands in for UnityScript.Lang.UnityBuiltins (UnityScript.Lang.dll): UnityScript's global parseInt/parseFloat.
using System.Globalization;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value)
		{
			return int.Parse(value, CultureInfo.InvariantCulture);
		}

		public static float parseFloat(string value)
		{
			return float.Parse(value, CultureInfo.InvariantCulture);
		}

		public static float parseFloat(int value)
		{
			return value;
		}
	}
}
