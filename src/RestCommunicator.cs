/*
 * Talks to a cloud service by posting form fields with WebClient.UploadValues: it uploads
 * programming records, downloads single profiles, mirrors the profile list into a shared local
 * folder, looks up a company id and checks for software versions. Every request URL passes through
 * CloudUrl, so the cloudServerUrl setting can redirect all calls to another server. Settings
 * supply the auth token and the cloud switches. Each network call catches every exception, writes
 * it to the console and returns a fallback value instead.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Net;
using OTProgramTool.beans;
using System.Threading;
using System.IO;

namespace OTProgramTool
{
    class RestCommunicator
    {
        /// <summary>
        /// These are the production endpoints, and the constructor swaps all three for the dev ones
        /// when cloudEnv is "dev". get_profile and profile_backup use fixed addresses that this
        /// switch does not change.
        /// </summary>
        string ot_data_url = "https://api.cloud.example/otdata/";
        string get_company_id_url = "https://cloud.example/api/get_company_id";
        string version_url = "https://api.cloud.example/versions/check";
            public RestCommunicator()
        {
            if (OTProgramTool.Properties.Settings.Default.cloudEnv == "dev")
            {
                ot_data_url = "https://otdata.dev.cloud.example/otdata/";
                get_company_id_url = "https://dev.cloud.example/api/get_company_id";
                version_url = "https://otp.dev.cloud.example/versions/check";
            }
        }

        /// <summary>
        /// Runs on its own thread. The server's reply is discarded and any failure is only logged,
        /// so a lost upload is not retried, and an exception on this thread cannot end the process.
        /// </summary>
        public void send_otdata_thread(OTdata data)
        {
            Console.WriteLine(data.status);
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection values = new NameValueCollection();
                    values.Add("data", JsonConvert.SerializeObject(data));
                    values.Add("auth_token", Properties.Settings.Default.cloudAuthToken);
                    var response = client.UploadValues(CloudUrl(ot_data_url), values);
                }
            } catch (Exception ee)
            {
                Console.WriteLine(ee);
            }
        }
        
        /// <summary>
        /// Fills in fields from settings on the caller's own object, then posts it on a new thread.
        /// The caller returns before the upload finishes and should not change data afterwards.
        /// </summary>
        public void send_otdata(OTdata data)
        {
            if(OTProgramTool.Properties.Settings.Default.enableCloud == false)
            {
                return;
            }
            if (!data.programming_options.ContainsKey("Timestamp"))
            {
                // A Timestamp the caller already set is kept. Otherwise the current local time is
                // written in en-US form: two-digit month and day, an unpadded 12-hour hour, and AM
                // or PM.
                data.programming_options.Add("Timestamp", DateTime.Now.ToString("MM/dd/yyyy h:mm:ss tt", new System.Globalization.CultureInfo("en-US")));
            }
            data.auth_token = OTProgramTool.Properties.Settings.Default.cloudAuthToken;
            data.company_id = OTProgramTool.Properties.Settings.Default.cloudCompanyID;
            // Unlike Timestamp, po_info and fixture_info are overwritten on every call.
            data.programming_options["po_info"] = OTProgramTool.Properties.Settings.Default.POInfo;
            data.programming_options["fixture_info"] = OTProgramTool.Properties.Settings.Default.FixtureInfo;
            Thread t;
            if (Properties.Settings.Default.enableCloud)
            {
                t = new Thread(delegate () { send_otdata_thread(data); });
                t.Start();
            }
        }

        /// <summary>
        /// An empty string means the cloud is off or the request failed, and profile_backup relies
        /// on this to skip a profile. The reply is trimmed of surrounding whitespace.
        /// </summary>
        public string get_profile(string profile_name)
        {
            if (OTProgramTool.Properties.Settings.Default.enableCloud == false)
            {
                return "";
            }
            // Every ".otprofile" occurrence is removed, so "lamp.otprofile" is requested as
            // "lamp".
            profile_name = profile_name.Replace(".otprofile","");
            string baseurl = "https://cloud.example/api/get_otprofile";
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection values = new NameValueCollection();
                    values.Add("profile_name", profile_name);
                    values.Add("auth_token", Properties.Settings.Default.cloudAuthToken);
                    Console.WriteLine(profile_name);
                    byte[] result = client.UploadValues(CloudUrl(baseurl), values);
                    string resultString = Encoding.UTF8.GetString(result).Trim();
                    Console.WriteLine("|" + resultString);
                    return resultString;
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee);
                return "";
            }
        }

        /// <summary>
        /// Fetches the profile list for the stored auth token and keeps one local file per entry:
        /// name.otprofile for active profiles, and name_DISABLED.otprofile when status is "0".
        /// Files already present are not downloaded again. Any exception, such as a missing key,
        /// stops the rest of the loop.
        /// </summary>
        public void profile_backup()
        {
            Console.WriteLine("start backup");
            string loggedin_auth_token = Properties.Settings.Default.cloudAuthToken;

            string url = "https://cloud.example/api/get_otprofile_list_by_key";
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection values = new NameValueCollection();
                    values.Add("auth_key", loggedin_auth_token);
                    byte[] result = client.UploadValues(CloudUrl(url), values);
                    string resultString = Encoding.UTF8.GetString(result);
                    List<Dictionary<string, string>> resultList = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(resultString);

                    string path = ProfileBackupFolder;
                    OTConfigProfile oTConfigProfile = new OTConfigProfile();
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    foreach (Dictionary<string, string> item in resultList)
                    {
                        string profile_name = item["name"];
                        // A name whose path would resolve outside the backup folder in either file
                        // form, for example one containing "..\", is skipped.
                        if (!IsInsideFolder(path, profile_name + ".otprofile") || !IsInsideFolder(path, profile_name + "_DISABLED.otprofile"))
                        {
                            Console.WriteLine("skipping profile with invalid name: " + profile_name);
                            continue;
                        }
                        // An active file already on disk is only renamed, and only when the cloud
                        // marks it disabled; otherwise it is kept without a fresh download.
                        // File.Move throws if the _DISABLED file already exists, and the outer
                        // catch then ends the backup.
                        if (System.IO.File.Exists(path + "\\" + profile_name + ".otprofile"))
                        {
                            if (item["status"].Equals("0"))
                            {
                                File.Move(path + "\\" + profile_name + ".otprofile", path + "\\" + profile_name + "_DISABLED.otprofile");
                            }
                        } else if (item["status"].Equals("0") && File.Exists(path + "\\" + profile_name + "_DISABLED.otprofile"))
                        {
                            // don't overwrite existing file with disabled if it already exists
                            continue;
                        } else
                        {
                            // A failed download returns "" and writes no file, so the next
                            // backup tries it again.
                            string item_resultString = get_profile(profile_name);
                            if (item_resultString == "")
                                continue;
                            // When a profile is re-enabled in the cloud while only its _DISABLED
                            // file exists, a new active file is written here and the old _DISABLED
                            // file stays.
                            if (item["status"].Equals("0"))
                            {
                                File.WriteAllText(path + "\\" + profile_name + "_DISABLED.otprofile", Utility.EncryptString(item_resultString));
                            }
                            else
                            {
                                File.WriteAllText(path + "\\" + profile_name + ".otprofile", Utility.EncryptString(item_resultString));
                            }
                        } 
                    }
                    Console.WriteLine("end backup");
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee);
            }
        }

        /// <summary>
        /// The trailing backslash on the base stops a sibling folder such as otprofiles2 from
        /// counting as inside otprofiles. Example: folder C:\d\otprofiles with "..\x.otprofile"
        /// resolves to C:\d\x.otprofile, which does not start with C:\d\otprofiles\, so the result
        /// is false.
        /// </summary>
        private static bool IsInsideFolder(string folder, string fileName)
        {
            string baseFull = Path.GetFullPath(folder.TrimEnd('\\') + "\\");
            string full = Path.GetFullPath(folder + "\\" + fileName);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The folder profile_backup mirrors the cloud profiles into.
        /// </summary>
        internal static string ProfileBackupFolder
        {
            // CommonDocuments is shared by all users of the machine, so every account writes its
            // backups to this same folder.
            get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\SYROVIO BRARINEX OTProgram Tool\\otprofiles"; }
        }

        /// <summary>
        /// With the cloudServerUrl setting (e.g. "http://127.0.0.1:5080") the scheme and host of
        /// the url are replaced by it; empty keeps the url as it is.
        /// </summary>
        private static string CloudUrl(string url)
        {
            string server = Properties.Settings.Default.cloudServerUrl;
            return string.IsNullOrEmpty(server) ? url : server.TrimEnd('/') + new Uri(url).PathAndQuery;
        }

        /// <summary>
        /// Expects a JSON object with an integer company_id. A missing key, a non-integer value or
        /// a failed request all return 0, so 0 also signals failure.
        /// </summary>
        public int get_company_id(string auth_token)
        {
            Console.WriteLine("sending api request: " + get_company_id_url);
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection values = new NameValueCollection();
                    values.Add("auth_token", auth_token);
                    var response = client.UploadValues(CloudUrl(get_company_id_url), values);
                    var responseString = UTF8Encoding.UTF8.GetString(response);
                    Console.WriteLine("get_company_id: " + responseString);
                    var resultDict = JsonConvert.DeserializeObject<Dictionary<string, int>>(responseString);
                    return resultDict["company_id"];
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee);
                return 0;
            }

        }


        /// <summary>
        /// Posts the running assembly version, the uuid setting, the OS string and the production
        /// mode, and returns the server's list as deserialized. On any failure it returns a single
        /// SoftwareVersion whose description is "error" and whose other fields keep their defaults.
        /// </summary>
        public List<SoftwareVersion> check_version()
        { 
            Console.WriteLine("sending api request: " + version_url);
            var assem = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            List<SoftwareVersion> svList = new List<SoftwareVersion>();
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection values = new NameValueCollection();
                    values.Add("version", assem.ToString());
                    values.Add("otuuid", OTProgramTool.Properties.Settings.Default.uuid);
                    values.Add("os", Environment.OSVersion.ToString());
                    values.Add("mode", OTProgramTool.Properties.Settings.Default.ProductionMode.ToString()) ;
                    var response = client.UploadValues(CloudUrl(version_url), values);
                    var responseString = UTF8Encoding.UTF8.GetString(response);
                    Console.WriteLine("check_version: " + responseString);
                    return JsonConvert.DeserializeObject<List<SoftwareVersion>>(responseString);
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine("rest exception");
                Console.WriteLine(ee);
                SoftwareVersion sv = new SoftwareVersion();
                sv.description = "error";
                svList.Add(sv);
                return svList;
            }

        }
    }
}
