/*
 * Fetches a version document from a fixed update server, compares the version it names with the
 * running program's, and opens web pages with optional extra query arguments. CheckUpdates never
 * throws for network or parse problems: it fills an UpdateCheckResult with defaults first,
 * overwrites fields as the XML yields them, and only then sets the status. OpenUrl and the url
 * parsing share IsWebUrl, so only absolute http or https addresses are stored or launched.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Xml;

namespace RMP_Updater
{
    public class Updater
    {        
        private const string XMLURL = "https://updates.example/downloads/version.xml";
        private string extraUrlArguments = string.Empty;

        /// <summary>
        /// A null or empty value means OpenUrl appends nothing.
        /// </summary>
        public Updater(string extraUrlArguments)
        {
            this.extraUrlArguments = extraUrlArguments;
        }

        public void OpenUrl(string url)
        {
            if (!IsWebUrl(url))
            {
                throw new ArgumentException("Only http and https addresses can be opened.", "url");
            }

            var urlToOpen = url; 
            if (!string.IsNullOrEmpty(extraUrlArguments)) {
                urlToOpen = urlToOpen + (urlToOpen.Contains("?") ? "&" : "?") + extraUrlArguments;
            }
            Process.Start(urlToOpen);
        }

        /// <summary>
        /// Rejects relative addresses and every scheme other than http and https, such as file or
        /// mailto.
        /// </summary>
        private static bool IsWebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        public UpdateCheckResult CheckUpdates()
        {
            var updateCheckResult = new UpdateCheckResult();
            updateCheckResult.versionStatus = VersionStatus.Undefined;           
            updateCheckResult.availableVersion = null;
            updateCheckResult.currentVersion = Assembly.GetEntryAssembly().GetName().Version;
            updateCheckResult.downloadUrl = string.Empty;

            XmlTextReader textReader = null;
            try
            {
                // Load the XML file from the update server
                textReader = new XmlTextReader(XMLURL);
                // A DOCTYPE in the response is skipped rather than processed.
                textReader.DtdProcessing = DtdProcessing.Ignore;
                
                // Skips the declaration, comments and whitespace so the root element is the
                // current node; any other root name leaves every default in place.
                textReader.MoveToContent();
                var elementName = "";
                
                // here we read elements of XML file
                if ((textReader.NodeType == XmlNodeType.Element) && (textReader.Name == "resizeMyPhotos"))
                {
                    while (textReader.Read())
                    {
                        // we are looking for nodes because they stores
                        // information
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            // Text is matched to the most recent start tag, so a later duplicate
                            // version or url element overwrites an earlier one.
                            elementName = textReader.Name;
                        }
                        else
                        {
                            if ((textReader.NodeType == XmlNodeType.Text) && (textReader.HasValue))
                            {
                                switch (elementName)
                                {
                                    case "version":
                                        // A malformed version string throws here and ends parsing
                                        // through the catch below.
                                        updateCheckResult.availableVersion = new Version(textReader.Value);
                                        break;
                                    
                                    case "url":
                                        if (IsWebUrl(textReader.Value))
                                        {
                                            updateCheckResult.downloadUrl = textReader.Value;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Ignore
            }
            finally
            {
                if (textReader != null)
                    textReader.Close();
            }

            // Without a version the status stays Undefined.
            if (updateCheckResult.availableVersion == null)
            {
                return updateCheckResult;
            }

            if (updateCheckResult.currentVersion.CompareTo(updateCheckResult.availableVersion) < 0)
            {
                updateCheckResult.versionStatus = VersionStatus.IsOlder;
            }
            else if (updateCheckResult.currentVersion.CompareTo(updateCheckResult.availableVersion) == 0)
            {
                updateCheckResult.versionStatus = VersionStatus.IsUpToDate;
            }
            else
            {
                updateCheckResult.versionStatus = VersionStatus.IsNewer;
            }

            return updateCheckResult;
        }

    }
}
