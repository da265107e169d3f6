/*
 * Looks up service actions by name through a repository and builds their full address from the
 * owning server's URL.
 */
using SL.DAL.Repositories;
using SL.Model;
using SL.Model.UnitOfWorks;

namespace ServiceLocator.Managers
{
    public class ServiceActionManager : Interfaces.IServiceActionManager
    {
        ServiceActionRepository _SerActionRepo;
        public ServiceActionManager()
        {
            _SerActionRepo = new ServiceActionRepository(new ServLoc_UnitOdWork(null));
        }
        public string GetServiceURL(string ServiceName)
        {
            ServiceAction serviceAction = _SerActionRepo.GetServiceActionByName(ServiceName);
            // The URLs are joined as-is with no separator added, so "base/" plus "orders" gives
            // "base/orders", while "base" plus "orders" gives "baseorders".
            return serviceAction.ServerService.URL + serviceAction.URL;
        }
        public ServiceAction GetServiceRow(string ServiceName)
        {
            return _SerActionRepo.GetServiceActionByName(ServiceName);
        }
    }
}
