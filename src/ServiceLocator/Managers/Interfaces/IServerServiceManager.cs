/*
 * Contract for listing known servers as name-to-URL pairs.
 */
using System.Collections.Generic;

namespace ServiceLocator.Managers.Interfaces
{
    public interface IServerServiceManager
    {
        Dictionary<string, string> GetServerList();
    }
}
