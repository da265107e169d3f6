/*
 * Reads every server record through its repository and returns a lookup from server name to server
 * URL.
 */
using HMIS.Core.Repository;
using SL.DAL.Repositories;
using SL.Model.UnitOfWorks;
using System.Collections.Generic;
using System.Linq;

namespace ServiceLocator.Managers
{
    public class ServerServiceManager : Interfaces.IServerServiceManager
    {
        ServerServiceRepository _SerRepo;
        public ServerServiceManager()
        {
            _SerRepo = new ServerServiceRepository(new ServLoc_UnitOdWork(null));
        }
        public Dictionary<string, string> GetServerList()
        {
            // ToDictionary throws if two servers share a name, because names become keys.
            return _SerRepo.Get().Select(a => new SL.Model.Custom.ServerPath() { key = a.Name, value = a.URL }).ToDictionary(a => a.key, a => a.value);
        }
    }
}
