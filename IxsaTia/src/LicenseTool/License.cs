namespace IxsaTia.LicenseTool
{
    /// <summary>
    /// One licence as the licence service lists it (JSON, LicenseBaseUrl/licenses?MachineCode=):
    /// the licence type and the holder, which TransferUserData copies into each usage record.
    /// </summary>
    public class License
    {
        public int Type { get; set; }
        public string Surname { get; set; }
        public string GivenName { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
    }
}
