// The start: builds the objects a scene would hold, wires their fields as the editor would, and runs their scripts.
using UnityEngine;

public class Program
{
	/// <summary>
	/// Each widget gets its own new GameObject, so hiding the cancel button's object hides nothing
	/// else. Awake is sent last, after every field is set, as the editor sets fields before the
	/// engine runs scripts.
	/// </summary>
	public static SDKManager BuildSDKManager()
	{
		DialogConfirm dialog = new GameObject().AddComponent<DialogConfirm>();
		dialog.title = new GameObject().AddComponent<UILabel>();
		dialog.content = new GameObject().AddComponent<UILabel>();
		dialog.cancelBtn = new GameObject().transform;
		SDKManager sdk = new GameObject().AddComponent<SDKManager>();
		sdk.DialogConfirm = dialog.transform;
		sdk.gameObject.SendMessage("Awake");
		return sdk;
	}

	/// <summary>
	/// dataIndex and every widget are set before OnEnable and then Start are sent, the order the
	/// engine uses. The caller reads the labels, bar and buttons right after.
	/// </summary>
	public static TaskItem BuildTaskItem(int dataIndex)
	{
		TaskItem item = new GameObject().AddComponent<TaskItem>();
		item.dataIndex = dataIndex;
		item.quatity = new GameObject().AddComponent<UILabel>();
		item.progressLabel = new GameObject().AddComponent<UILabel>();
		item.progress = new GameObject().AddComponent<UIProgressBar>();
		item.getbtn = new GameObject().transform;
		item.inCompleteBtn = new GameObject().transform;
		item.gameObject.SendMessage("OnEnable");
		item.gameObject.SendMessage("Start");
		return item;
	}

	public static void Main(string[] args)
	{
		BuildSDKManager();
		for (int i = 0; i < Common.mTaskData.Count; i++)
		{
			TaskItem item = BuildTaskItem(i);
			Debug.Log("Task " + i + ": reward " + item.quatity.text + ", progress " + item.progressLabel.text + ", bar " + item.progress.value + ", " + (item.getbtn.gameObject.activeSelf ? "get" : "not-yet") + " button");
		}
		// args[0] must hold an integer. With no argument or a non-numeric one, the parse throws
		// before Pay runs.
		SDKManager.instance.Pay(int.Parse(args[0]));
	}
}
