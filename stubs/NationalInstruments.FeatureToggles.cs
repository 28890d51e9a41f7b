// Stand-in for the platform host: NationalInstruments.FeatureToggles. The setting is the environment variable
// NI_FEATURE_TOGGLES: the names of the enabled toggles separated by ';', none by default.
using System;
using System.Linq;
using NationalInstruments.Core;

namespace NationalInstruments.FeatureToggles
{
    /// <summary>Marks a class that exposes feature toggles.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportFeatureTogglesAttribute : Attribute
    {
    }

    /// <summary>Exposes one feature toggle.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ExposeFeatureToggleAttribute : Attribute
    {
        /// <summary>Exposes the named toggle.</summary>
        public ExposeFeatureToggleAttribute(string category, string description, string name, CodeReadiness codeReadiness = CodeReadiness.Release)
        {
            Category = category;
            Description = description;
            Name = name;
            CodeReadiness = codeReadiness;
        }

        /// <summary>Gets the category.</summary>
        public string Category { get; }

        /// <summary>Gets the description.</summary>
        public string Description { get; }

        /// <summary>Gets the name.</summary>
        public string Name { get; }

        /// <summary>Gets the readiness.</summary>
        public CodeReadiness CodeReadiness { get; }
    }

    /// <summary>The base of classes that expose feature toggles.</summary>
    public class FeatureTogglesProvider<T>
    {
        /// <summary>Creates the cache of the named toggle.</summary>
        protected static FeatureToggleValueCache CreateFeatureToggleValueCache(string name) => new FeatureToggleValueCache(name);
    }

    /// <summary>Whether a toggle was enabled when its cache was made.</summary>
    public class FeatureToggleValueCache
    {
        /// <summary>Reads the setting for the named toggle.</summary>
        public FeatureToggleValueCache(string name)
        {
            var enabledNames = Environment.GetEnvironmentVariable("NI_FEATURE_TOGGLES") ?? string.Empty;
            IsEnabled = enabledNames.Split(';').Contains(name);
        }

        /// <summary>Gets whether the toggle is enabled.</summary>
        public bool IsEnabled { get; }
    }
}
