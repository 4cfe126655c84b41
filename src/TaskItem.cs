/*
 * Shows one entry of Common.mTaskData, chosen by dataIndex, as a progress label, a progress bar
 * and a reward count. It refreshes the progress on Start and on every OnEnable, and activates
 * either the claim button or the incomplete button.
 */
using UnityEngine;

public class TaskItem : MonoBehaviour
{
	public UIProgressBar progress;
	public UILabel progressLabel;
	public Transform getbtn;
	public Transform inCompleteBtn;

	public int dataIndex;
	public UILabel quatity;


	// Use this for initialization
	void Start ()
	{
		 // The reward text is set only once, at Start.
		 quatity.text = Common.mTaskData[dataIndex].rewardCount.ToString();
		 ProgressUpdate();
	}

	void OnEnable()
	{
		ProgressUpdate();
	}


	// Update is called once per frame
	void Update ()
	{
	
	}

	//以后只设置进度条
	public void ProgressUpdate()
	{
		//设置进度条.
		progressLabel.text = Common.mTaskData[dataIndex].everyDayTime.ToString() + "/" + Common.mTaskData[dataIndex].Accumulativetime;
		// The float cast prevents integer division, so 15 of 30 gives 0.5 instead of 0.
		progress.value = (float)Common.mTaskData[dataIndex].everyDayTime / Common.mTaskData[dataIndex].Accumulativetime;
		
		// The claim button appears once everyDayTime reaches Accumulativetime; for example, 0/15
		// shows inCompleteBtn.
		if (Common.mTaskData[dataIndex].Accumulativetime > Common.mTaskData[dataIndex].everyDayTime)
		{
			SetBtnActive(false);
		}
		else 
		{
			SetBtnActive(true);
		}
	}

	
	//设置按钮激活状态
	void SetBtnActive(bool flags)
	{
		// Exactly one of the two buttons is active after each call.
		if(flags)
		{
			getbtn.gameObject.SetActive(true);
			inCompleteBtn.gameObject.SetActive(false);
		}
		else
		{
			getbtn.gameObject.SetActive(false);
			inCompleteBtn.gameObject.SetActive(true);
		}
	}
}
