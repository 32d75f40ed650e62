using com.evrivo.lib.parametrages.Commons.Enum;

namespace com.evrivo.lib.parametrages.Commons.Handler
{
    /// <summary>
    /// An error as the back end answers it in JSON, and as the front shows it.
    /// </summary>
    public class ParameterErrorData
    {
        public EParameterExceptionType Type { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
    }
}
