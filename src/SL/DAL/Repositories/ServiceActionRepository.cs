using HMIS.Core.Repository;
using Microsoft.EntityFrameworkCore;
using SL.Model;
using SL.Model.UnitOfWorks;
using System.Linq;

namespace SL.DAL.Repositories
{
    public class ServiceActionRepository : Repository<ServiceAction>
    {
        public ServiceActionRepository(ServLoc_UnitOdWork unitOfWork) : base(unitOfWork.Context)
        {
        }

        /// <summary>
        /// The action of that name with its server loaded, or null when none is stored.
        /// </summary>
        public ServiceAction GetServiceActionByName(string name)
        {
            return Context.Set<ServiceAction>().Include(a => a.ServerService).FirstOrDefault(a => a.Name == name);
        }
    }
}
