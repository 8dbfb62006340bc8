/*
 * Three deflate modes, store, fast and slow; Store is 0.
 */
namespace Ionic.Zlib
{
    internal enum DeflateFlavor
    {
        Store,
        Fast,
        Slow
    }
}
