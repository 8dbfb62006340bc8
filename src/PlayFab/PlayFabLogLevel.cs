/*
 * Bit flags that combine with |; All sets all four bits, 0x0F.
 */
using System;

namespace PlayFab
{
    [Flags]
    public enum PlayFabLogLevel
    {
        None = 0x00,
        Debug = 0x01,
        Info = 0x02,
        Warning = 0x04,
        Error = 0x08,
        All = Debug | Info | Warning | Error
    }
}
