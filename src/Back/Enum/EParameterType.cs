/*
 * Chooses which input a column renders; the factory throws on any other value.
 */
namespace com.evrivo.lib.parametrages.Back.Enum
{
    public enum EParameterType
    {
        TEXT,
        COLOR,
        DATE,
        ENTITY,
        BOOL,
        DOCUMENT
    }
}
