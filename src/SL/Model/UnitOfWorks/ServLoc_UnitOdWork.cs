namespace SL.Model.UnitOfWorks
{
    /// <summary>
    /// Holds the locator's context for its repositories; null makes the default one.
    /// </summary>
    public class ServLoc_UnitOdWork
    {
        public ServLocContext Context { get; }

        public ServLoc_UnitOdWork(ServLocContext context)
        {
            Context = context ?? new ServLocContext();
        }
    }
}
