namespace Ionic.Zlib
{
    /// <summary>
    /// An enum to specify the compression strategy to use.
    /// </summary>
    public enum CompressionStrategy
    {
        /// <summary>
        /// The default strategy is probably the best for normal data.
        /// </summary>
        Default = 0,

        /// <summary>
        /// The Filtered strategy is intended to be used for most filtered data.
        /// </summary>
        Filtered = 1,

        /// <summary>
        /// Using HuffmanOnly will force the compressor to do Huffman encoding only, with no
        /// string matching.
        /// </summary>
        HuffmanOnly = 2,

        // What's the difference between "filtered" and "huffman only"?  
        //
        // From the zlib.h file:
        //
        // The strategy parameter is used to tune the compression algorithm. Use the
        // value Z_DEFAULT_STRATEGY for normal data, Z_FILTERED for data produced by a
        // filter (or predictor), or Z_HUFFMAN_ONLY to force Huffman encoding only (no
        // string match). 
        //
        // What this means, AFAICT, is that "filtered" uses a different strategy for
        // Huffman-encoding the data.  The idea is the filtered data don't contain a lot of
        // runs. From the Encoding RFC: 
        //
        // "Filtered data consists mostly of small values with a somewhat
        // random distribution.  In this case, the compression algorithm is
        // tuned to compress them better. ... The effect of Z_FILTERED is to
        // force more Huffman coding and less string matching; it is
        // somewhat intermediate between Z_DEFAULT and Z_HUFFMAN_ONLY ..."
        //
    }
}
