/*
 * Contract for resolving a service action by name to its row or URL.
 */
using SL.Model;

namespace ServiceLocator.Managers.Interfaces
{
    public interface IServiceActionManager
    {
        string GetServiceURL(string ServiceName);
        ServiceAction GetServiceRow(string ServiceName);
    }
}
