namespace OTProgramTool
{
    /// <summary>
    /// One entry of the version list the cloud returns for check_version. An id of 0 means the
    /// program is up to date, -1 a development build; description "error" marks a failed check.
    /// </summary>
    public class SoftwareVersion
    {
        public int id;
        public string description;
    }
}
