using System;
using System.Linq;

namespace Automation.Core.TaskModel.VariableModel
{
    /// <summary>
    /// Control the task variables
    /// </summary>
    public interface IVariable
    {
        /// <summary>
        /// Gets/Sets the variable name
        /// </summary>
        string Name { get; set;}
        /// <summary>
        /// Gets/Sets the variable type
        /// </summary>
        Variable.Types Type { get; set;}
        /// <summary>
        /// Gets/Sets the variable value type
        /// </summary>
        Variable.ValueTypes ValueType { get; set;}
        /// <summary>
        /// Gets/Sets the random type
        /// </summary>
        Variable.RandomTypes RandomType { get; set;}
        /// <summary>
        /// Gets/Sets Whether needs random
        /// </summary>
        bool MakeRandom { get; set;}
        /// <summary>
        /// Gets/Sets whether the variable is a regular expression
        /// </summary>
        bool RegularExpression { get; set;}
        /// <summary>
        /// Gets/Sets the resulting random string length
        /// </summary>
        int RandomStringLength { get; set;}
        /// <summary>
        /// Gets/Sets the random range number from
        /// </summary>
        int RandomNoRangeFrom { get; set;}
        /// <summary>
        /// Gets/Sets the random range number to
        /// </summary>
        int RandomNoRangeTo { get; set;}
        /// <summary>
        /// Gets/Sets the variable value
        /// </summary>
        object Value { get; set;}
        /// <summary>
        /// Gets/Sets the row name
        /// </summary>
        string RowName { get; set;}
        /// <summary>
        /// Gets/Sets the column name
        /// </summary>
        string ColumnName { get; set;}
        /// <summary>
        /// Gets/Sets the from cell address
        /// </summary>
        string FromCell { get; set;}
        /// <summary>
        /// Gets/Sets the to cell address
        /// </summary>
        string ToCell { get; set;}
        /// <summary>
        /// Gets/Sets the excel or csv file path
        /// </summary>
        string FilePath { get; set;}
        /// <summary>
        /// Gets/Sets whether while opening the excel worksheet first row is header or not
        /// </summary>
        Variable.ExcelCSVOptions ExcelCsvOption { get; set;}
        /// <summary>
        /// Gets/Sets the db connection string
        /// </summary>
        string ConnString { get; set;}
        /// <summary>
        /// Gets/Sets the database sql query
        /// </summary>
        string SqlQuery { get; set;}
        /// <summary>
        /// Return the variable value in string
        /// </summary>
        /// <returns></returns>
        string ConvertToString();
        /// <summary>
        /// Clone the current variable
        /// </summary>
        /// <returns></returns>
        Variable Clone();
    }
}
