/*
 * Carries a back-end error to the front; its Message is the error's Message, and Error keeps the
 * type for display.
 */
using com.evrivo.lib.parametrages.Commons.Handler;
using System;

namespace com.evrivo.lib.parametrages.Commons.Exceptions
{
    public class ParametrableFrontException : Exception
    {
        public ParameterErrorData Error { get; }

        public ParametrableFrontException(ParameterErrorData error) : base(error.Message)
        {
            Error = error;
        }
    }
}
