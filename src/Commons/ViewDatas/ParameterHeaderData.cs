using com.evrivo.lib.parametrages.Back.Enum;

namespace com.evrivo.lib.parametrages.Commons.ViewDatas
{
    public class ParameterHeaderData
    {
        /// <summary>
        /// One column of a parametrable record: which property it edits and with which input.
        /// </summary>
        public class ParameterHeaderColumn
        {
            public string Name { get; set; }
            public string PropertyName { get; set; }
            public EParameterType EParameterType { get; set; }
            /// <summary>
            /// The accept list of the document upload, such as ".pdf,.txt".
            /// </summary>
            public string DocTypes { get; set; }
        }
    }
}
