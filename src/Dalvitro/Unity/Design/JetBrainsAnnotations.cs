using System;

namespace Dalvitro.Unity.Design
{
    /// <summary>
    ///     Indicates that marked element should be localized or not.
    /// </summary>
    /// <example>
    ///     <code>
    ///         [LocalizationRequiredAttribute(true)]
    ///         public class Foo {
    ///             private string str = "my string"; // Warning: Localizable string
    ///         }
    ///     </code>
    /// </example>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// Required also has a public setter, so it can be given as a named argument.
        /// </summary>
        public LocalizationRequiredAttribute(bool required)
        {
            Required = required;
        }

        /// <summary>
        /// Marked so inspections do not report the property as unused.
        /// </summary>
        [UsedImplicitlyAttribute]
        public bool Required { get; set; }

        #region Overrides of Object

        /// <summary>
        /// Equality depends only on Required, so two instances with the same flag compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            LocalizationRequiredAttribute attribute = obj as LocalizationRequiredAttribute;
            return attribute != null && attribute.Required == Required;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }

    /// <summary>
    ///     Indicates that marked method builds string by format pattern and (optional) arguments.
    ///     Parameter, which contains format string, should be given in constructor.
    ///     The format string should be in <see cref="string.Format(IFormatProvider,string,object[])"/>-like form.
    /// </summary>
    /// <example>
    ///     <code>
    ///         [StringFormatMethod("message")]
    ///         public void ShowError(string message, params object[] args) { /* do something */ }
    ///         public void Foo() {
    ///             ShowError("Failed: {0}"); // Warning: Non-existing argument in format string
    ///         }
    ///     </code>
    /// </example>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        /// <summary>
        /// This is the name of the parameter that holds the format string, as "message" is in the
        /// example above.
        /// </summary>
        public StringFormatMethodAttribute(string formatParameterName)
        {
            FormatParameterName = formatParameterName;
        }

        /// <summary>
        /// Marked so inspections do not report the property as unused.
        /// </summary>
        [UsedImplicitlyAttribute]
        public string FormatParameterName { get; private set; }
    }

    /// <summary>
    ///     Indicates that the function argument should be string literal and match one
    ///     of the parameters of the caller function. For example, ReSharper annotates
    ///     the parameter of <see cref="System.ArgumentNullException"/>
    /// </summary>
    /// <example><code>
    /// void Foo(string param) {
    ///   if (param == null)
    ///     throw new ArgumentNullException("par"); // Warning: Cannot resolve symbol
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
    }

    /// <summary>
    ///     Indicates that the marked method is assertion method, i.e. it halts control flow if
    ///     one of the conditions is satisfied. To set the condition, mark one of the parameters with 
    ///     <see cref="AssertionConditionAttribute"/> attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class AssertionMethodAttribute : Attribute
    {
    }

    /// <summary>
    ///     Indicates the condition parameter of the assertion method. The method itself should be
    ///     marked by <see cref="AssertionMethodAttribute"/> attribute. The mandatory argument of
    ///     the attribute is the assertion type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AssertionConditionAttribute : Attribute
    {
        /// <summary>
        /// The condition is fixed at construction because the setter is private.
        /// </summary>
        public AssertionConditionAttribute(AssertionConditionType conditionType)
        {
            ConditionType = conditionType;
        }

        /// <summary>
        ///     Gets unconditional <see cref="AssertionConditionType"/> for the attributed parameter
        /// </summary>
        public AssertionConditionType ConditionType { get; private set; }
    }

    /// <summary>
    ///     Provides a value for the <see cref="AssertionConditionAttribute"/> to define the
    ///     condition for the attributed string parameter
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        ///     Marked parameter should be evaluated to true
        /// </summary>
        IS_TRUE = 0,

        /// <summary>
        ///     Marked parameter should be evaluated to false
        /// </summary>
        IS_FALSE = 1,

        /// <summary>
        ///     Marked parameter should be evaluated to null value
        /// </summary>
        IS_NULL = 2,

        /// <summary>
        ///     Marked parameter should be evaluated to not null value
        /// </summary>
        IS_NOT_NULL = 3
    }

    /// <summary>
    ///     Indicates that marked method unconditionally terminates control flow execution.
    ///     E.g., it could unconditionally throw exception.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TerminatesProgramAttribute : Attribute
    {
    }

    /// <summary>
    ///     Indicates that the value of marked element could be <c>null</c> sometimes,
    ///     so checking for <c>null</c> is required before its usage
    /// </summary>
    /// <example><code>
    /// [CanBeNull] public object Test() { return null; }
    /// public void UseTest() {
    ///   var p = Test();
    ///   var s = p.ToString(); // Warning: Possible 'System.NullReferenceException'
    /// }
    /// </code></example>
    [AttributeUsage(
        AttributeTargets.Method |
        AttributeTargets.Parameter |
        AttributeTargets.Property |
        AttributeTargets.Delegate |
        AttributeTargets.Field)]
    public sealed class CanBeNullAttribute : Attribute
    {
    }

    /// <summary>
    ///     Indicates that the value of marked element could never be <c>null</c>
    /// </summary>
    /// <example><code>
    /// [NotNull] public object Foo() {
    ///   return null; // Warning: Possible 'null' assignment
    /// }
    /// </code></example>
    [AttributeUsage(
        AttributeTargets.Method |
        AttributeTargets.Parameter |
        AttributeTargets.Property |
        AttributeTargets.Delegate |
        AttributeTargets.Field)]
    public sealed class NotNullAttribute : Attribute
    {
    }

    /// <summary>
    ///     This annotation allows you to provide hints to the IDE as to the
    ///     inability to apply == or != binary operator against anything but null.
    /// </summary>
    /// <remarks>
    ///     <para>
    ///         For example, given the following class:
    ///     </para>
    ///     <code>
    ///         [CannotApplyEqualityOperator]
    ///         class NoEquality
    ///         {
    ///         }
    ///     </code>
    ///     <para>
    ///         Warning will be issued to following expression:
    ///     </para>
    ///     <code>
    ///         bool isEqual = new NoEquality() == new NoEquality();
    ///     </code>
    /// </remarks>
    [AttributeUsage(
        AttributeTargets.Interface |
        AttributeTargets.Class |
        AttributeTargets.Struct,
        AllowMultiple = false, Inherited = true)]
    public sealed class CannotApplyEqualityOperatorAttribute : Attribute
    {
    }

    /// <summary>
    ///     When applied to an attribute, indicates that the type it is placed on
    ///     must derive from the given base type
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [BaseTypeRequired(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        /// <summary>
        /// Each instance names one base type. AllowMultiple lets several be stacked, and the
        /// BaseTypeRequired(typeof(Attribute)) on this class limits it to attribute types.
        /// </summary>
        public BaseTypeRequiredAttribute(Type baseType)
        {
            BaseTypes = new[] {baseType};
        }

        public Type[] BaseTypes { get; private set; }
    }

    /// <summary>
    ///     Indicates that the marked symbol is used implicitly
    ///     (e.g. via reflection, in external library),
    ///     so this symbol will not be marked as unused (as well as by other usage inspections)
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
        /// <summary>
        /// The parameterless form means Access, Assign and fixed-signature instantiation (7),
        /// applied to the marked symbol itself (1).
        /// </summary>
        [UsedImplicitlyAttribute]
        public UsedImplicitlyAttribute()
            : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default)
        {
        }

        /// <summary>
        /// All other constructors chain here, so the fields are set in one place only.
        /// </summary>
        [UsedImplicitlyAttribute]
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }

        [UsedImplicitlyAttribute]
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags)
            : this(useKindFlags, ImplicitUseTargetFlags.Default)
        {
        }

        [UsedImplicitlyAttribute]
        public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
            : this(ImplicitUseKindFlags.Default, targetFlags)
        {
        }

        [UsedImplicitlyAttribute]
        public ImplicitUseKindFlags UseKindFlags { get; private set; }

        [UsedImplicitlyAttribute]
        public ImplicitUseTargetFlags TargetFlags { get; private set; }
    }

    /// <summary>
    ///     Should be used on attributes and causes ReSharper
    ///     to not mark symbols marked with such attributes as unused (as well as by other usage inspections)
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MeansImplicitUseAttribute : Attribute
    {
        /// <summary>
        /// Same constructor set and defaults as UsedImplicitlyAttribute.
        /// </summary>
        [UsedImplicitlyAttribute]
        public MeansImplicitUseAttribute()
            : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default)
        {
        }

        [UsedImplicitlyAttribute]
        public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }

        [UsedImplicitlyAttribute]
        public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags)
            : this(useKindFlags, ImplicitUseTargetFlags.Default)
        {
        }

        [UsedImplicitlyAttribute]
        public MeansImplicitUseAttribute(ImplicitUseTargetFlags targetFlags)
            : this(ImplicitUseKindFlags.Default, targetFlags)
        {
        }

        [UsedImplicitlyAttribute]
        public ImplicitUseKindFlags UseKindFlags { get; private set; }

        [UsedImplicitlyAttribute]
        public ImplicitUseTargetFlags TargetFlags { get; private set; }
    }

    /// <summary>
    ///     Specify the details of implicitly used symbol when it is marked
    ///     with <see cref="MeansImplicitUseAttribute"/> or <see cref="UsedImplicitlyAttribute"/>
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default = 1|2|4 = 7 and leaves out InstantiatedNoFixedConstructorSignature (8). Members
        /// are distinct powers of two so that combinations stay unambiguous, and the next free
        /// value is 16.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        /// <summary>
        ///     Only entity marked with attribute considered used
        /// </summary>
        Access = 1,
        /// <summary>
        ///     Indicates implicit assignment to a member
        /// </summary>
        Assign = 2,
        /// <summary>
        ///     Indicates implicit instantiation of a type with fixed constructor signature.
        ///     That means any unused constructor parameters won't be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,
        /// <summary>
        ///     Indicates implicit instantiation of a type
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }

    /// <summary>
    ///     Specify what is considered to be used implicitly when marked
    ///     with <see cref="MeansImplicitUseAttribute"/> or <see cref="UsedImplicitlyAttribute"/>
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default refers to a member declared after it, which C# allows, so Default is 1.
        /// </summary>
        Default = Itself,
        /// <summary>
        /// WithMembers is 1|2 = 3. WithInheritors (4) is not part of any composite.
        /// </summary>
        Itself = 1,
        /// <summary>
        ///     Members of entity marked with attribute are considered used
        /// </summary>
        Members = 2,
        /// <summary>
        ///     Inherited entities are considered used
        /// </summary>
        WithInheritors = 4,
        /// <summary>
        ///     Entity marked with attribute and all its members considered used
        /// </summary>
        WithMembers = Itself | Members
    }

    /// <summary>
    ///     The attribute is intended to mark publicly available API
    ///     which should not be removed and so is treated as used.
    /// </summary>
    [MeansImplicitUse]
    public sealed class PublicAPIAttribute : Attribute
    {
        /// <summary>
        /// MeansImplicitUse on this class makes every symbol tagged PublicAPI count as used. With
        /// no AttributeUsage, the defaults apply: any target, single use, inherited.
        /// </summary>
        public PublicAPIAttribute()
        {
        }

        public PublicAPIAttribute(string comment)
        {
        }
    }

    /// <summary>
    ///     Tells code analysis engine if the parameter is completely handled when the invoked method is on stack.
    ///     If the parameter is a delegate, indicates that delegate is executed while the method is executed.
    ///     If the parameter is an enumerable, indicates that it is enumerated while the method is executed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class InstantHandleAttribute : Attribute
    {
    }

    /// <summary>
    ///     Indicates that a method does not make any observable state changes.
    ///     The same as <c>System.Diagnostics.Contracts.PureAttribute</c>
    /// </summary>
    /// <example><code>
    /// [Pure] private int Multiply(int x, int y) { return x * y; }
    /// public void Foo() {
    ///   const int a = 2, b = 2;
    ///   Multiply(a, b); // Waring: Return value of pure method is not used
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class PureAttribute : Attribute
    {
    }

    /// <summary>
    ///     Indicates that a parameter is a path to a file or a folder within a web project.
    ///     Path can be relative or absolute, starting from web root (~)
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class PathReferenceAttribute : Attribute
    {
        /// <summary>
        /// This class is not sealed because the MVC area, partial view and view attributes derive
        /// from it. BasePath stays null with this constructor.
        /// </summary>
        public PathReferenceAttribute()
        {
        }

        /// <summary>
        /// The base path parameter is itself tagged as a path reference.
        /// </summary>
        [UsedImplicitlyAttribute]
        public PathReferenceAttribute([PathReference] string basePath)
        {
            BasePath = basePath;
        }

        [UsedImplicitlyAttribute]
        public string BasePath { get; private set; }
    }

    /// <summary>
    ///     Indicates that a parameter or method is an MVC action name
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcActionAttribute : Attribute
    {
        /// <summary>
        /// This stays null when the parameterless constructor is used.
        /// </summary>
        [UsedImplicitlyAttribute]
        public string AnonymousProperty { get; private set; }

        public AspMvcActionAttribute()
        {
        }

        public AspMvcActionAttribute(string anonymousProperty)
        {
            AnonymousProperty = anonymousProperty;
        }
    }

    /// <summary>
    ///     Indicates that a parameter is an MVC area name
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcAreaAttribute : PathReferenceAttribute
    {
        /// <summary>
        /// Both constructors here chain to the parameterless base, so the inherited BasePath is
        /// always null.
        /// </summary>
        [UsedImplicitlyAttribute]
        public string AnonymousProperty { get; private set; }

        [UsedImplicitlyAttribute]
        public AspMvcAreaAttribute()
        {
        }

        public AspMvcAreaAttribute(string anonymousProperty)
        {
            AnonymousProperty = anonymousProperty;
        }
    }

    /// <summary>
    ///     Indicates that a parameter or method is an MVC controller name
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcControllerAttribute : Attribute
    {
        /// <summary>
        /// This stays null when the parameterless constructor is used.
        /// </summary>
        [UsedImplicitlyAttribute]
        public string AnonymousProperty { get; private set; }

        public AspMvcControllerAttribute()
        {
        }

        public AspMvcControllerAttribute(string anonymousProperty)
        {
            AnonymousProperty = anonymousProperty;
        }
    }

    /// <summary>
    ///     Indicates that a parameter is an MVC master page
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute
    {
    }

    /// <summary>
    ///     Indicates that a parameter is an MVC model type
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : Attribute
    {
    }

    /// <summary>
    ///     Indicates that a parameter or method is an MVC partial view
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute
    {
    }

    /// <summary>
    ///     Allows disabling all inspections for MVC views within a class or a method
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class AspMvcSupressViewErrorAttribute : Attribute
    {
    }

    /// <summary>
    ///     Indicates that a parameter is an MVC template
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcTemplateAttribute : Attribute
    {
    }

    /// <summary>
    ///     Indicates that a parameter or method is an MVC view
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcViewAttribute : PathReferenceAttribute
    {
    }

    /// <summary>
    ///     Indicates that a parameter or method is a Razor section
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method, Inherited = true)]
    public sealed class RazorSectionAttribute : Attribute
    {
    }
}
