/*
 * Kinds of back-end error: a failed select-value lookup or a failed document upload.
 */
namespace com.evrivo.lib.parametrages.Commons.Enum
{
    public enum EParameterExceptionType
    {
        ERROR_SELECT_VALUES,
        ERROR_DOCUMENT
    }
}
