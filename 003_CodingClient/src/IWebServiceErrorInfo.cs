namespace CodingClient
{
    using System;

    /// <summary>
    /// What a call to the coding service left behind: the service's error code and fault text, the
    /// exception of the call, and the error met while processing its result.
    /// </summary>
    public interface IWebServiceErrorInfo
    {
        PostCodingServiceRef.SyvonixFieldAPIErrors eSyvonixFieldErrorCode { get; set; }
        string SyvonixFaultInfo { get; set; }
        Exception WSException { get; set; }
        string ResultProcessingErrorMessage { get; set; }
    }
}
