// Stands in for Boo.Lang.Runtime.RuntimeServices: the dynamic conversions, equality and string concatenation that Boo-compiled code calls.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Returns the value unchanged when it already is a toType (or null); otherwise applies an
		// implicit/explicit operator (e.g. System.Array to UnityScript.Lang.Array) or a numeric conversion.
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (value is UnityScript.Lang.Array list && toType.IsArray)
			{
				System.Array typed = System.Array.CreateInstance(toType.GetElementType(), list.length);
				for (int i = 0; i < list.length; i++) typed.SetValue(list[i], i);
				return typed;
			}
			MethodInfo op = FindConversion(toType, value.GetType(), toType) ?? FindConversion(value.GetType(), value.GetType(), toType);
			if (op != null) return op.Invoke(null, new object[] { value });
			if (value is IConvertible && (toType.IsPrimitive || toType == typeof(string) || toType == typeof(decimal)))
				return Convert.ChangeType(value, toType);
			throw new InvalidCastException("Cannot convert " + value.GetType() + " to " + toType + ".");
		}

		static MethodInfo FindConversion(Type declaring, Type fromType, Type toType)
		{
			for (Type t = declaring; t != null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
				{
					if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == toType
						&& m.GetParameters()[0].ParameterType.IsAssignableFrom(fromType))
						return m;
				}
			}
			return null;
		}

		// Boxed numbers compare by value whatever their type, as in Boo.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == rhs) return true;
			// Asks the object, so a destroyed engine object equals null.
			if (lhs == null) return rhs.Equals(null);
			if (rhs == null) return lhs.Equals(null);
			TypeCode lc = Type.GetTypeCode(lhs.GetType());
			TypeCode rc = Type.GetTypeCode(rhs.GetType());
			if (IsNumeric(lc) && IsNumeric(rc))
			{
				if (IsReal(lc) || IsReal(rc)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
				return Convert.ToDecimal(lhs) == Convert.ToDecimal(rhs);
			}
			return lhs.Equals(rhs);
		}

		static bool IsNumeric(TypeCode code)
		{
			return code >= TypeCode.SByte && code <= TypeCode.Decimal;
		}

		static bool IsReal(TypeCode code)
		{
			return code == TypeCode.Single || code == TypeCode.Double;
		}

		public static int UnboxInt32(object value)
		{
			if (value is int) return (int)value;
			return ((IConvertible)value).ToInt32(null);
		}

		public static float UnboxSingle(object value)
		{
			if (value is float) return (float)value;
			return ((IConvertible)value).ToSingle(null);
		}

		public static string op_Addition(string lhs, string rhs)
		{
			return string.Concat(lhs, rhs);
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return string.Concat(lhs, rhs == null ? "" : rhs.ToString());
		}

		public static string op_Addition(object lhs, string rhs)
		{
			return string.Concat(lhs == null ? "" : lhs.ToString(), rhs);
		}
	}
}
