namespace SL.Model.Custom
{
    /// <summary>
    /// A server's name and base URL.
    /// </summary>
    public class ServerPath
    {
        public string key { get; set; }

        public string value { get; set; }
    }
}
