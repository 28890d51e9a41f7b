// Stand-in for the platform host: NationalInstruments.Composition, the shell's composition host.
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;

namespace NationalInstruments.Composition
{
    /// <summary>The shell's composition host: it holds the shared services and the composed parts.</summary>
    public interface ICompositionHost
    {
        /// <summary>Gets the one shared instance of T; throws when none is there.</summary>
        T GetSharedExportedValue<T>();
    }

    /// <summary>A composition host over a container of the shell's services and the parts it composes.</summary>
    public class CompositionHost : ICompositionHost
    {
        private readonly AggregateCatalog _catalog = new AggregateCatalog();
        private readonly CompositionContainer _container;

        /// <summary>Creates a host with no services and no parts.</summary>
        public CompositionHost()
        {
            _container = new CompositionContainer(_catalog);
        }

        /// <summary>Adds a catalog of parts to compose.</summary>
        public void AddCatalog(ComposablePartCatalog catalog) => _catalog.Catalogs.Add(catalog);

        /// <summary>Adds the shared instance of T.</summary>
        public void AddSharedExportedValue<T>(T value) => _container.ComposeExportedValue(value);

        /// <inheritdoc />
        public T GetSharedExportedValue<T>() => _container.GetExportedValue<T>();
    }

    /// <summary>Whether an export is composed.</summary>
    public enum FilterResult
    {
        /// <summary>The export is composed.</summary>
        Accept,

        /// <summary>The export is left out.</summary>
        Reject
    }
}
