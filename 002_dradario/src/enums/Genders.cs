/*
 * Byte codes for gender, with Unknown as the zero default.
 */
namespace dradario.enums
{
    public enum Genders : byte
    {
		Unknown = 0,
        Male = 1,
        Female  = 2
    }
}
