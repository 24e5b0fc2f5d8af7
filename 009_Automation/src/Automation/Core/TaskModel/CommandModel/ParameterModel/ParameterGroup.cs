namespace Automation.Core.TaskModel.CommandModel.ParameterModel
{
    /// <summary>Prefixes of parameter values that name resources.</summary>
    public static class ParameterGroup
    {
        /// <summary>Prefix of remote (global) avatar resources.</summary>
        public const string RDR = "RDR";
    }
}
