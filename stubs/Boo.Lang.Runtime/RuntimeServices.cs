// Small working replacement for Boo.Lang.Runtime.RuntimeServices (NuGet serves no Boo.Lang): the
// late-bound member access, calls and operators that UnityScript compiled into the game scripts,
// done by reflection, with only the members the scripts call.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public;

		/// <summary>The value of the public field or property of this name.</summary>
		public static object GetProperty(object target, string name)
		{
			Type type = target.GetType();
			FieldInfo field = type.GetField(name, Members);
			if (field != null)
			{
				return field.GetValue(target);
			}
			PropertyInfo property = type.GetProperty(name, Members) ?? throw new MissingMemberException(type.Name, name);
			return property.GetValue(target);
		}

		/// <summary>Sets the public field or property of this name, a number converted to its type. On a
		/// boxed struct the box itself changes.</summary>
		public static void SetProperty(object target, string name, object value)
		{
			Type type = target.GetType();
			FieldInfo field = type.GetField(name, Members);
			if (field != null)
			{
				field.SetValue(target, Convert(value, field.FieldType));
				return;
			}
			PropertyInfo property = type.GetProperty(name, Members) ?? throw new MissingMemberException(type.Name, name);
			property.SetValue(target, Convert(value, property.PropertyType));
		}

		/// <summary>Calls the public method of this name whose parameters take the arguments as they are
		/// at run time, else one that takes them once numbers are converted.</summary>
		public static object Invoke(object target, string name, object[] args)
		{
			MethodInfo[] candidates = target.GetType().GetMethods(Members)
				.Where(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == args.Length).ToArray();
			MethodInfo method = candidates.FirstOrDefault(m => m.GetParameters().Select((p, i) => Takes(p.ParameterType, args[i], false)).All(ok => ok))
				?? candidates.FirstOrDefault(m => m.GetParameters().Select((p, i) => Takes(p.ParameterType, args[i], true)).All(ok => ok))
				?? throw new MissingMethodException(target.GetType().Name, name);
			object[] converted = method.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
			return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, converted, null);
		}

		static bool Takes(Type parameter, object arg, bool converting) =>
			arg == null ? !parameter.IsValueType : parameter.IsInstanceOfType(arg) || converting && IsNumber(arg) && IsNumberType(parameter);

		/// <summary>op_LessThan, op_Addition, op_Subtraction and op_Division on boxed numbers: float with
		/// int gives float, double with either gives double.</summary>
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (lhs is double || rhs is double)
			{
				return Arithmetic(operatorName, System.Convert.ToDouble(lhs), System.Convert.ToDouble(rhs));
			}
			if (lhs is float || rhs is float)
			{
				object result = Arithmetic(operatorName, System.Convert.ToDouble(lhs), System.Convert.ToDouble(rhs));
				return result is double d ? (object)(float)d : result;
			}
			long a = System.Convert.ToInt64(lhs), b = System.Convert.ToInt64(rhs);
			switch (operatorName)
			{
				case "op_LessThan": return a < b;
				case "op_Addition": return (int)(a + b);
				case "op_Subtraction": return (int)(a - b);
				case "op_Division": return (int)(a / b);
			}
			throw new MissingMethodException("RuntimeServices", operatorName);
		}

		static object Arithmetic(string operatorName, double a, double b)
		{
			switch (operatorName)
			{
				case "op_LessThan": return a < b;
				case "op_Addition": return a + b;
				case "op_Subtraction": return a - b;
				case "op_Division": return a / b;
			}
			throw new MissingMethodException("RuntimeServices", operatorName);
		}

		/// <summary>String concatenation, as in "0" + countDownNum.</summary>
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;

		public static bool ToBool(object value)
		{
			switch (value)
			{
				case null: return false;
				case bool b: return b;
				case string s: return s.Length > 0;
				case UnityEngine.Object obj: return obj != null;
			}
			return !IsNumber(value) || System.Convert.ToDouble(value) != 0;
		}

		/// <summary>Numbers by value; otherwise a type's own == where it has one, so a destroyed Unity
		/// object equals null; otherwise Equals.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				return System.Convert.ToDouble(lhs) == System.Convert.ToDouble(rhs);
			}
			foreach (Type type in new[] { lhs?.GetType(), rhs?.GetType() }.Where(t => t != null))
			{
				MethodInfo equality = type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy)
					.FirstOrDefault(m => m.Name == "op_Equality" && m.GetParameters().All(p => Takes(p.ParameterType, lhs, false) && Takes(p.ParameterType, rhs, false)));
				if (equality != null)
				{
					return (bool)equality.Invoke(null, new[] { lhs, rhs });
				}
			}
			return Equals(lhs, rhs);
		}

		/// <summary>A negative index counts from the end.</summary>
		public static int NormalizeArrayIndex(Array array, int index) => index < 0 ? index + array.Length : index;

		public static float UnboxSingle(object value) => System.Convert.ToSingle(value);

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			if (IsNumber(value) && IsNumberType(toType))
			{
				return System.Convert.ChangeType(value, toType);
			}
			throw new InvalidCastException(value.GetType().Name + " is not a " + toType.Name);
		}

		/// <summary>The member of this name, then its element at args[0].</summary>
		public static object GetSlice(object target, string name, object[] args)
		{
			object collection = GetProperty(target, name);
			int index = System.Convert.ToInt32(args[0]);
			return collection is Array array ? array.GetValue(NormalizeArrayIndex(array, index)) : ((IList)collection)[index];
		}

		static object Convert(object value, Type type) =>
			IsNumber(value) && IsNumberType(type) && value.GetType() != type ? System.Convert.ChangeType(value, type) : value;

		static bool IsNumber(object value) => value != null && IsNumberType(value.GetType());

		static bool IsNumberType(Type type) => type.IsPrimitive && type != typeof(bool) && type != typeof(char);
	}
}
