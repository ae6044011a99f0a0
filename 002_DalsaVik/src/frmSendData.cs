namespace DalsaVik
{
    /// <summary>
    /// End addresses of the last image that cfWriteS19 wrote, one per region, so that a send
    /// stops at the end of the data instead of at the end of the region.
    /// </summary>
    public static class frmSendData
    {
        public static int s32_end_hmi_record_address = 0;
        public static int s32_end_ctl_record_address = 0;
        public static int s32_end_m2w_record_address = 0;
    }
}
