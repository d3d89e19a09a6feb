/*
 * Declares custom attributes that mark code elements. Most are empty markers whose presence is the
 * only information they carry, and a few keep one constructor argument in a read-only property.
 * Each AttributeUsage sets where an attribute may be placed; all but ImplementsAttribute allow at
 * most one instance per target, either explicitly or by default. IndexOfEnumAttribute is the one
 * unsealed attribute, and three others derive from it.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// EntryPointAttribute may be placed on any kind of target, and Required is the only data it
	/// carries.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.All,
	                        AllowMultiple = false,
	                        Inherited = true )]
	public sealed class EntryPointAttribute : System.Attribute
	{
		public EntryPointAttribute( bool required )
		{
			Required = required;
		}

		[Nice]
		public bool Required { get; set; }

		/// <summary>
		/// Two instances are equal only when the other object is an EntryPointAttribute with the
		/// same Required value; null or any other type gives false.
		/// </summary>
		public override bool Equals( System.Object obj )
		{
			var anEP = obj as EntryPointAttribute;
			return anEP != null && anEP.Required == Required;
		}

		public override int GetHashCode()
		{
			// The hash comes from the Attribute base implementation, not from a value computed
			// here.
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// FormatParameterName keeps the string passed to the constructor unchanged, so it names a
	/// parameter only if the caller passed a matching name.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.Constructor |
	                        System.AttributeTargets.Method,
	                        AllowMultiple = false,
	                        Inherited = true )]
	public sealed class FormatAttribute : System.Attribute
	{
		public FormatAttribute( string formatParameterName )
		{
			FormatParameterName = formatParameterName;
		}

		[Nice]
		public string FormatParameterName { get; private set; }
	}

	[System.AttributeUsage( System.AttributeTargets.Parameter,
	                        AllowMultiple = false,
							Inherited = true )]
	public sealed class ConstructorRequiredAttribute : System.Attribute
	{
	}

	[System.AttributeUsage( System.AttributeTargets.Method,
	                        AllowMultiple = false,
							Inherited = true )]
	public sealed class IndexByNameAttribute : System.Attribute
	{
	}

	/// <summary>
	/// ConditionType keeps the ConditionKind given at construction and is read-only after that.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.Parameter,
	                        AllowMultiple = false,
							Inherited = true )]
	public sealed class ConditionedPropertyAttribute : System.Attribute
	{
		public ConditionedPropertyAttribute( ConditionKind conditionType )
		{
			ConditionType = conditionType;
		}

		public ConditionKind ConditionType { get; private set; }
	}

	[System.AttributeUsage( System.AttributeTargets.Method,
	                        AllowMultiple = false,
							Inherited = true )]
	public sealed class ArrayIndexingAttribute : System.Attribute
	{
	}

	/// <summary>
	/// ClassPropertyAttribute and ValuePropertyAttribute, below, accept exactly the same set of
	/// targets and differ only in type.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.Method |
	                        System.AttributeTargets.Property |
	                        System.AttributeTargets.Field |
	                        System.AttributeTargets.Parameter |
	                        System.AttributeTargets.ReturnValue,
	                        AllowMultiple = false,
							Inherited = true )]
	public sealed class ClassPropertyAttribute : System.Attribute
	{
	}

	[System.AttributeUsage( System.AttributeTargets.Method |
	                        System.AttributeTargets.Property |
	                        System.AttributeTargets.Field |
	                        System.AttributeTargets.Parameter |
	                        System.AttributeTargets.ReturnValue,
	                        AllowMultiple = false,
							Inherited = true )]
	public sealed class ValuePropertyAttribute : System.Attribute
	{
	}

	/// <summary>
	/// DontCacheAttribute applies to whole types (classes, structs and interfaces), not to their
	/// members.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.Class |
	                        System.AttributeTargets.Struct |
	                        System.AttributeTargets.Interface,
	                        AllowMultiple = false,
	                        Inherited = true )]
	public sealed class DontCacheAttribute : System.Attribute
	{
	}

	/// <summary>
	/// ImplementsAttribute is applied to itself. It is the one attribute here with AllowMultiple =
	/// true, so a class can list several base types by repeating it.
	/// </summary>
	[Implements( typeof( System.Attribute ) )]
	[System.AttributeUsage( System.AttributeTargets.Class,
	                        AllowMultiple = true,
	                        Inherited = true )]
	public sealed class ImplementsAttribute : System.Attribute
	{
		public ImplementsAttribute( System.Type baseType )
		{
			// Each instance wraps its single type in a one-element array, so BaseTypes always has
			// length 1, and that element is null if null was passed.
			var anAttributeArray = new System.Type[1];
			anAttributeArray[0] = baseType;
			BaseTypes = anAttributeArray;
		}

		public System.Type[] BaseTypes { get; private set; }
	}

	/// <summary>
	/// With no AttributeUsage, the framework defaults apply: any target, one instance per target,
	/// and inherited. The comment argument of the second constructor is not stored.
	/// </summary>
	[ImplicitUse]
	public sealed class AssetPackAttribute : System.Attribute
	{
		public AssetPackAttribute()
		{
		}

		public AssetPackAttribute( string comment ) {}
	}

	/// <summary>
	/// This type has the same simple name as System.SerializableAttribute. Inside this namespace,
	/// the enclosing namespace is searched before the using directive, so [Serializable] resolves
	/// to this parameter-only attribute rather than the system one.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.Parameter,
	                        Inherited = true )]
	public sealed class SerializableAttribute : System.Attribute
	{
	}

	/// <summary>
	/// The same name lookup applies here: inside this namespace, [NonSerialized] means this
	/// method-only attribute, not System.NonSerializedAttribute.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.Method,
	                        Inherited = true )]
	public sealed class NonSerializedAttribute : System.Attribute
	{
	}

	/// <summary>
	/// IndexOfEnumAttribute is not sealed. ArrayIndexerWithLengthAttribute,
	/// ConstructorIndexAttribute and ViewPathAttribute derive from it and declare their own usage.
	/// They use the parameterless base constructor, so their BasePath stays null.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.Parameter )]
	public class IndexOfEnumAttribute : System.Attribute
	{
		public IndexOfEnumAttribute()
		{
		}

		/// <summary>
		/// The constructor's own parameter is marked with this attribute, which is valid because
		/// the attribute targets parameters.
		/// </summary>
		[Nice]
		public IndexOfEnumAttribute( [IndexOfEnumAttribute] string basePath )
		{
			BasePath = basePath;
		}

		[Nice]
		public string BasePath { get; private set; }
	}

	[System.AttributeUsage( System.AttributeTargets.Method |
	                        System.AttributeTargets.Parameter )]
	public sealed class ArrayIndexerAttribute : System.Attribute
	{
		public ArrayIndexerAttribute()
		{
		}

		public ArrayIndexerAttribute( string anonymousProperty )
		{
			AnonymousProperty = anonymousProperty;
		}

		[Nice]
		public string AnonymousProperty { get; private set; }
	}

	[System.AttributeUsage( System.AttributeTargets.Parameter )]
	public sealed class ArrayIndexerWithLengthAttribute : IndexOfEnumAttribute
	{
		[Nice]
		public ArrayIndexerWithLengthAttribute()
		{
		}

		public ArrayIndexerWithLengthAttribute( string anonymousProperty )
		{
			AnonymousProperty = anonymousProperty;
		}

		[Nice]
		public string AnonymousProperty { get; private set; }
	}

	[System.AttributeUsage( System.AttributeTargets.Method |
	                        System.AttributeTargets.Parameter )]
	public sealed class PropertyLookupAttribute : System.Attribute
	{
		public PropertyLookupAttribute()
		{
		}

		public PropertyLookupAttribute( string anonymousProperty )
		{
			AnonymousProperty = anonymousProperty;
		}

		[Nice]
		public string AnonymousProperty { get; private set; }
	}

	[System.AttributeUsage( System.AttributeTargets.Parameter )]
	public sealed class AbsoluteToRelativeCoordinateAttribute : System.Attribute
	{
	}

	[System.AttributeUsage( System.AttributeTargets.Parameter )]
	public sealed class IndexOfDepthAttribute : System.Attribute
	{
	}

	/// <summary>
	/// ConstructorIndexAttribute and ViewPathAttribute widen the parameter-only usage of their base
	/// class to methods as well.
	/// </summary>
	[System.AttributeUsage( System.AttributeTargets.Method |
	                        System.AttributeTargets.Parameter )]
	public sealed class ConstructorIndexAttribute : IndexOfEnumAttribute
	{
		public ConstructorIndexAttribute( )
		{
		}
	}

	[System.AttributeUsage( System.AttributeTargets.Class |
	                        System.AttributeTargets.Method )]
	public sealed class ArrayAssignmentAttribute : System.Attribute
	{
	}

	[System.AttributeUsage( System.AttributeTargets.Parameter )]
	public sealed class TemplateParameterAttribute : System.Attribute
	{
	}

	[System.AttributeUsage( System.AttributeTargets.Method |
	                        System.AttributeTargets.Parameter )]
	public sealed class ViewPathAttribute : IndexOfEnumAttribute
	{
		public ViewPathAttribute()
		{
		}
	}

	[System.AttributeUsage( System.AttributeTargets.Method |
	                        System.AttributeTargets.Parameter,
	                        Inherited = true )]
	public sealed class InjectAttribute : System.Attribute
	{
	}
}
