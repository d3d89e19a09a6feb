// see http://confluence.jetbrains.net/display/NET/Provide+CodeAnnotations+for+.NET+Framework

using System;

namespace Lanrimex.Core.Design
{
    /// <summary>
    /// This attribute is intended to mark publicly available API which should not be removed and so is treated as used.
    /// </summary>
    [MeansImplicitUse]
    public sealed class PublicAPIAttribute : Attribute
    {
        public PublicAPIAttribute() { }
        /// <summary>
        /// The comment argument is discarded; both constructors exist so the attribute can be
        /// applied with or without text.
        /// </summary>
        public PublicAPIAttribute(string comment) { }
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute
    {
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : Attribute
    {
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcTemplateAttribute : Attribute
    {
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class AspMvcSupressViewErrorAttribute : Attribute
    {
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute
    {
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcViewAttribute : PathReferenceAttribute
    {
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
    public sealed class RazorSectionAttribute : Attribute
    {
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    /// <summary>
    /// Indicates that the marked symbol means a "pure" function (with no side effects).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class PureAttribute : Attribute
    {
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class InstantHandleAttribute : Attribute
    {
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class AssertionMethodAttribute : Attribute
    {
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class AssertionConditionAttribute : Attribute
    {
        /// <summary>
        /// ReSharper annotation.
        /// </summary>
        public AssertionConditionAttribute(AssertionConditionType conditionType)
        {
            ConditionType = conditionType;
        }

        /// <summary>
        /// ReSharper annotation.
        /// </summary>
        public AssertionConditionType ConditionType { get; private set; }
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// ReSharper annotation.
        /// </summary>
        IS_TRUE = 0,
        /// <summary>
        /// ReSharper annotation.
        /// </summary>
        IS_FALSE = 1,
        /// <summary>
        /// ReSharper annotation.
        /// </summary>
        IS_NULL = 2,
        /// <summary>
        /// ReSharper annotation.
        /// </summary>
        IS_NOT_NULL = 3
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    /// <summary>
    /// Indicates that the marked method terminates the program.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class TerminatesProgramAttribute : Attribute
    {
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class InvokerParameterNameAttribute : Attribute { }

    /// <summary>
    /// The LocalizationRequiredAttribute can be applied to the return value of
    /// a method, to a parameter of a method or field/property. If applied, this
    /// tells the resource analyzer that it should make sure the value is localized
    /// when it is displayed.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationRequiredAttribute"/> class.
        /// </summary>
        public LocalizationRequiredAttribute(bool required)
        {
            Required = required;
        }

        /// <summary>
        /// Gets a value indicating whether the value of the marked element should be localized.
        /// </summary>
        [UsedImplicitly]
        public bool Required { get; set; }
        
        /// <summary>
        /// Equal comparison.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if the values are equal, otherwise false.</returns>
        public override bool Equals(object obj)
        {
            // The as cast yields null for null and for other types, so both compare unequal
            // instead of throwing.
            var attribute = obj as LocalizationRequiredAttribute;
            // Equality depends only on Required; two instances with the same flag are equal.
            return attribute != null && attribute.Required == Required;
        }
        
        /// <summary>
        /// Gets code to hash with.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            // Any change here must keep instances with the same Required value hashing alike, or
            // Equals and GetHashCode disagree.
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Indicates that the marked method builds string by format pattern and (optional) arguments.
    /// Parameter, which contains format string, should be given in constructor.
    /// The format string should be in <see cref="string.Format(IFormatProvider,string,object[])"/>-like form.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, Inherited = true)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        /// <summary>
        /// Initializes new instance of StringFormatMethodAttribute.
        /// </summary>
        /// <param name="formatParameterName">Specifies which parameter of an annotated method should be treated as format-string.</param>
        public StringFormatMethodAttribute(string formatParameterName)
        {
            // Pass the parameter's name as written in the method signature; renaming the parameter
            // means updating this string.
            FormatParameterName = formatParameterName;
        }

        /// <summary>
        /// Specifies which parameter of an annotated method should be treated as format-string.
        /// </summary>
        [UsedImplicitly]
        public string FormatParameterName { get; private set; }
    }
    
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    [BaseTypeRequired(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        public BaseTypeRequiredAttribute(Type baseType)
        {
            // The array always holds exactly the one type passed in.
            BaseTypes = new[] { baseType };
        }

        public Type[] BaseTypes { get; private set; }
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default combines 1 | 2 | 4 = 7; InstantiatedNoFixedConstructorSignature (8) is left out
        /// of it.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    /// ReSharper annotation.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default is Itself (1); WithMembers is 1 | 2 = 3.
        /// </summary>
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }
}
