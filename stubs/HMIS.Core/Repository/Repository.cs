// Stand-in for HMIS.Core's generic repository (the maker's shared library, which can't be had):
// a base over an EF Core context with the one member this project calls, Get().
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace HMIS.Core.Repository
{
    public class Repository<TEntity> where TEntity : class
    {
        protected readonly DbContext Context;

        public Repository(DbContext context)
        {
            Context = context;
        }

        /// <summary>
        /// Reads every row of the entity's table.
        /// </summary>
        public IEnumerable<TEntity> Get()
        {
            return Context.Set<TEntity>().ToList();
        }
    }
}
