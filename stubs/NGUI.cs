// Stand-in for NGUI: only the widget members this project calls.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UIProgressBar : MonoBehaviour
{
	public float value;
}
