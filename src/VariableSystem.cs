/// <summary>
/// Holds static diamond and heart totals; AddDiamond adds any count, negative included.
/// </summary>
public class VariableSystem
{
	public static int diamond = 0;
	public static int heart = 0;

	public static void AddDiamond(int count)
	{
		diamond += count;
	}
}
