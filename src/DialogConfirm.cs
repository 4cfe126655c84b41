/*
 * Shows a confirm dialog by writing the given title and content into its labels and hiding the
 * cancel button's object.
 */
using UnityEngine;

public class DialogConfirm : MonoBehaviour
{
	public UILabel title;
	public UILabel content;
	public Transform cancelBtn;

	public void ShowDialogHideCancel(string title, string content, System.Action ok, System.Action cancel)
	{
		this.title.text = title;
		this.content.text = content;
		cancelBtn.gameObject.SetActive(false);
	}
}
