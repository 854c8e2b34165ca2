// Small working replacement for UnityScript.Lang.UnityRuntimeServices (no package serves
// UnityScript.Lang): enumeration, late-bound calls and the write-back of structs changed through
// late-bound members, with only the members the game scripts call.
using System;
using System.Collections;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object collection) => ((IEnumerable)collection).GetEnumerator();

		public static object Invoke(object target, string name, object[] args, Type scriptBaseType) =>
			RuntimeServices.Invoke(target, name, args);

		/// <summary>Writes the element of a foreach back into the array being walked.</summary>
		public static void Update(IEnumerator enumerator, object newValue)
		{
			if (enumerator is Array.Enumerator element)
			{
				element.Set(newValue);
			}
		}

		/// <summary>A struct fetched through late-bound members and then changed, such as
		/// transform.position, is written back to the member it came from; the write-back climbs the
		/// chain, from the innermost change out, only while the holder is itself a struct.</summary>
		public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
		{
			foreach (ValueTypeChange change in changes)
			{
				if (!change.Propagate())
				{
					return;
				}
			}
		}

		public abstract class ValueTypeChange
		{
			protected readonly object Target;

			protected readonly object Value;

			protected ValueTypeChange(object target, object value)
			{
				Target = target;
				Value = value;
			}

			/// <summary>Writes Value back into Target if it is a struct; true while the write-back
			/// must go on to Target's own holder.</summary>
			internal abstract bool Propagate();
		}

		public class MemberValueTypeChange : ValueTypeChange
		{
			readonly string Member;

			public MemberValueTypeChange(object target, string member, object value) : base(target, value)
			{
				Member = member;
			}

			internal override bool Propagate()
			{
				if (Value == null || !Value.GetType().IsValueType)
				{
					return false;
				}
				RuntimeServices.SetProperty(Target, Member, Value);
				return Target.GetType().IsValueType;
			}
		}
	}
}
