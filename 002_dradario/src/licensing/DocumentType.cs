/*
 * Byte codes for a document's format: HTML or PDF.
 */
namespace dradario.licensing
{
    public enum DocumentType : byte
    {
       HTML = 0,
       PDF = 1
    }
}
