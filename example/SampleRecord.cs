/*
 * Plain record with one property per input type; the tests render each parameter input against
 * these properties and check what each one writes.
 */
using com.evrivo.lib.parametrages.Commons.Interfaces;

namespace com.evrivo.lib.parametrages.Example
{
    public class SampleRecord : IParametrable
    {
        public string Text { get; set; }
        public string Color { get; set; }
        public DateTime? Date { get; set; }
        public bool Active { get; set; }
        public string Category { get; set; }
        public string Document { get; set; }
    }
}
