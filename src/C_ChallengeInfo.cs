/// <summary>
/// Two int counters, totalTimes and battleTimes, held as plain data.
/// </summary>
public class C_ChallengeInfo
{
	public int totalTimes;
	public int battleTimes;
}
