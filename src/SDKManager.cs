/*
 * Builds a static list of task records from a local string table, and handles in-app payments
 * through the Android activity. The static constructor of Common parses each row of baseTaskData
 * into a TaskData and adds it to mTaskData before any code reads Common. SDKManager survives scene
 * loads and exposes itself through a static instance field. Pay forwards a product index to the
 * activity's Java "Pay" method. OnbillingSuccess matches a product name, grants diamonds (plus
 * hearts for "Gift"), and shows a confirmation dialog built from localized text.
 */
using UnityEngine;
using System.Collections.Generic;

public class Common
{
	//存储一个小任务集合
	public static List<TaskData> mTaskData = new List<TaskData>();
	/// <summary>
	/// Each row is parsed in column order as id, taskType, everyDayTime, Accumulativetime,
	/// rewardCount; the second row gives id 1, type 1, progress 0 of 30, reward 20.
	/// </summary>
	public static string[,] baseTaskData =		//本地测试数据
	{
		{"0","0","0","15","100"},
		{"1","1","0","30","20"},
	};

	public static bool isIngame = false;
	public static bool isCheck = false;

	public static bool isTest = false;
	public static int taskCpCount = 0;

	/// <summary>
	/// Runs once before the first use of Common, so mTaskData is already filled when anything
	/// indexes it.
	/// </summary>
	static Common()
	{
		// GetLength(0) is the row count (2 here), so one TaskData is added per row; int.Parse
		// throws on any non-numeric cell.
		for (int i = 0; i < baseTaskData.GetLength(0); i++)
		{
			TaskData data = new TaskData();
			data.Init(int.Parse(baseTaskData[i,0]),int.Parse(baseTaskData[i,1]),int.Parse(baseTaskData[i,2]),int.Parse(baseTaskData[i,3]),int.Parse(baseTaskData[i,4]));
			mTaskData.Add(data);
		}
	}
}

public class SDKManager : MonoBehaviour
{
	public static SDKManager instance;
	public Transform DialogConfirm;

	private void Awake()
	{
		// Keeps this object alive across scene loads; instance refers to the most recent
		// SDKManager to run Awake.
		DontDestroyOnLoad(this);
		instance = this;
	}

	public void Pay(int index)
	{
		// Gets the current Android activity through UnityPlayer; the using blocks dispose the Java
		// references afterwards.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				if(jo==null)
				{
					Debug.Log("jo is null");
				}
				// Invokes the Java method named "Pay" with the index; no return value is read.
				jo.Call("Pay",index);
			}
		}
	}

	
	/// <summary>
	/// name must match a case label exactly; an unmatched name still instantiates the dialog, but
	/// it grants nothing and does not call ShowDialogHideCancel.
	/// </summary>
	public void OnbillingSuccess(string name)
	{
		Transform dialog = Instantiate(DialogConfirm);
		switch (name)
		{
			case "20 Diamonds":
				VariableSystem.AddDiamond(20);
				// The "(0)" placeholder in TaskText is replaced with the granted amount, here
				// "20".
				dialog.GetComponent<DialogConfirm>().ShowDialogHideCancel(MissionControl.Language["RESOURCE"],MissionControl.Language["TaskText"].Replace("(0)","20"),null,null);
				break;
			case "50 Diamonds":
				VariableSystem.AddDiamond(50);
				dialog.GetComponent<DialogConfirm>().ShowDialogHideCancel(MissionControl.Language["RESOURCE"],MissionControl.Language["TaskText"].Replace("(0)","50"),null,null);
				break;
			case "80 Diamonds":
				VariableSystem.AddDiamond(80);
				dialog.GetComponent<DialogConfirm>().ShowDialogHideCancel(MissionControl.Language["RESOURCE"],MissionControl.Language["TaskText"].Replace("(0)","80"),null,null);
				break;
			case "150 Diamonds":
				VariableSystem.AddDiamond(150);
				dialog.GetComponent<DialogConfirm>().ShowDialogHideCancel(MissionControl.Language["RESOURCE"],MissionControl.Language["TaskText"].Replace("(0)","150"),null,null);
				break;
			case "320 Diamonds":
				VariableSystem.AddDiamond(320);
				dialog.GetComponent<DialogConfirm>().ShowDialogHideCancel(MissionControl.Language["RESOURCE"],MissionControl.Language["TaskText"].Replace("(0)","320"),null,null);
				break;
			case "500 Diamonds":
				VariableSystem.AddDiamond(500);
				dialog.GetComponent<DialogConfirm>().ShowDialogHideCancel(MissionControl.Language["RESOURCE"],MissionControl.Language["TaskText"].Replace("(0)","500"),null,null);
				break;
			case "Gift":
				VariableSystem.AddDiamond(800);
				VariableSystem.heart+=5;
				// In GiftText, "(0)" is replaced with 800 and "(1)" with 5, matching the diamonds
				// and hearts just granted.
				dialog.GetComponent<DialogConfirm>().ShowDialogHideCancel(MissionControl.Language["RESOURCE"],MissionControl.Language["GiftText"].Replace("(0)","800").Replace("(1)","5"),null,null);
				break;
		}
	}
}

public class TaskData
{
	public int id
	{
		get;
		set;
	}
	public int taskType
	{
		get;
		set;
	}
	public int everyDayTime
	{
		get;
		set;
	}
	public int Accumulativetime//累积总时间
	{
		get;
		set;
	}
	public int rewardCount
	{
		get;
		set;
	}


	/// <summary>
	/// 初始化 
	/// </summary>
	public void Init(int id,int tasktype,int everyDayTime,int Accumulativetime,int rewardCount)
	{
		this.id = id;
		this.taskType = tasktype;
		this.everyDayTime = everyDayTime;
		this.Accumulativetime = Accumulativetime;
		this.rewardCount = rewardCount;
	}
	
	
	//重写ToString
	public override string ToString()
	{
		// Joins the fields with commas in Init's argument order, e.g. "1,1,0,30,20".
		return id+","+taskType+","+everyDayTime+","+Accumulativetime+","+rewardCount;
	}
	
}
