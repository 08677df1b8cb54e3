/// <summary>
/// The daily task mode. The start asks it to read the task data; the task data and rounds come with
/// the task-mode issue (J20), so until then there is none to read.
/// </summary>
public class TaskManager : Singleton<TaskManager>
{
	public void LoadTaskData()
	{
	}
}
