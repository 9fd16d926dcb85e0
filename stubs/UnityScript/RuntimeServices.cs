// Stands in for Boo.Lang.Runtime.RuntimeServices (Boo.Lang.dll): the dynamic operators that decompiled
// UnityScript calls (==, string +, casts, unboxing, truth of an untyped value).
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Numbers are equal by value whatever their boxed types (1 == 1.0); anything else by Equals.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == rhs)
				return true;
			if (lhs == null)
				return rhs.Equals(lhs);
			if (rhs == null)
				return lhs.Equals(rhs);
			TypeCode lhsCode = Type.GetTypeCode(lhs.GetType());
			TypeCode rhsCode = Type.GetTypeCode(rhs.GetType());
			if (IsNumeric(lhsCode) && IsNumeric(rhsCode))
			{
				if (IsReal(lhsCode) || IsReal(rhsCode))
					return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
				return Convert.ToDecimal(lhs, CultureInfo.InvariantCulture) == Convert.ToDecimal(rhs, CultureInfo.InvariantCulture);
			}
			return lhs.Equals(rhs) || rhs.Equals(lhs);
		}

		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		// Casts an untyped value: numbers convert to other number types and enums; other values pass unchanged.
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
				return value;
			if (IsNumeric(Type.GetTypeCode(value.GetType())))
			{
				if (toType.IsEnum)
					return Enum.ToObject(toType, Convert.ChangeType(value, Enum.GetUnderlyingType(toType), CultureInfo.InvariantCulture));
				if (IsNumeric(Type.GetTypeCode(toType)))
					return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
			}
			return value;
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value, CultureInfo.InvariantCulture);
		}

		// The truth of an untyped value: null, false, zero and "" are false.
		public static bool ToBool(object value)
		{
			if (value == null)
				return false;
			if (value is bool)
				return (bool)value;
			if (value is string)
				return ((string)value).Length != 0;
			if (IsNumeric(Type.GetTypeCode(value.GetType())))
				return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
			return true;
		}

		private static bool IsNumeric(TypeCode code)
		{
			return code >= TypeCode.SByte && code <= TypeCode.Decimal;
		}

		private static bool IsReal(TypeCode code)
		{
			return code == TypeCode.Single || code == TypeCode.Double;
		}
	}
}
