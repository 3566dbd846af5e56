using System;

namespace PropertiesExpress.Annotations
{
    /// <summary>
    /// Indicates that marked element should be localized or not.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationRequiredAttribute"/> class with <c>true</c> value.
        /// </summary>
        public LocalizationRequiredAttribute()
            : this(true)
        {
        }

        /// <summary>
        /// Initializes new instance of LocalizationRequiredAttribute
        /// </summary>
        /// <param name="required"><c>true</c> if element should be localized; otherwise, <c>false</c>.</param>
        public LocalizationRequiredAttribute(bool required)
        {
            // The value is fixed at construction; the private setter keeps it from changing once
            // the attribute is applied.
            Required = required;
        }

        /// <summary>
        /// Gets a value indicating whether element should be localized.
        /// <value><c>true</c> if element should be localized; otherwise, <c>false</c>.</value>
        /// </summary>
        public bool Required { get; private set; }
    }

    /// <summary>
    /// Indicates that marked element is an ASP.NET or ASP.NET MVC view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcViewAttribute : PathReferenceAttribute
    {
        /// <summary>
        /// Initializes new instance of AspMvcViewAttribute
        /// </summary>
        public AspMvcViewAttribute()
        {
        }
    }

    /// <summary>
    /// By default, Resharper warns about not matching format specification only,
    /// but you can customize inspection severity for each marked method using its settings.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        /// <summary>
        /// Initializes new instance of StringFormatMethodAttribute.
        /// </summary>
        /// <param name="formatParameterName">Specifies which parameter is a format string (example: "format").</param>
        public StringFormatMethodAttribute(string formatParameterName)
        {
            // Stores the parameter name as given; nothing here checks that the marked method
            // actually has a parameter by that name.
            FormatParameterName = formatParameterName;
        }

        /// <summary>
        /// Gets format parameter name.
        /// </summary>
        public string FormatParameterName { get; private set; }
    }

    /// <summary>
    /// Empty marker allowed only on parameters and, with AllowMultiple false, only once on each.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class InvokerParameterNameAttribute : Attribute
    {
    }

    /// <summary>
    /// Applies itself with typeof(Attribute), so classes marked with it are expected to be
    /// attributes too; AllowMultiple lets one class require several base types, and Inherited
    /// passes the requirement to derived classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    [BaseTypeRequired(typeof(Attribute))]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        /// <summary>
        /// Gets required type.
        /// </summary>
        [NotNull]
        public Type BaseType { get; private set; }

        /// <summary>
        /// Initializes new instance of BaseTypeRequiredAttribute.
        /// </summary>
        /// <param name="baseType">Specifies type that required to be as base type.</param>
        public BaseTypeRequiredAttribute([NotNull] Type baseType)
        {
            // Assigned as given; the NotNull markers only annotate, and no null check runs here.
            BaseType = baseType;
        }
    }

    /// <summary>
    /// Empty marker limited to parameters, with Inherited set so it carries over to derived
    /// members.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class InstantHandleAttribute : Attribute
    {
    }

    /// <summary>
    /// Empty marker for methods; like the other markers here, it has an effect only when a tool
    /// reads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class PureAttribute : Attribute
    {
    }

    /// <summary>
    /// Empty marker that may be placed on properties and parameters.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class AspMvcActionSelectorAttribute : Attribute
    {
    }

    /// <summary>
    /// Empty marker for methods and parameters, with Inherited set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
    public sealed class RazorSectionAttribute : Attribute
    {
    }

    /// <summary>
    /// Assembly-level and repeatable, so several format strings can be declared; the constructor
    /// discards its argument, so no value can be read back from the attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaMasterLocationFormatAttribute : Attribute
    {
        public AspMvcAreaMasterLocationFormatAttribute(string format)
        {
        }
    }

    /// <summary>
    /// Follows the same pattern as the attribute above: assembly-level, repeatable, with the format
    /// argument discarded.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaPartialViewLocationFormatAttribute : Attribute
    {
        public AspMvcAreaPartialViewLocationFormatAttribute(string format)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaViewLocationFormatAttribute : Attribute
    {
        public AspMvcAreaViewLocationFormatAttribute(string format)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcMasterLocationFormatAttribute : Attribute
    {
        public AspMvcMasterLocationFormatAttribute(string format)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcPartialViewLocationFormatAttribute : Attribute
    {
        public AspMvcPartialViewLocationFormatAttribute(string format)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcViewLocationFormatAttribute : Attribute
    {
        public AspMvcViewLocationFormatAttribute(string format)
        {
        }
    }

    /// <summary>
    /// This and the following markers through AspMvcTemplateAttribute are empty and restricted to
    /// parameters, except the one allowed on methods and classes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class AspMvcSupressViewErrorAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcDisplayTemplateAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcEditorTemplateAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcTemplateAttribute : Attribute
    {
    }

    /// <summary>
    /// Like AspMvcViewAttribute it derives from PathReferenceAttribute, and its own AttributeUsage
    /// limits it to methods and parameters.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute
    {
    }
    /// <summary>
    /// Marks an element whose value is never null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NotNullAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a symbol that is used implicitly, so it is not reported as unused.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a parameter as a path to a file or folder; the view attributes derive from it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class PathReferenceAttribute : Attribute
    {
    }
}
