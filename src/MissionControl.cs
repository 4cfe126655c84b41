/*
 * Maps text keys to display strings; once filled, TaskText reads "You got 50 diamonds".
 */
using System.Collections.Generic;

public class MissionControl
{
	//游戏文本, (0)(1)由代码替换
	public static Dictionary<string, string> Language = new Dictionary<string, string>()
	{
		{"RESOURCE","Resource"},
		{"TaskText","You got (0) diamonds"},
		{"GiftText","You got (0) diamonds and (1) hearts"},
	};
}
