/*
 * Holds a token string together with a settable integer expiry.
 */
namespace SL.BL.Tokens
{
    public sealed class Token
    {
        #region " Properties "

        public string Value { get; set; }

        public int Expiry { get; set; }

        #endregion " Properties "

    }
}
