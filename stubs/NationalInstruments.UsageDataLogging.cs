// Stand-in for the platform host: NationalInstruments.UsageDataLogging. The host's usage logging, licence
// compliance, user feedback and product services are not rebuilt: only what an application implements is declared.
namespace NationalInstruments.UsageDataLogging
{
    /// <summary>How usage data is logged.</summary>
    public enum UsageDataLoggingMechanism
    {
        /// <summary>Usage data is not logged.</summary>
        None
    }

    /// <summary>An application's answers to the usage logging service.</summary>
    public interface IUsageDataLoggingClient
    {
        /// <summary>Gets how usage data is logged.</summary>
        UsageDataLoggingMechanism UsageDataLoggingMechanism { get; }

        /// <summary>Gets whether licence compliance is supported.</summary>
        bool SupportsLicenseCompliance { get; }

        /// <summary>Gets whether user feedback is supported.</summary>
        bool SupportsUserFeedback { get; }

        /// <summary>Gets the client name for licence compliance.</summary>
        string LicenseComplianceClientName { get; }
    }

    /// <summary>An application's answers to the product services.</summary>
    public interface INiDotComProductServicesClient
    {
        /// <summary>Gets the client key of the routing service.</summary>
        string RoutingServiceClientKey { get; }
    }
}
