/*
 * Holds three text fields: Serveice, Method and Message.
 */
namespace CommonTools.Result
{
    public class SignalInfo
    {
        public string Serveice { get; set; }
        public string Method { get; set; }
        public string Message { get; set; }
    }
}
