namespace Automation.Core.TaskModel.WindowModel
{
    /// <summary>Points at one captured state of a task window: the window and its location, size, state and resolution.</summary>
    public class Indicator
    {
        public int Id = -1;
        public int LocationId = -1;
        public int SizeId = -1;
        public int StateId = -1;
        public int ResolutionId = -1;

        public override string ToString()
        {
            return Id + ":" + LocationId + ":" + SizeId;
        }
    }
}
