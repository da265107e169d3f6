namespace SL.Model
{
    /// <summary>
    /// A named service action: its path on the server it belongs to.
    /// </summary>
    public class ServiceAction
    {
        #region " Properties "

        public int ID { get; set; }

        public string Name { get; set; }

        public string URL { get; set; }

        public int ServerServiceID { get; set; }

        public ServerService ServerService { get; set; }

        #endregion " Properties "
    }
}
