/*
 * Serializable holder for one 16-bit unsigned number, set after construction.
 */
using System;
namespace Automation.Core.TaskModel.RequestModel
{
    [Serializable()]
    public class WebSocketChannel
    {
        /// <summary>
        /// Defaults to 0; range 0 to 65535.
        /// </summary>
        public ushort Number { get; set; }

        public WebSocketChannel() {
        }
    }
}
