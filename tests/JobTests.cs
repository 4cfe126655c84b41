/*
 * Drives the purchase and task paths through Program's builders. Pay must reach the activity and
 * grant nothing. A billing-success message must grant the named product and fill the dialog. A
 * task item must swap to its get button once its count meets the goal. Totals and task data are
 * static and shared, so each test compares against values captured at its start.
 */
using System;
using System.IO;
using Xunit;

public class JobTests
{
	[Fact]
	public void PayReachesActivityAndGrantsNothing()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		int diamonds = VariableSystem.diamond;
		Program.BuildSDKManager().Pay(3);
		Assert.Contains("Pay(3) not paid", output.ToString());
		Assert.Equal(diamonds, VariableSystem.diamond);
	}

	[Fact]
	public void BillingSuccessGrantsProductAndShowsDialog()
	{
		SDKManager sdk = Program.BuildSDKManager();
		DialogConfirm dialog = sdk.DialogConfirm.GetComponent<DialogConfirm>();
		int diamonds = VariableSystem.diamond;
		int hearts = VariableSystem.heart;
		// Expected totals accumulate: 50, then 800 more diamonds and 5 hearts from "Gift", making
		// 850. "1000 Diamonds" must change neither total.
		sdk.gameObject.SendMessage("OnbillingSuccess", "50 Diamonds");
		Assert.Equal(diamonds + 50, VariableSystem.diamond);
		Assert.Equal("You got 50 diamonds", dialog.content.text);
		sdk.gameObject.SendMessage("OnbillingSuccess", "Gift");
		Assert.Equal(diamonds + 850, VariableSystem.diamond);
		Assert.Equal(hearts + 5, VariableSystem.heart);
		Assert.Equal("Resource", dialog.title.text);
		Assert.Equal("You got 800 diamonds and 5 hearts", dialog.content.text);
		Assert.False(dialog.cancelBtn.gameObject.activeSelf);
		sdk.gameObject.SendMessage("OnbillingSuccess", "1000 Diamonds");
		Assert.Equal(diamonds + 850, VariableSystem.diamond);
		Assert.Equal(hearts + 5, VariableSystem.heart);
	}

	[Fact]
	public void TaskItemShowsGetButtonOnceDone()
	{
		TaskItem item = Program.BuildTaskItem(1);
		Assert.Equal("20", item.quatity.text);
		Assert.Equal("0/30", item.progressLabel.text);
		Assert.Equal(0f, item.progress.value);
		Assert.True(item.inCompleteBtn.gameObject.activeSelf);
		Assert.False(item.getbtn.gameObject.activeSelf);
		// Writing 30 to the shared entry meets the goal of 30. ProgressUpdate must be called again
		// before the labels and buttons show it.
		Common.mTaskData[1].everyDayTime = 30;
		item.ProgressUpdate();
		Assert.Equal("30/30", item.progressLabel.text);
		Assert.Equal(1f, item.progress.value);
		Assert.True(item.getbtn.gameObject.activeSelf);
		Assert.False(item.inCompleteBtn.gameObject.activeSelf);
	}
}
