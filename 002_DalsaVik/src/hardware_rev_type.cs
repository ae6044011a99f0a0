namespace DalsaVik
{
    /// <summary>
    /// Members after NONE_TYPE take implicit sequential values, so reordering or inserting changes
    /// the codes of every later revision. UNKNOWN_TYPE is last and gets the highest value; adding
    /// members before it also moves it.
    /// </summary>
    public enum hardware_rev_type
    {
        NONE_TYPE = 0,			/* nothing found */

        REV_A_B_TYPE_V190_OR_LESS,		/* Revision A or B board, flash(and/or ctrl bd)(pre-v2.0.0.0) */
        /* - good= 64x64 dot, 8-light Dimmer board, REMINDER LOOP ON CTRL BD IGNORED  */

        REV_A_B_TYPE_V200_PLUS,		/* Revision A or B board flash(and/or ctrl bd)(v2.0.0.0+) */
        /* - good= 64x64 dot, 8-light Dimmer board, 4-light Automotive board, REMINDER LOOP ON CTRL BD ENFORCED  */

        REV_C_PLUS_TYPE,				/* Robot controller board type C or higher, MVIEW */
        /* - good= 64x64 dot, 8-light Dimmer board, 4-light Automotive board, 128x64 HMI LCD, 1 extra discrete light on Robot Ctrl bd, ESO Light board, 115kbaud link to MVIEW */

        REV_C_OLD_CONFIGURATION,		/* Robot controller board type C or higher, MVP+ Power Supply with Extra feature configuration to be upgraded to full capacity configuration */

        MVIEW_HMI,			/* MVIEW HMI board */

        UNKNOWN_TYPE,
    }
}
