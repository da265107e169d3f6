namespace SL.Model
{
    /// <summary>
    /// Wraps the response that a CallBack receives.
    /// </summary>
    public class ResponseWrapper<TResponse>
    {
        public TResponse Response { get; set; }
    }
}
