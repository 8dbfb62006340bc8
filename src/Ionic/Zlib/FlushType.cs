namespace Ionic.Zlib
{
    /// <summary>
    /// The flush type for a compression or decompression call.
    /// </summary>
    public enum FlushType
    {
        /// <summary>
        /// The flush type is undefined.
        /// </summary>
        None = 0,

        /// <summary>
        /// Partial flush.
        /// </summary>
        Partial,

        /// <summary>
        /// Z_SYNC_FLUSH requests that inflate() flush as much output as possible to the output
        /// buffer.
        /// </summary>
        Sync,

        /// <summary>
        /// Z_FULL_FLUSH requests that inflate() flush all output.
        /// </summary>
        Full,

        /// <summary>
        /// Z_FULL_FLUSH requests that inflate() flush all output. This was Z_FINISH in the original source 
        /// written in C, the "official" zlib library.  But, when ported over, it means something
        /// different than Finish in .NET. So the name was changed to be clearer.
        /// </summary>
        Finish
    }
}
