/*
 * Gives the generic repository's reads over ServerService rows, using the context held by the unit
 * of work.
 */
using HMIS.Core.Repository;
using SL.Model;
using SL.Model.UnitOfWorks;

namespace SL.DAL.Repositories
{
    public class ServerServiceRepository : Repository<ServerService>
    {
        public ServerServiceRepository(ServLoc_UnitOdWork unitOfWork) : base(unitOfWork.Context)
        {
        }
    }
}
