/*
 * Picks which cloud script revision to run; Live is 0.
 */
using PlayFab.Json;

namespace PlayFab.ClientModels
{
    public enum CloudScriptRevisionOption
    {
        Live,
        Latest,
        Specific
    }
}
