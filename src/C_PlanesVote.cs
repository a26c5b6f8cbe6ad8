using System.Collections.Generic;

public class C_PlanesVote
{
	public int voteValue;
	/// <summary>
	/// Milliseconds since 1970 (UTC) when voting ends.
	/// </summary>
	public long endTime;
	public bool haveVoted;
	public List<C_PlaneVoteInfo> planesVoteInfoList = new List<C_PlaneVoteInfo>();
}
