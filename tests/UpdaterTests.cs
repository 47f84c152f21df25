using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using ResizeMe_;
using RMP_Updater;
using RMP_Utils;
using Xunit;

namespace ResizeMyPhotos.Tests
{
    public class UpdaterTests
    {
        /// <summary>
        /// Checks with the update address's requests sent to the update-server stand-in from stubs/,
        /// serving versionXml, or to a closed port when versionXml is null.
        /// </summary>
        private static UpdateCheckResult Check(string versionXml)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Process server = null;
            if (versionXml != null)
            {
                string file = Path.Combine(Helpers.NewFolder(), "version.xml");
                File.WriteAllText(file, versionXml);
                string script = Path.Combine(Path.GetDirectoryName(typeof(UpdaterTests).Assembly.Location), "..", "..", "..", "stubs", "update_server.py");
                ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + script + "\" " + port) { UseShellExecute = false };
                start.EnvironmentVariables["UPDATE_VERSION_XML"] = file;
                server = Process.Start(start);
                Helpers.WaitFor(() =>
                {
                    try
                    {
                        new TcpClient("127.0.0.1", port).Close();
                        return true;
                    }
                    catch (SocketException)
                    {
                        return false;
                    }
                });
            }

            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            try
            {
                return new Updater(string.Empty).CheckUpdates();
            }
            finally
            {
                if (server != null)
                {
                    server.Kill();
                }
            }
        }

        private static string VersionXml(Version version)
        {
            return "<?xml version=\"1.0\"?><resizeMyPhotos><version>" + version + "</version><url>http://downloads.example/new</url></resizeMyPhotos>";
        }

        [Fact]
        public void TheServedVersionIsComparedWithTheProgramsOwn()
        {
            Version current = Assembly.GetEntryAssembly().GetName().Version;

            UpdateCheckResult newer = Check(VersionXml(new Version(current.Major + 1, 0)));
            Assert.Equal(VersionStatus.IsOlder, newer.versionStatus);
            Assert.Equal(new Version(current.Major + 1, 0), newer.availableVersion);
            Assert.Equal("http://downloads.example/new", newer.downloadUrl);

            Assert.Equal(VersionStatus.IsUpToDate, Check(VersionXml(current)).versionStatus);
            Assert.Equal(VersionStatus.IsNewer, Check(VersionXml(new Version(0, 1))).versionStatus);
            Assert.Equal(VersionStatus.Undefined, Check(null).versionStatus);
            Assert.Equal(string.Empty, Check(VersionXml(current).Replace("http://downloads", "file://downloads")).downloadUrl);
        }

        [Fact]
        public void OnlyWebAddressesAreOpened()
        {
            Updater updater = new Updater("platform=X64");
            Assert.Throws<ArgumentException>(() => updater.OpenUrl("file:///etc/passwd"));
            Assert.Throws<ArgumentException>(() => updater.OpenUrl("ftp://downloads.example/"));
        }

        [Fact]
        public void TheWindowTellsTheDownloadPageThePlatform()
        {
            // The platform of the machine the test runs on, as NativeSystemInfo maps the processor.
            NativeSystemInfo.Platform expected =
                RuntimeInformation.OSArchitecture == Architecture.X64 ? NativeSystemInfo.Platform.X64
                : RuntimeInformation.OSArchitecture == Architecture.X86 ? NativeSystemInfo.Platform.X86
                : NativeSystemInfo.Platform.Unknown;
            Assert.Equal(expected, NativeSystemInfo.GetPlatform());
            Helpers.UseFreshSettings();
            using (MainForm form = new MainForm())
            {
                Updater updater = Helpers.Field<Updater>(form, "updater");
                Assert.Equal("platform=" + expected, Helpers.Field<string>(updater, "extraUrlArguments"));
            }
        }
    }
}
