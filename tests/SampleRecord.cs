using com.evrivo.lib.parametrages.Commons.Interfaces;
using System;

namespace com.evrivo.lib.parametrages.Tests
{
    public class SampleRecord : IParametrable
    {
        public string Text { get; set; }
        public string Color { get; set; }
        public DateTime? Date { get; set; }
        public bool Flag { get; set; }
        public string Category { get; set; }
        public string Document { get; set; }
    }
}
