// Stand-in for IISOle.MimeMap, the interface of the metabase's MimeMap entry from the interop
// assembly of IIS's ADSI type library, which can't be had here. Only the two properties that
// SetMIMEMaps uses.
namespace IISOle
{
    public interface MimeMap
    {
        string Extension { get; set; }
        string MimeType { get; set; }
    }
}
