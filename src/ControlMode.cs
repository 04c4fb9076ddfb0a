/// <summary>
/// Control schemes numbered from 1: simple is 1 and touch is 2.
/// </summary>
public enum ControlMode
{
	simple = 1,
	touch,	
}
