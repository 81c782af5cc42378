using System.Collections.Generic;

namespace OTProgramTool.beans
{
    /// <summary>
    /// The record of one programming run that RestCommunicator.send_otdata uploads as JSON.
    /// </summary>
    public class OTdata
    {
        /// <summary>
        /// "ok" or "error".
        /// </summary>
        public string status;
        public string error_code;
        /// <summary>
        /// Address and value of each write made to the driver.
        /// </summary>
        public Dictionary<int, int> memory_map = new Dictionary<int, int>();
        /// <summary>
        /// The values programmed, keyed like the log columns.
        /// </summary>
        public Dictionary<string, string> programming_options = new Dictionary<string, string>();
        public string auth_token;
        public int company_id;

        public OTdata()
        {
        }

        /// <summary>
        /// Deep copy, so the source can be cleared while the copy is still being sent.
        /// </summary>
        public OTdata(OTdata source)
        {
            status = source.status;
            error_code = source.error_code;
            auth_token = source.auth_token;
            company_id = source.company_id;
            clone_memory_map(source.memory_map);
            clone_programming_options(source.programming_options);
        }

        /// <summary>
        /// Empties the record for the next run.
        /// </summary>
        public void clear()
        {
            status = null;
            error_code = null;
            memory_map.Clear();
            programming_options.Clear();
        }

        public void clone_memory_map(Dictionary<int, int> map)
        {
            memory_map = new Dictionary<int, int>(map);
        }

        public void clone_programming_options(Dictionary<string, string> options)
        {
            programming_options = new Dictionary<string, string>(options);
        }
    }
}
