/*
 * Reads a C3 configuration, held as S19 record lines with 16 data bytes each, into a C4 XML
 * document that already holds the template's nodes. DecodeC3ConfigurationFile names each C3 field
 * by a location string from the DataElementFileLocations resources and each C4 target by an XPath,
 * and hands the pair to decode_element. decode_element turns the location and the element index
 * into one byte offset with get_c3_byte, reads text or a big-endian number with get_c3_number,
 * maps references through the adjust functions and stores the result with SetNodeValue. Whether a
 * node gets text or a number follows from its schema type, so the target nodes are expected to
 * carry schema information.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using norriTec.Configurator.Centurion.C3ToC4ConversionUtility.Resources;

namespace norriTec.Configurator.Centurion.C3ToC4ConversionUtility
{
    public static partial class C3ToC4Converter
    {
        /// <summary>
        /// The four prefixes end in a slash so that group and element names can be appended
        /// straight onto them.
        /// </summary>
        private const string versions_path = "/configuration/system_versions/";
        private const string static_path = "/configuration/static_configuration/";
        private const string dynamic_path = "/configuration/dynamic_configuration/";
        private const string hmi_path = "/configuration/hmi_config/";

        /// <summary>
        /// Fills the C4 template from the records of a C3 file. The C3 file holds 20 analog inputs
        /// and 16 thermocouples (its analogs 21..36, see adjust_analog_offset), so the C4 inputs
        /// past those keep the template's values. Controller_Name, XML_Version_Number, Size_Of_*
        /// and Checksum describe the C3 image and are not carried over: the program picks the
        /// schema by xml_version_number, DalsaVik splits the image by the sizes and computes the
        /// checksum when it writes, so the template's C4 values stay.
        /// </summary>
        private static void DecodeC3ConfigurationFile(ArrayList configLines, ref XmlDocument doc)
        {
            // Elements whose C4 name is the C3 name in lower case.
            decode_elements(configLines, doc, versions_path, "Configurator_Version", "Date_Year", "Date_Month", "Date_Day", "Date_Hour", "Date_Minute", "Date_Second", "Configuration_Description");
            // Each name here is both the resource key of its C3 location and, lower-cased, the
            // node name under the group passed in.
            decode_elements(configLines, doc, static_path + "misc_bytes_data/", "Startup_Flags", "Startup_Options_Flags", "Temperature_Units", "RPM_Control_Output",
                "Remote_Start_Digital_Input", "Remote_Stop_Digital_Input", "Remote_Reset_Digital_Input", "Remote_Enable_Digital_Input", "Remote_Start_Setpoint", "Remote_Stop_Setpoint",
                "Start_Annunciation", "Running_Annunciation", "Loaded_Annunciation", "Alarm_Annunciation", "Shutdown_Annunciation", "ESD_Event_Annunciation", "Core_MPU_Teeth", "Exp_MPU_Teeth");
            decode_elements(configLines, doc, static_path + "sequences/", "Crank_Attempts", "Crank_Output", "Fuel_Output", "Ignition_Output", "Lube_Output", "Motor_On_Output", "Preheat_Output");
            decode_elements(configLines, doc, dynamic_path + "misc/", "Cooldown_RPM", "Run_Loaded_RPM", "Wait_To_Load_RPM", "Warmup_RPM",
                "Core_Temperature_Offset_1", "Core_Temperature_Offset_2", "Exp_Temperature_Offset_1", "Exp_Temperature_Offset_2");
            decode_elements(configLines, doc, dynamic_path + "digital_outputs/", "Digital_Output_Type_1_To_16");

            // In-use bytes: the C4 group is the name up to "_in_use", as in faults_in_use/faults_in_use_1_to_8.
            ArrayList in_use = new ArrayList(new string[] { "Digital_Inputs_In_Use_1_To_8", "Digital_Inputs_In_Use_9_To_16", "Digital_Inputs_In_Use_17_To_24", "Digital_Inputs_In_Use_25_To_32",
                "Digital_Outputs_In_Use_1_To_8", "Digital_Outputs_In_Use_9_To_16", "Analog_Inputs_In_Use_1_To_8", "Analog_Inputs_In_Use_9_To_16", "Analog_Inputs_In_Use_17_To_24", "Analog_Inputs_In_Use_25_To_32",
                "Analog_Outputs_In_Use_1_To_6", "Maintenance_Timers_In_Use_1_To_8", "Maintenance_Timers_In_Use_9_To_10", "States_In_Use_1_To_8", "States_In_Use_9_To_16", "States_In_Use_17_To_23" });
            // first runs 1, 9, ..., 121, so the 16 passes add Faults_In_Use_1_To_8 through
            // Faults_In_Use_121_To_128 and the same ranges for setpoints, one in-use element for
            // each eight of the 128 faults and 128 setpoints.
            for (int first = 1; first < 128; first = first + 8)
            {
                in_use.Add(string.Format("Faults_In_Use_{0}_To_{1}", first, first + 7));
                in_use.Add(string.Format("Setpoints_In_Use_{0}_To_{1}", first, first + 7));
            }
            foreach (string name in in_use)
            {
                string element = name.ToLower();
                // "_in_use" has seven characters, so the substring keeps the name up to and
                // including it: "analog_inputs_in_use_9_to_16" goes to
                // static_configuration/analog_inputs_in_use/analog_inputs_in_use_9_to_16. The
                // resource key keeps the original casing of the name.
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString(name), static_path + element.Substring(0, element.IndexOf("_in_use") + 7) + "/" + element, 1, null);
            }
            // first takes 1, 9, 17 and 25, and Math.Min caps the last range at 26, which gives
            // 1_To_8, 9_To_16, 17_To_24 and 25_To_26. The C3 key says Temperature while the C4
            // group says thermocouple.
            for (int first = 1; first < 26; first = first + 8)
            {
                string range = string.Format("{0}_To_{1}", first, Math.Min(first + 7, 26));
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString("Temperature_Inputs_In_Use_" + range), static_path + "thermocouple_inputs_in_use/thermocouple_inputs_in_use_" + range.ToLower(), 1, null);
            }
            // These four in-use groups have C4 names that differ from their C3 names, so they are
            // listed one by one and do not go through the loop above.
            decode_element(configLines, doc, DataElementFileLocations.Control_Loops_In_Use_1_To_6, static_path + "pid_in_use/pid_in_use_1_to_6", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Control_Outputs_In_Use_Type_1_1_To_8, static_path + "control_outputs_in_use/control_outputs_in_use_1_to_8", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Control_Outputs_In_Use_Type_2_1_To_8, static_path + "control_outputs_in_use_type2/control_outputs_in_use_type2_1_to_8", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Control_Outputs_In_Use_Type_2_9_To_16, static_path + "control_outputs_in_use_type2/control_outputs_in_use_type2_9_to_16", 1, null);

            // misc bytes
            decode_element(configLines, doc, DataElementFileLocations.Misc_Bytes_Misc_Flags_1, static_path + "misc_bytes_data/misc_flags_1", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Misc_Bytes_Misc_Flags_2, static_path + "misc_bytes_data/misc_flags_2", 1, null);
            // The RPM source is an analog number, so it takes the analog mapping, while the two
            // signals below take the signal mapping.
            decode_element(configLines, doc, DataElementFileLocations.RPM_Source_Analog, static_path + "misc_bytes_data/rpm_source", 1, adjust_analog_offset);
            decode_element(configLines, doc, DataElementFileLocations.Crank_Failure_Signal, static_path + "misc_bytes_data/crank_end_zero_RPM_error_signal", 1, adjust_signal_offset);
            decode_element(configLines, doc, DataElementFileLocations.Unexpected_Start_Signal, static_path + "misc_bytes_data/unexpected_start_signal", 1, adjust_signal_offset);

            // analog inputs and thermocouples; the texts come from the analog array (the places
            // of AI_Port_Description and TI_Port_Description), where C3 analog 20 + n is thermocouple n
            for (int n = 1; n <= 20; n++)
            {
                // Texts come from get_analog_array_leading_text by analog number and are set
                // directly, not through decode_element, so the schema type of these nodes plays no
                // part here.
                SetNodeValue(doc, hmi_path + "analog_input_strings/analog_input_" + n, get_analog_array_leading_text(configLines, n));
                // The unit is element n of the AI_Units location. get_c3_number reads it as a
                // number and hands it to analog_units_lookup, whose result becomes the node's
                // value.
                SetNodeValue(doc, hmi_path + "analog_input_units/analog_input_unit_" + n, analog_units_lookup(get_c3_number(configLines, DataElementFileLocations.AI_Units, n)));
            }
            for (int n = 1; n <= 16; n++)
            {
                // The analog texts above pass n as it is. Here the text is looked up with 20 + n
                // only after adjust_analog_offset, the same mapping the setpoint and PID analog
                // references use.
                SetNodeValue(doc, hmi_path + "thermocouple_input_strings/thermocouple_input_" + n, get_analog_array_leading_text(configLines, adjust_analog_offset(20 + n)));
            }
            // With count 20, {0} runs 1..20 and each step moves by the location's stride, so one
            // location reads the same field for every analog input. Flags and decimal places go to
            // the static section, and the scaling values go to the dynamic section.
            decode_element(configLines, doc, DataElementFileLocations.Analog_Input_Type, static_path + "analog_inputs/analog_input{0}/flags", 20, null);
            decode_element(configLines, doc, DataElementFileLocations.AI_Decimal_Places, static_path + "analog_inputs/analog_input{0}/decimal_places", 20, null);
            decode_element(configLines, doc, DataElementFileLocations.AI_Raw_Offset, dynamic_path + "analog_inputs/analog_input{0}/raw_offset", 20, null);
            decode_element(configLines, doc, DataElementFileLocations.AI_Raw_Span, dynamic_path + "analog_inputs/analog_input{0}/raw_span", 20, null);
            decode_element(configLines, doc, DataElementFileLocations.AI_Min_Output, dynamic_path + "analog_inputs/analog_input{0}/translated_minimum", 20, null);
            decode_element(configLines, doc, DataElementFileLocations.AI_Max_Output, dynamic_path + "analog_inputs/analog_input{0}/translated_maximum", 20, null);
            decode_element(configLines, doc, DataElementFileLocations.AI_Moving_Average, dynamic_path + "analog_inputs/analog_input{0}/moving_average", 20, null);
            // The thermocouple entries use count 16, matching the 16 thermocouples the C3 file
            // holds.
            decode_element(configLines, doc, DataElementFileLocations.TI_Type, dynamic_path + "thermocouple_inputs/thermocouple{0}/type", 16, null);
            decode_element(configLines, doc, DataElementFileLocations.TI_Offset, dynamic_path + "thermocouple_inputs/thermocouple{0}/adjustment", 16, null);

            // analog outputs
            decode_element(configLines, doc, DataElementFileLocations.Type, static_path + "analog_outputs/analog_output{0}/flags", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Decimal_Places, static_path + "analog_outputs/analog_output{0}/decimal_places", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.AO_Min_Output, dynamic_path + "analog_outputs/analog_output{0}/raw_offset", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.AO_Max_Output, dynamic_path + "analog_outputs/analog_output{0}/raw_span", 6, null);

            // faults
            decode_element(configLines, doc, DataElementFileLocations.Fault_Clear, static_path + "faults/fault{0}/clear_type", 128, null);
            decode_element(configLines, doc, DataElementFileLocations.Fault_Type, static_path + "faults/fault{0}/action", 128, null);
            decode_element(configLines, doc, DataElementFileLocations.Signal, static_path + "faults/fault{0}/signal", 128, adjust_signal_offset);
            // The timer class fills the dynamic faults/fault{0} node itself, not a child, after
            // adjust_class_offset has mapped it.
            decode_element(configLines, doc, DataElementFileLocations.Timer_Class, dynamic_path + "faults/fault{0}", 128, adjust_class_offset);

            // setpoints
            decode_element(configLines, doc, DataElementFileLocations.Analog_Base, static_path + "setpoints/setpoint{0}/analog_base", 128, adjust_analog_offset);
            decode_element(configLines, doc, DataElementFileLocations.Direction, static_path + "setpoints/setpoint{0}/get_flag", 128, null);
            decode_element(configLines, doc, DataElementFileLocations.Setpoint_Setpoint_Value, dynamic_path + "setpoints/setpoint{0}", 128, null);
            // Only 32 setpoint timers are read, fewer than the 128 setpoints.
            decode_element(configLines, doc, DataElementFileLocations.Delay_Settings, dynamic_path + "setpoint_timers/setpoint_timer{0}", 32, null);

            // states
            decode_element(configLines, doc, DataElementFileLocations.Permissive_Signal, static_path + "states/state{0}", 23, adjust_signal_offset);
            decode_element(configLines, doc, DataElementFileLocations.Timer_Seconds, dynamic_path + "states/state{0}/state_timer", 23, null);
            // States 1..22 each have their own key, Control_Output_Percent_1 to _22. The state
            // number is concatenated into the path, so {0} only indexes the 16 settings. State 23
            // gets no settings from this loop.
            for (int state = 1; state <= 22; state++)
            {
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString("Control_Output_Percent_" + state), dynamic_path + "states/state" + state + "/control_output_setting{0}", 16, null);
            }

            // control outputs
            decode_element(configLines, doc, DataElementFileLocations.Control_Output_Type, static_path + "control_outputs/control_output{0}/control_output_type", 6, null);
            for (int output = 1; output <= 4; output++)
            {
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString("Output_" + output), static_path + "control_outputs/control_output{0}/output" + output, 6, null);
            }
            // The override signals that hold an output fully loaded or fully unloaded are signal
            // references and take the signal mapping.
            decode_element(configLines, doc, DataElementFileLocations.Max_Output_Limit_Signal, static_path + "control_outputs/control_output{0}/override_signal_fully_loaded", 6, adjust_signal_offset);
            decode_element(configLines, doc, DataElementFileLocations.Min_Output_Limit_Signal, static_path + "control_outputs/control_output{0}/override_signal_fully_unloaded", 6, adjust_signal_offset);
            // The 10 type2 control outputs each fill one node, read from the Output_11 location
            // with its stride.
            decode_element(configLines, doc, DataElementFileLocations.Output_11, static_path + "control_outputs_type2/control_output_type2_{0}", 10, null);
            // The timing and rate fields below are plain numbers and keep their C3 values.
            decode_element(configLines, doc, DataElementFileLocations.Increase_Sample_Time, dynamic_path + "control_outputs/control_output{0}/increase_off_time", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Decrease_Sample_Time, dynamic_path + "control_outputs/control_output{0}/decrease_off_time", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Increase_Max_On_Time, dynamic_path + "control_outputs/control_output{0}/increase_max_on_time", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Decrease_Max_On_Time, dynamic_path + "control_outputs/control_output{0}/decrease_max_on_time", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Increase_Rate_of_Change, dynamic_path + "control_outputs/control_output{0}/trans_rate_of_inc", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Decrease_Rate_of_Change, dynamic_path + "control_outputs/control_output{0}/trans_rate_of_dec", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Increase_Changeover_Pulse_On_Time, dynamic_path + "control_outputs/control_output{0}/inc_on_time_dec_to_inc", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Increase_Changeover_Pulse_Off_Time, dynamic_path + "control_outputs/control_output{0}/inc_off_time_dec_to_inc", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Decrease_Changeover_Pulse_On_Time, dynamic_path + "control_outputs/control_output{0}/dec_on_time_inc_to_dec", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Decrease_Changeover_Pulse_Off_Time, dynamic_path + "control_outputs/control_output{0}/dec_off_time_inc_to_dec", 6, null);

            // PIDs
            decode_element(configLines, doc, DataElementFileLocations.Enable_Type, static_path + "pids/pid{0}/enable_type", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Mode_Flag, static_path + "pids/pid{0}/reverse_action_mode_flag", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Feedback_Base, static_path + "pids/pid{0}/feedback_analog_base", 6, adjust_analog_offset);
            decode_element(configLines, doc, DataElementFileLocations.Setpoint_Analog_Base, static_path + "pids/pid{0}/setpoint_analog_base", 6, adjust_analog_offset);
            // Each PID has three overrides. The latch and release are signals and take the signal
            // mapping, while the ramp amount and ramp time stay as read.
            for (int signal = 1; signal <= 3; signal++)
            {
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString("Override_Latch_" + signal), static_path + "pids/pid{0}/override_signal" + signal + "_latch", 6, adjust_signal_offset);
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString("Override_Release_" + signal), static_path + "pids/pid{0}/override_signal" + signal + "_release", 6, adjust_signal_offset);
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString("Override_Ramp_Amount_" + signal), dynamic_path + "pids/pid{0}/override" + signal + "_ramp_amount", 6, null);
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString("Override_Ramp_Time_" + signal), dynamic_path + "pids/pid{0}/override" + signal + "_ramp_time_250ms", 6, null);
            }
            decode_element(configLines, doc, DataElementFileLocations.Proportional, dynamic_path + "pids/pid{0}/proportional", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Integral, dynamic_path + "pids/pid{0}/integral", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Derivative, dynamic_path + "pids/pid{0}/derivative", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Deadband, dynamic_path + "pids/pid{0}/deadband", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.PID_Setpoint_Value, dynamic_path + "pids/pid{0}/setpoint", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Ramp_Time, dynamic_path + "pids/pid{0}/ramp_time_250ms", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Max_Output, dynamic_path + "pids/pid{0}/maximum_output", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Min_Output, dynamic_path + "pids/pid{0}/minimum_output", 6, null);

            // dynamic misc, digital inputs and timers
            decode_element(configLines, doc, DataElementFileLocations.Baud_Rate, dynamic_path + "misc/baud_rate_port1", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Modbus_Address, dynamic_path + "misc/port1_address", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Modbus_Reply_Delay, dynamic_path + "misc/modbus_reply_delay_port1", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Digital_Inputs_NC_1_To_16, dynamic_path + "digital_inputs/normally_closed_1_to_16", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Digital_Inputs_NC_17_To_32, dynamic_path + "digital_inputs/normally_closed_17_to_32", 1, null);
            // The 32 debounce timers go to the C4 no_flow_timer nodes, and the 10 maintenance
            // hours go to timer1..timer10.
            decode_element(configLines, doc, DataElementFileLocations.Debounce_Timer, dynamic_path + "digital_inputs/no_flow_timer{0}", 32, null);
            decode_element(configLines, doc, DataElementFileLocations.Hours, dynamic_path + "maintenance_timers/timer{0}", 10, null);
            // The resource key is Timer_Seconds_ plus the timer name. The node is timer_ plus the
            // name in lower case, so Test goes to global_timers/timer_test.
            foreach (string timer in new string[] { "A", "B1", "B2", "C1", "C2", "NF", "Test" })
            {
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString("Timer_Seconds_" + timer), dynamic_path + "global_timers/timer_" + timer.ToLower(), 1, null);
            }
            foreach (string timer in new string[] { "Fuel_On_Delay", "Ignition_Off_Delay", "Ignition_On_Delay", "S1", "S2", "S3", "S4" })
            {
                // Only the two-character names get the timer_ prefix. S1 goes to
                // sequence/timer_s1, while Fuel_On_Delay goes to sequence/fuel_on_delay.
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString("Timer_Seconds_" + timer), dynamic_path + "sequence/" + (timer.Length == 2 ? "timer_" : "") + timer.ToLower(), 1, null);
            }

            // HMI texts and settings
            decode_element(configLines, doc, DataElementFileLocations.DI_Port_Description, hmi_path + "digital_input_strings/digital_input_{0}", 32, null);
            decode_element(configLines, doc, DataElementFileLocations.DO_Port_Description, hmi_path + "digital_output_strings/digital_output_{0}", 16, null);
            decode_element(configLines, doc, DataElementFileLocations.AO_Port_Description, hmi_path + "analog_output_strings/analog_output_{0}", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Control_Output_Description, hmi_path + "control_output_strings/control_output_{0}", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.Control_Output_Type2_Description, hmi_path + "control_output_strings_type2/control_output_type2_{0}", 10, null);
            decode_element(configLines, doc, DataElementFileLocations.Core_MPU_Description, hmi_path + "mpu_strings/core_mpu", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Exp_MPU_Description, hmi_path + "mpu_strings/exp_mpu", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Maint_Timer_Description, hmi_path + "maintenance_timer_strings/maintenance_timer_{0}", 10, null);
            decode_element(configLines, doc, DataElementFileLocations.PID_Description, hmi_path + "pid_strings/pid_{0}", 6, null);
            decode_element(configLines, doc, DataElementFileLocations.State_Description, hmi_path + "state_strings/state_{0}", 23, null);
            decode_element(configLines, doc, DataElementFileLocations.Fault_Description, hmi_path + "fault_strings/fault_{0}", 128, null);
            decode_element(configLines, doc, DataElementFileLocations.Setpoint_Description, hmi_path + "setpoint_strings/setpoint_{0}", 128, null);
            // Passwords take the same route, so they become text or a number by their schema type
            // alone.
            decode_element(configLines, doc, DataElementFileLocations.Standard_Password, hmi_path + "passwords/standard_password", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Superuser_Password, hmi_path + "passwords/super_user_password", 1, null);
            decode_element(configLines, doc, DataElementFileLocations.Default_Customer_Screen, hmi_path + "customer_screens/default_customer_screen", 1, null);

            // customer screens; the fields show analogs, so they take the analog numbering
            decode_element(configLines, doc, DataElementFileLocations.Screen_Type, hmi_path + "customer_screens/customer_screen_{0}/type_screen", 9, null);
            decode_element(configLines, doc, DataElementFileLocations.Label, hmi_path + "customer_screens/customer_screen_{0}/label", 9, null);
            decode_element(configLines, doc, DataElementFileLocations.Input_Count, hmi_path + "customer_screens/customer_screen_{0}/input_count", 9, null);
            decode_element(configLines, doc, DataElementFileLocations.Register_Offset, hmi_path + "customer_screens/customer_screen_{0}/register_offset", 9, null);
            for (int field = 1; field <= 4; field++)
            {
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString("Field_" + field + "_Abbreviation"), hmi_path + "customer_screens/customer_screen_{0}/field_" + field + "_abbreviation", 9, null);
            }
            for (int field = 1; field <= 20; field++)
            {
                // Each of the 20 fields holds an analog reference, so it gets adjust_analog_offset
                // like the other analog numbers.
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString("Screen_Input_Signal_" + field), hmi_path + "customer_screens/customer_screen_{0}/fields/field_" + field, 9, adjust_analog_offset);
            }
        }

        /// <summary>
        /// Decodes the elements of one C4 group whose names are the C3 names in lower case.
        /// </summary>
        private static void decode_elements(ArrayList configLines, XmlDocument doc, string group_path, params string[] names)
        {
            // "Crank_Attempts" with the group static_configuration/sequences/ reads the
            // Crank_Attempts location and sets static_configuration/sequences/crank_attempts. The
            // path has no {0}, so it stays as it is for the one pass.
            foreach (string name in names)
            {
                decode_element(configLines, doc, DataElementFileLocations.ResourceManager.GetString(name), group_path + name.ToLower(), 1, null);
            }
        }

        /// <summary>
        /// Sets count nodes ({0} in node_path is 1..count) from the C3 file. location is
        /// "record,position,length,stride": the record (line of the file), the character where the
        /// first element starts (10 is the record's first data byte), its length in bytes, and the
        /// bytes from one element to the next. String nodes get the text, other nodes the number,
        /// big-endian, passed through adjust when one is given.
        /// </summary>
        private static void decode_element(ArrayList configLines, XmlDocument doc, string location, string node_path, int count, Func<int, int> adjust)
        {
            // The length is read once. Every element of a location has the same size, and the
            // stride only moves the start.
            int length = Convert.ToInt32(location.Split(',')[2]);
            for (int n = 1; n <= count; n++)
            {
                // string.Format leaves a path without {0} unchanged, which is how the count-1
                // calls address a single node.
                string path = string.Format(node_path, n);
                XmlNode node = doc.SelectSingleNode(path);
                string value;
                // The node's schema type chooses between the text reading and the number reading,
                // so this relies on the document carrying schema info for the target.
                if (node != null && node.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.String)
                {
                    // The absolute byte is split back into a record and a character. Byte 89 is
                    // record 89 / 16 = 5 at character 10 + (89 % 16) * 2 = 28, the same place the
                    // number reader would start.
                    int c3_byte = get_c3_byte(location, n);
                    value = get_text_from_s19_record(configLines, c3_byte / 16, 10 + (c3_byte % 16) * 2, length);
                }
                else
                {
                    int number = get_c3_number(configLines, location, n);
                    // adjust sees the unsigned value before the signed reading below, so a mapping
                    // function gets 65535 and not -1.
                    if (adjust != null) number = adjust(number);
                    // Signed nodes take the two bytes as two's complement, so FFFF is -1.
                    if (node != null && node.SchemaInfo.SchemaType.TypeCode == XmlTypeCode.Short) number = (short)number;
                    value = number.ToString();
                }
                // Text and numbers both reach the node as strings through SetNodeValue.
                SetNodeValue(doc, path, value);
            }
        }

        /// <summary>
        /// Counts the file as one run of 16 data bytes per record and returns where element n of
        /// location starts in it. Record 344 at position 18 is byte 344 * 16 + 4.
        /// </summary>
        private static int get_c3_byte(string location, int n)
        {
            // The fields are record, position, length and stride. Length plays no part in where an
            // element starts.
            string[] fields = location.Split(',');
            // Two hex characters make one byte, hence (position - 10) / 2. For "5,12,2,4" and n =
            // 3 this gives 5 * 16 + 1 + 2 * 4 = 89.
            return Convert.ToInt32(fields[0]) * 16 + (Convert.ToInt32(fields[1]) - 10) / 2 + (n - 1) * Convert.ToInt32(fields[3]);
        }

        /// <summary>
        /// Reads element n of location as an unsigned big-endian number; it may continue into the
        /// next record.
        /// </summary>
        private static int get_c3_number(ArrayList configLines, string location, int n)
        {
            int c3_byte = get_c3_byte(location, n);
            int number = 0;
            // Each pass folds in one more byte, front to back, so the bytes 01 2C give 1 * 256 +
            // 44 = 300. Four bytes fill the int, so longer lengths do not fit.
            for (int i = c3_byte; i < c3_byte + Convert.ToInt32(location.Split(',')[2]); i++)
            {
                // i / 16 picks the record and i % 16 the byte within it. When byte 95 at the end
                // of record 5 is followed by byte 96, reading moves on to the first data byte of
                // record 6 without a gap.
                number = number * 256 + Convert.ToInt32(((string)configLines[i / 16]).Substring(10 + (i % 16) * 2, 2), 16);
            }
            return number;
        }
    }
}
