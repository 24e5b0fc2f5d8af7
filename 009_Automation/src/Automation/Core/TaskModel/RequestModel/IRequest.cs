using System;
namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
	///  Get, set and manipulate request commands in tasks.
	/// </summary>
	public interface IRequest:ILoadCommand,CommandModel.ICommand,IDisposable
    {
        /// <summary>
        /// Start time of the request
        /// </summary>
        string RequestTime { get; set; }
        /// <summary>
        /// Gets/Sets the initial request sent time
        /// </summary>
        DateTime StartTime { get; set; }
        /// <summary>
        /// Gets/Sets the endtime when the response finished.
        /// </summary>
        DateTime EndTime { get; set; }
        /// <summary>
        /// Gets/Sets the exception occured if any.
        /// </summary>
        string Exception { get; set; }
        /// <summary>
        /// Identifier. Unique for each response
        /// </summary>
        int Id { get; set; }
        /// <summary>
        /// Originator id of this request
        /// </summary>
        int VUserId { get; set;}
        /// <summary>
        /// Wheter the command has RendezvousPoint
        /// </summary>
        bool HasRendezvousPoint { get; set;}
    }
}
