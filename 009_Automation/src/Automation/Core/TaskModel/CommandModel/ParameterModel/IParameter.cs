using System;
using System.Collections.Generic;

namespace Automation.Core.TaskModel.CommandModel.ParameterModel
{
    /// <summary>
    /// Control the value of parameter
    /// </summary>
    public interface IParameter
    {
        /// <summary>
        /// Id of the parameter
        /// </summary>
        int ID { get; set; }
        /// <summary>
        /// Gets/Sets the parameter name
        /// </summary>
        string Name { get; set;}
        /// <summary>
        /// Gets/Sets the parameter caption
        /// </summary>
        string Caption { get; set;}
        /// <summary>
        /// Gets/Sets the parameter expert word caption
        /// </summary>
        string ExpertWord { get; set;}
        /// <summary>
        /// Gets/Sets the parameter value
        /// </summary>
        object Value { get; set;}
        /// <summary>
        /// Gets/Sets the base value.
        /// </summary>
        Automation.Core.BaseObjects.IBaseObject BaseValue { get; set;}
        /// <summary>
        /// Gets/Sets the parameter type
        /// </summary>
        Shared.Enums.BaseObjectsTypes Type { get; set;}
        /// <summary>
        /// Gets/Sets whether the parameter visible inprocesseditor
        /// </summary>
        bool Visible { get;set;}
        /// <summary>
        /// Gets/Sets whether the parameter optional
        /// </summary>
        bool Optional { get; set;}
        /// <summary>
        /// Gets/Sets whether the parameter support f2 variable selection.
        /// </summary>
        bool F2Support { get; set;}
        /// <summary>
        /// Gets/Sets whether to show the textbox/variable control as memo in editor.
        /// </summary>
        bool Memo { get;set;}
        /// <summary>
        /// Gets/Sets the default value of the parameter.
        /// </summary>
        object DefaultValue { get; set;}
        /// <summary>
        /// Gets/Sets the extension if the type is <see cref="Automation.Core.Shared.Enums.BaseObjectsTypes.FileExplorerObject"/>.
        /// </summary>
        string Extension { get; set; }
        /// <summary>
        /// Tries to set the given value to the parameter. If the given value is not of valid type then a error message is returned.
        /// </summary>
        /// <param name="value">the value</param>
        /// <returns>'String.Empty' if no error occurs. If error occurs, then error message.</returns>
        string TryValue(object value);
        /// <summary>
        /// Validates the parameter object
        /// </summary>
        /// <returns>'String.Empty' if the parameter object is valid. If error occurs, then error message.</returns>
        string Validate();
        /// <summary>
        /// Clone the current parameter object
        /// </summary>
        /// <returns></returns>
        Parameter Clone();
        /// <summary>
        /// Gets all the defined enum values in key value pair.
        /// </summary>
        /// <param name="isAstrictRequired">True, if strict enum name should be given. False, enum value or enum name is enough.</param>
        /// <returns></returns>
        System.Collections.Generic.Dictionary<string, string> GetEnumValues(bool isAstrictRequired = true);
    }
}
