namespace DalsaVik
{
    /// <summary>
    /// Connection state that the image reader and writer consult. It is static because one
    /// device is attached at a time and every reader and writer of the session works on it.
    /// </summary>
    public static class frmGetConnection
    {
        /// <summary>
        /// The board revision of the attached controller, as a hardware_rev_type value; it picks
        /// the layout that cfReadS19 decodes with.
        /// </summary>
        public static int s32_hardware_rev = (int)hardware_rev_type.NONE_TYPE;

        /// <summary>
        /// When true the intermediate S19 and XML files stay in the working directory, so that a
        /// transfer can be checked afterwards.
        /// </summary>
        public static bool b_save_temp_files = false;
    }
}
