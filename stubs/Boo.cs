// Stand-in for Boo's runtime library (Boo.Lang.dll): only the two helpers that the scripts call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Turns a boxed number into a float.</summary>
		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value, CultureInfo.InvariantCulture);
		}

		/// <summary>Joins a string and a value as the scripts print them ("tempno  = 2").</summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);
		}
	}
}
