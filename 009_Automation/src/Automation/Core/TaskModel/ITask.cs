using System;

namespace Automation.Core.TaskModel
{
    /// <summary>
    /// Automation Task interface
    /// </summary>
    public interface ITask
    {
        /// <summary>
        /// Task Type
        /// </summary>
        Shared.Enums.TaskTypes TaskType { get; set;}
        /// <summary>
        /// Version
        /// </summary>
        string Version { get; set;}
        /// <summary>
        /// Product Name
        /// </summary>
        string ProductName { get; set;}
        /// <summary>
        /// Product version
        /// </summary>
        string ProductVersion { get; set; }
        /// <summary>
        /// Product Type
        /// </summary>
        Shared.Enums.ProductTypes ProductType { get; set; }
        /// <summary>
        /// Product build
        /// </summary>
        string ProductBuild { get; set; }
        /// <summary>
        /// Task XML version
        /// </summary>
        string BaseXMLVersion { get; set; }
        /// <summary>
        /// Task file path
        /// </summary>
        string FilePath { get; set; }
        /// <summary>
        /// Return the last error message
        /// </summary>
        string LastErrorMessage { get; }
        /// <summary>
        /// Whether is playtime password available
        /// </summary>
        bool IsPlayTimePassword { get; }
        /// <summary>
        /// Whether is edittime password available
        /// </summary>
        bool IsEditTimePassword { get; }
        /// <summary>
        /// Get or set the avatar memeber.
        /// </summary>
        CommonFiles.Avatar.AvatarFile LocalAvatar { get; set; }
        /// <summary>
        /// Task properties
        /// </summary>
        TaskModel.PropertiesModel.TaskProperties Properties { get; set;}
        /// <summary>
        /// Commands
        /// </summary>
        CommandCollection Commands { get; set; }
        /// <summary>
        /// Task variables
        /// </summary>
        TaskModel.VariableModel.VariableCollection Variables { get; set; }
        /// <summary>
        /// Task windows
        /// </summary>
        TaskModel.WindowModel.WindowCollection Windows { get; set; }
        /// <summary>
        /// Return the snap images
        /// </summary>
        /// <returns></returns>
        System.Drawing.Image[] GetSnapImages();
        /// <summary>
        /// Create new task
        /// </summary>
        /// <returns></returns>
        string Create();
        /// <summary>
        /// Save atmx file
        /// </summary>
        /// <param name="atmxFilePath"></param>
        /// <returns></returns>
        string Save(string atmxFilePath);
        /// <summary>
        /// Save task file
        /// </summary>
        /// <param name="taskFilePath">Task file path</param>
        /// <param name="password">password</param>
        /// <param name="askPasswordOnEdit">Need to ask password on edit</param>
        /// <param name="askPasswordOnRun">Need to ask password on run</param>
        /// <returns></returns>
        string Save(string taskFilePath, string password, bool askPasswordOnEdit, bool askPasswordOnRun);
        /// <summary>
        /// Save task file
        /// </summary>
        /// <param name="taskFilePath">Task file path</param>
        /// <param name="password">password</param>
        /// <param name="askPasswordOnEdit">Need to ask password on edit</param>
        /// <param name="askPasswordOnRun">Need to ask password on run</param>
        /// <returns></returns>
        string SaveAs(string taskFilePath, string password, bool askPasswordOnEdit, bool askPasswordOnRun);
        /// <summary>
        /// Save task file
        /// </summary>
        /// <returns></returns>
        string SaveProperties();
        /// <summary>
        /// Close and release the task object
        /// </summary>
        /// <returns></returns>
        string Close();
        /// <summary>
        /// Check whether the password is required at run or edit time
        /// </summary>
        /// <param name="passwordOption">BothPasswords, EditPassword, PlaybackPassword</param>
        /// <returns>true or false</returns>
        bool IsPasswordRequired(Shared.Enums.PasswordOptions passwordOption);
        /// <summary>
        /// Return the active session names
        /// </summary>
        /// <param name="group">Session open group name</param>
        /// <param name="forOnlyStartSessionCommands">Whether need only for SessionStartCommand</param>
        /// <returns></returns>
        string[] GetActiveSessions(string group, bool forOnlyStartSessionCommands);
        /// <summary>
        /// Reset the password
        /// </summary>
        /// <param name="currentPassword"></param>
        /// <param name="newPassword">If given empty or null, the password will be reset to empty</param>
        /// <param name="passwordOption"></param>
        /// <returns></returns>
        string ResetPassword(string currentPassword, string newPassword, Shared.Enums.PasswordOptions passwordOption);
        /// <summary>
        /// Transfer the resource to another task
        /// </summary>
        /// <param name="destinationTask">Target task</param>
        /// <param name="transferGuids">Guid of images need to transfer</param>
        /// <param name="ContinueIfResourceNotFound">If resource not found in atmx, then continue or stop</param>
        /// <returns></returns>
        string TransferResources(Task destinationTask, string[] transferGuids, bool ContinueIfResourceNotFound);

        string ValidateCommands();
    }
}
