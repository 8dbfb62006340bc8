/*
 * Test enums: Region repeats ClientModels.Region's members in this namespace, and the other two
 * track a test's finish result and active state.
 */
namespace PlayFab.UUnit
{
    public enum Region
    {
        USCentral,
        USEast,
        EUWest,
        Singapore,
        Japan,
        Brazil,
        Australia
    }

    public enum UUnitFinishState
    {
        PENDING,
        PASSED,
        FAILED,
        SKIPPED,
        TIMEDOUT,
    }

    public enum UUnitActiveState
    {
        PENDING,
        ACTIVE,
        READY,
        COMPLETE,
        ABORTED
    }
}
