/*
 * Carries the outcome of an update check: how the running version compares to the server's, both
 * versions, and a download address.
 */
using System;

namespace RMP_Updater
{
    public class UpdateCheckResult
    {

        public VersionStatus versionStatus
        {
            get;
            set;
        }

        public Version currentVersion
        {
            get;
            set;
        }

        public Version availableVersion
        {
            get;
            set;
        }

        public string downloadUrl
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves the status at Undefined, the enum's first member, and the other properties null.
        /// </summary>
        public UpdateCheckResult()
        {              
        }

        public UpdateCheckResult(VersionStatus versionStatus, Version currentVersion, Version availableVersion, string downloadUrl)
        {
            this.versionStatus = versionStatus;
            this.currentVersion = currentVersion;
            this.availableVersion = availableVersion;
            this.downloadUrl = downloadUrl;
        }

    }
}
