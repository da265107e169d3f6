// Stand-in for HMIS.Core's logging constants (the maker's shared library, which can't be had):
// only the header name that SL's timed HTTP calls write.
namespace HMIS.Core.Log
{
    public static class LoggingConstants
    {
        /// <summary>
        /// Response header that carries a service call's total time in milliseconds.
        /// </summary>
        public const string ServiceCallTotalTimeHeader = "X-Service-Call-Total-Time";
    }
}
