using System;
namespace Automation.Core.TaskModel.RequestModel
{
    /// <summary>
	///  Get, set and manipulate load commands in tasks.
	/// </summary>
	public interface ILoadCommand:CommandModel.ICommand,IDisposable
    {
        #region Public Properties
        /// <summary>
        /// Gets/Sets the <see cref="System.Drawing.Image"/> associated with the command. If modify, the image is change in both Groups
        /// collection and ScenarioDesigner.
        /// </summary>
        System.Drawing.Image Image { get; set;}
        /// <summary>
        /// Channel this request uses
        /// </summary>
        WebSocketChannel Channel { get; set; }
        /// <summary>
        /// Gets/Sets the load group of the command
        /// </summary>
        Shared.Enums.RequestGroup LoadGroup { get; set; }
        /// <summary>
        /// Gets/Sets the l name.
        /// </summary>
        /// <value>The l name.</value>
        string LName { get; set; }
        #endregion
    }
}
