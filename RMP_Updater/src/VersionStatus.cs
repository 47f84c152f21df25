/*
 * Ranks the running version against the server's; Undefined means none was read.
 */
namespace RMP_Updater
{
    public enum VersionStatus
    {
        Undefined,
        IsOlder,
        IsUpToDate,
        IsNewer
    }
}
