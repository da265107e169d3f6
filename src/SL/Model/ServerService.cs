namespace SL.Model
{
    /// <summary>
    /// A server of the locator's database, with the base URL its service actions are joined to.
    /// </summary>
    public class ServerService
    {
        #region " Properties "

        public int ID { get; set; }

        public string Name { get; set; }

        public string URL { get; set; }

        #endregion " Properties "
    }
}
