/// <summary>XPath pieces, attribute names and messages of the catalogue reference readers (REF, REFSWT, SWT).</summary>
internal static class VelleVelStrings
{
    // A reference target is the NAM of a catalogue node: OQ/OB + target + CQ/CB selects it.
    internal const string OQ = "//CMD[@NAM='";
    internal const string CQ = "']";
    internal const string OB = "//CMD[@NAM='";
    internal const string CB = "']";
    // REFS[0|1] + target + REFS[2|3] selects the node that carries the certificate of the target.
    internal static readonly string[] REFS = { "//CMD[@NAM='", "//CMD[@NAM='", "']", "']" };
    internal const string COMMAND = "CMD";
    internal const string EVENT = "EVT";
    internal const string CERTIFICATETYPE = "CTYP";
    internal const string CERTIFICATEACTIONSTATUS = "CSTS";
    internal const string LBL_DEFAULT_INDEX = "0";
    internal const string LBL_DOT = ".";
    internal const string LBL_CLOSE_BRACE = ")";
    internal const string LBL_AVAILABLE_REFSWT_EMPTY = "The reference switch has no references.";
    internal const string LBL_ERROR_EXTRACTING_COMMAND = " Error extracting the command (";
    internal const string LBL_ERROR_EXTRACTING_COMMANDS = "Error extracting the commands: ";
    internal const string LBL_ERROR_EXTRACTING_PARAMS = ": error extracting its parameters: ";
    internal const string LBL_ERROR_EXTRACTING_REFERENCE = "Error extracting the reference (";
    internal const string LBL_ERROR_EXTRACTING_RUNTIME_PARAMETERS = ": error extracting its run-time parameters: ";
    internal const string LBL_ERROR_EXTRACTING_SWITCH = "Error extracting the switch (";
    internal const string LBL_ERROR_IN_EXTRACTING_PARAM = " (error extracting a parameter)";
    internal const string LBL_ERROR_PROCESSING_SWT = "Error processing the reference switch.";
    internal const string LBL_EXCEPTION_EXTRACTING_COMMANDS = "Exception extracting the commands: ";
    internal const string LBL_EXCEPTION_EXTRACTING_EVENT_REF = "Exception extracting the event reference (";
    internal const string LBL_EXCEPTION_EXTRACTING_REF = "Exception extracting the reference (";
    internal const string LBL_VALUE_PARAM_INVALID = "The reference switch value is invalid.";
    internal const string SWT_OPTION_VALUE = "Switch option ";
}
