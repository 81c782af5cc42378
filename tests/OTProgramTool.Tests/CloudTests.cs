/*
 * Runs RestCommunicator's cloud calls against a local Python server started once for the test
 * class. CloudServer copies the server's data to a temp folder, starts it on a free loopback port,
 * waits for its first output line and then sets cloudServerUrl. Its Dispose resets the cloud
 * settings, stops the server and deletes the data and the backups named with its Tag. CloudTests
 * shares that fixture, sets enableCloud and the token before every test, and checks the company-id
 * lookup, the uploaded record as the server stored it, the version list and its error entry, and
 * the profile backup folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OTProgramTool.beans;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// Runs the cloud stand-in (stubs/cloud/server.py) on a free port with a copy of its data, and
    /// points RestCommunicator at it through the cloudServerUrl setting.
    /// </summary>
    public class CloudServer : IDisposable
    {
        /// <summary>
        /// A fresh folder for each fixture instance, so the files the server writes, such as
        /// otdata.jsonl, never mix with another run's.
        /// </summary>
        public readonly string Data = Path.Combine(Path.GetTempPath(), "ot-cloud-" + Guid.NewGuid().ToString("N"));
        // The folder profile_backup writes to; under Mono CommonDocuments is "", so with
        // MONO_IOMAP=all this is /SYROVIO BRARINEX OTProgram Tool/otprofiles.
        public readonly string Backup = RestCommunicator.ProfileBackupFolder;
        /// <summary>
        /// Taken before any test writes backups, so that Dispose removes the backup folder only
        /// when this run created it.
        /// </summary>
        private readonly bool backupExisted;
        // starts the name of every profile a test backs up, so Dispose can remove them
        public readonly string Tag = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly Process server;

        public CloudServer()
        {
            backupExisted = Directory.Exists(Backup);
            string source = Path.Combine(ComBoxStandIn.Stubs, "cloud", "data");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // The source prefix is replaced by Data, so each file keeps its relative path:
                // data/profiles/1001/index.json becomes Data/profiles/1001/index.json.
                string copy = Data + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // No profiles until a test lists its own: a MainForm made by an earlier test backs up
            // the cloud profiles on a thread of its own, with whatever settings hold by then.
            File.WriteAllText(Path.Combine(Data, "profiles", "1001", "index.json"), "{}");
            int port = FreePort();
            server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(ComBoxStandIn.Stubs, "cloud", "server.py")}\" --port {port} --data \"{Data}\" --run \"{Data}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Stderr is drained into an empty handler so that a full pipe does not stall the
            // server; stdout is read only for the start line.
            server.ErrorDataReceived += (s, e) => { };
            server.BeginErrorReadLine();
            // printed once the port is bound
            if (server.StandardOutput.ReadLine() == null)
            {
                // ReadLine gives null only once stdout is closed, that is, once the server has
                // quit before binding.
                throw new InvalidOperationException("the cloud stand-in did not start");
            }
            // Set only after the server has answered, so every RestCommunicator built in a test
            // reaches this port.
            Properties.Settings.Default.cloudServerUrl = "http://127.0.0.1:" + port;
        }

        /// <summary>
        /// Binding to port 0 lets the system pick an unused loopback port. The listener stops at
        /// once so the server can take the port, and the same call gives
        /// VersionCheckErrorWhenServerDown a port with nothing listening.
        /// </summary>
        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            // back to the defaults, so a later Save keeps none of the test values
            Properties.Settings.Default.cloudServerUrl = "";
            Properties.Settings.Default.enableCloud = false;
            Properties.Settings.Default.cloudAuthToken = "";
            Properties.Settings.Default.cloudCompanyID = 0;
            Properties.Settings.Default.POInfo = "";
            Properties.Settings.Default.FixtureInfo = "";
            // The server is stopped and awaited before Data is deleted, so it no longer writes
            // into the folder.
            server.Kill();
            server.WaitForExit();
            Directory.Delete(Data, true);
            if (!Directory.Exists(Backup))
            {
                return;
            }
            // Only files starting with this fixture's Tag are removed, so any other profiles in
            // the folder stay.
            foreach (string file in Directory.GetFiles(Backup, Tag + "*"))
            {
                File.Delete(file);
            }
            // The part of Backup before its last backslash is its parent, and it is removed with
            // it.
            if (!backupExisted && Directory.GetFileSystemEntries(Backup).Length == 0)
            {
                Directory.Delete(Backup);
                Directory.Delete(Backup.Substring(0, Backup.LastIndexOf('\\')));
            }
        }
    }

    /// <summary>
    /// The cloud jobs through RestCommunicator against the stand-in: sign-in (company id), result
    /// upload, version check and profile backup.
    /// </summary>
    public class CloudTests : IClassFixture<CloudServer>
    {
        private const string Token = "DEMO-TOKEN-1001"; // stubs/cloud/data/tokens.json
        private readonly CloudServer cloud;

        public CloudTests(CloudServer cloud)
        {
            this.cloud = cloud;
            // The constructor runs before each test, so a test that changed these settings does
            // not carry the change into the next one.
            Properties.Settings.Default.enableCloud = true;
            Properties.Settings.Default.cloudAuthToken = Token;
        }

        [Fact]
        public void CompanyIdOnlyForKnownToken()
        {
            Assert.Equal(1001, new RestCommunicator().get_company_id(Token));
            // An unknown token yields 0 and not an exception.
            Assert.Equal(0, new RestCommunicator().get_company_id("NO-SUCH-TOKEN"));
        }

        [Fact]
        public void SentRecordCarriesTokenCompanyPoAndFixture()
        {
            Properties.Settings.Default.cloudCompanyID = 1001;
            Properties.Settings.Default.POInfo = "PO-4711";
            Properties.Settings.Default.FixtureInfo = "FIX-2";
            OTdata data = new OTdata();
            data.status = "ok";
            // A fresh value that picks this record out of otdata.jsonl among the other records.
            data.error_code = Guid.NewGuid().ToString("N");
            data.memory_map.Add(20, 70);

            new RestCommunicator().send_otdata(data);

            // send_otdata fills the token, the company id and a Timestamp into the object it is
            // given.
            Assert.Equal(Token, data.auth_token);
            Assert.Equal(1001, data.company_id);
            Assert.True(data.programming_options.ContainsKey("Timestamp"));
            string records = Path.Combine(cloud.Data, "otdata.jsonl");
            JObject sent = null;
            // Polls up to 100 times at 100 ms, about 10 s, since the record may reach the file
            // only after send_otdata returns.
            for (int i = 0; i < 100 && sent == null; i++)
            {
                Thread.Sleep(100);
                // A missing file or a record not yet written gives null, and the loop tries again.
                sent = File.Exists(records) ? File.ReadAllLines(records).Select(JObject.Parse)
                    .FirstOrDefault(r => (string)r["data"]["error_code"] == data.error_code) : null;
            }
            Assert.NotNull(sent);
            Assert.Equal(1001, (int)sent["company_id"]);
            Assert.Equal(Token, (string)sent["data"]["auth_token"]);
            Assert.Equal("PO-4711", (string)sent["data"]["programming_options"]["po_info"]);
            Assert.Equal("FIX-2", (string)sent["data"]["programming_options"]["fixture_info"]);
            Assert.Equal(70, (int)sent["data"]["memory_map"]["20"]);
        }

        [Fact]
        public void VersionListFromServer()
        {
            var versions = new RestCommunicator().check_version();

            // The expectation is read from the server's own copy of versions.json, so the test
            // follows whatever data it serves.
            var expected = JsonConvert.DeserializeObject<JArray>(File.ReadAllText(Path.Combine(cloud.Data, "versions.json")));
            Assert.Equal(expected.Select(v => (int)v["id"]), versions.Select(v => v.id));
            Assert.Equal(expected.Select(v => (string)v["description"]), versions.Select(v => v.description));
        }

        [Fact]
        public void VersionCheckErrorWhenServerDown()
        {
            string url = Properties.Settings.Default.cloudServerUrl;
            // A newly freed port has no server, so check_version returns a single entry whose
            // description is "error".
            Properties.Settings.Default.cloudServerUrl = "http://127.0.0.1:" + CloudServer.FreePort();
            try
            {
                var versions = new RestCommunicator().check_version();

                Assert.Equal("error", versions.Single().description);
            }
            finally
            {
                // Restored so the later tests in the class still reach the running server.
                Properties.Settings.Default.cloudServerUrl = url;
            }
        }

        [Fact]
        public void BackupWritesProfilesRenamesDisabledAndSkipsEscapingName()
        {
            string a = cloud.Tag + "A", b = cloud.Tag + "B";
            string profiles = Path.Combine(cloud.Data, "profiles", "1001");
            string index = Path.Combine(profiles, "index.json");
            File.Copy(Path.Combine(profiles, "CLOUD-A-700.otprofile"), Path.Combine(profiles, a + ".otprofile"));
            File.Copy(Path.Combine(profiles, "CLOUD-B-DALI.otprofile"), Path.Combine(profiles, b + ".otprofile"));
            string folder = cloud.Backup;
            // written[3] is where a listed name starting with ../ would land, one folder above the
            // backup folder.
            string[] written = { folder + "\\" + a + ".otprofile", folder + "\\" + b + ".otprofile", folder + "\\" + b + "_DISABLED.otprofile", folder + "\\..\\" + cloud.Tag + ".otprofile" };
            try
            {
                // Every name is marked "1"; the first one reaches outside the folder and must
                // produce no file.
                File.WriteAllText(index, "{\"../" + cloud.Tag + "\": \"1\", \"" + a + "\": \"1\", \"" + b + "\": \"1\"}");
                new RestCommunicator().profile_backup();

                Assert.False(File.Exists(written[3]));
                string stored = File.ReadAllText(written[0]);
                // The stored profile does not start with "<", and encrypting it gives back the
                // server's file, so the backup holds the decrypted text.
                Assert.False(stored.StartsWith("<"));
                Assert.Equal(File.ReadAllText(Path.Combine(profiles, a + ".otprofile")).Trim(), Utility.EncryptString(stored));
                Assert.True(File.Exists(written[1]));

                // c is listed but its download fails: no file is written for it
                File.WriteAllText(index, "{\"" + a + "\": \"1\", \"" + b + "\": \"0\", \"" + cloud.Tag + "C\": \"1\"}");
                new RestCommunicator().profile_backup();

                // With b now marked "0", its plain file is gone and its content is stored under
                // the _DISABLED name instead.
                Assert.False(File.Exists(written[1]));
                Assert.False(File.Exists(folder + "\\" + cloud.Tag + "C.otprofile"));
                Assert.Equal(File.ReadAllText(Path.Combine(profiles, b + ".otprofile")).Trim(), Utility.EncryptString(File.ReadAllText(written[2])));
            }
            finally
            {
                // The index goes back to empty so that later backups, from any test or MainForm,
                // find no profiles; written[3] is deleted in case it was written.
                File.WriteAllText(index, "{}");
                File.Delete(written[3]);
            }
        }
    }
}
