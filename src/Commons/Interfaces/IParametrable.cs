namespace com.evrivo.lib.parametrages.Commons.Interfaces
{
    /// <summary>
    /// Marks the records that the parameter inputs edit.
    /// </summary>
    public interface IParametrable
    {
    }
}
