/*
 * Include or ignore null values; Include is the 0 default.
 */
namespace PlayFab.Json
{
    public enum NullValueHandling
    {
        Include,
        Ignore
    }
}
