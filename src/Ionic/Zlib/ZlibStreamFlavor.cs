/*
 * Stream formats with explicit non-zero values, so default(ZlibStreamFlavor) matches no member.
 */
namespace Ionic.Zlib
{
    internal enum ZlibStreamFlavor
    {
        ZLIB = 1950,
        DEFLATE = 1951,
        GZIP = 1952
    }
}
