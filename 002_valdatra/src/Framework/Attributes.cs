using System;
using System.Runtime.CompilerServices;

// The tests reach the framework's internal types.
[assembly: InternalsVisibleTo("valdatra.Tests")]

namespace valdatra
{
    /// <summary>
    /// Marks a property of a BusinessObject as a column of its table: it is loaded, saved, copied
    /// into the list row and written to the XML export.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    internal sealed class PersistedAttribute : Attribute
    {
    }

    /// <summary>
    /// A property that is not stored but is shown in the list row (filled at run time).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    internal sealed class DisplayFieldAttribute : Attribute
    {
    }

    /// <summary>
    /// A persisted property that is left out of the list row (long texts).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    internal sealed class ExcludedFieldAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a public property of a SettingsBase object that is reset, saved and loaded.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    internal sealed class PersistentAttribute2 : Attribute
    {
    }
}
