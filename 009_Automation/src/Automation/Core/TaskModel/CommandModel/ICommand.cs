using System;

namespace Automation.Core.TaskModel.CommandModel
{
    /// <summary>
    ///  Get, set and manipulate commands in tasks.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Gets/Sets the group name
        /// </summary>
        string Group { get; set; }
        /// <summary>
        /// Gets/Sets the command name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// API
        /// </summary>
        string API { get; set; }
        /// <summary>
        /// Gets/Sets the expert word
        /// </summary>
        string ExpertWord { get; set;}
        /// <summary>
        /// Gets the group caption
        /// </summary>
        string GroupCaption { get;}
        /// <summary>
        /// Gets the event data
        /// </summary>
        string EventData { get;}
        /// <summary>
        /// Gets the command caption
        /// </summary>
        string Caption { get;}
        /// <summary>
        /// Gets/Sets the command description
        /// </summary>
        string Description { get; set;}
        /// <summary>
        /// For record &amp; learn
        /// </summary>
        string FileEventData { get; set;}
        /// <summary>
        /// For record &amp; learn
        /// </summary>
        string CustomEventData { get; set;}
        /// <summary>
        /// Gets the command signature
        /// </summary>
        string Signature { get;}
        /// <summary>
        /// Gets the command input text
        /// </summary>
        string InputText { get;}
        /// <summary>
        /// Gets the full input text
        /// </summary>
        string FullInputText { get;}
        /// <summary>
        /// Gets/Sets whether breakpoint exists for the command.
        /// </summary>
        bool HasBreakPoint { get; set;}
        bool HasSnapPoint { get; set; }
        /// <summary>
        /// Gets/Sets WebBrowserSessionHook exists for the command.
        /// </summary>
        bool HasHook { get; set; }
        /// <summary>
        /// Gets/Sets whether the command disabled
        /// </summary>
        bool IsDisabled { get; set;}
        /// <summary>
        /// Gets whether snapping is allowed with the command
        /// </summary>
        bool AllowSnap { get;}
        /// <summary>
        /// Gets/Sets whether the command modified after playback
        /// </summary>
        bool IsModified { get;set;}
        /// <summary>
        /// Gets/Sets the parent task
        /// </summary>
        Task ParentTask { get; set; }
        /// <summary>
        /// Gets/Sets the command parameters
        /// </summary>
        CommandModel.ParameterModel.ParameterCollection Parameters { get; set; }
        /// <summary>
        /// Gets the license strength name of this command
        /// </summary>
        Shared.Enums.CertificateTypes UnderProductType { get;}
        /// <summary>
        /// Gets/Sets the command id
        /// </summary>
        string CommandID { get; set;}
        /// <summary>
        /// Initializes the parameter values for the command based on command name, product type
        /// </summary>
        void InitializeParameters();
        /// <summary>
        /// Gets the parameter value for the specified parameter name
        /// </summary>
        /// <param name="parameterName">parameter name</param>
        /// <returns>parameter value</returns>
        object GetParameter(string parameterName);
        /// <summary>
        /// Gets the parameter value for the specified parameter name
        /// </summary>
        /// <param name="parameterName">parameter name</param>
        /// <param name="underLayingObject">Return only the value or overall ParameterCollection</param>
        /// <returns>parameter value</returns>
        object GetParameter(string parameterName, bool underLayingObject);
        /// <summary>
        /// Sets the parameter value
        /// </summary>
        /// <param name="parameterName">parameter name</param>
        /// <param name="value">parameter value</param>
        /// <returns>'String.Empty' if no error occurs. If error occurs, then error message</returns>
        string SetParameter(string parameterName, object value);
        /// <summary>
        /// Gets the command input text
        /// </summary>
        /// <param name="withCommandName">whether the resulted text should be appended with command name</param>
        /// <returns>Input text in string format</returns>
        string GetInputText(bool withCommandName);
        /// <summary>
        /// Validates the command object
        /// </summary>
        /// <returns>'String.Empty' if the command object is valid. If error occurs, then error message.</returns>
        string Validate();
        /// <summary>
        /// Clone the current command object
        /// </summary>
        /// <returns></returns>
        Command Clone();
        /// <summary>
        /// Return the window indicator
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        TaskModel.WindowModel.Indicator GetWindowIndicator(TaskModel.WindowModel.WindowStructure window);
    }
}
