/*
 * Wraps the record being edited together with the display texts of its linked data; inputs read
 * and write the record's properties by name through reflection.
 */
using com.evrivo.lib.parametrages.Commons.Interfaces;
using System.Collections.Generic;

namespace com.evrivo.lib.parametrages.Commons.ViewDatas
{
    public class ParameterEntityData<T> where T : class, IParametrable, new()
    {
        public T Entity { get; set; } = new();

        /// <summary>
        /// Display texts of linked data, keyed by column Name.
        /// </summary>
        public Dictionary<string, string> ForeignData { get; set; } = new();

        public object GetPropertyValue(string propertyName)
        {
            // If no public property has this name, GetProperty returns null and this call throws.
            return typeof(T).GetProperty(propertyName).GetValue(Entity);
        }

        public void SetPropertyValue(string propertyName, object value)
        {
            typeof(T).GetProperty(propertyName).SetValue(Entity, value);
        }
    }
}
