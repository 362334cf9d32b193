/*
 * A queue of rivals for a run, kept in ascending score order. SetCatchingList copies, sorts and at
 * once pops the first rival. Each ShowNext removes the lowest rival and sends it to
 * "Key_ShowNextCatching" listeners through GlobalDispatcher, or sends null once the queue is
 * empty.
 */
using System.Collections.Generic;

/// <summary>
/// 跑酷中要追赶的对手，按分数从低到高依次显示
/// </summary>
public class CatchingList
{
	public enum CatchingSource
	{
		ArenaLadder,
		GlobalLadder,
		FriendLadder,
		SelfRecord,
	}

	public class RankInfo
	{
		public string AvatarName;
		public int Score;
		public int Role;
	}

	public class CatchingInfo
	{
		public CatchingSource source;
		public RankInfo info;
	}

	public static readonly CatchingList Instance = new CatchingList();

	List<CatchingInfo> list = new List<CatchingInfo>();

	/// <summary>
	/// 开始跑酷时传入排行榜和自己的记录，显示第一个对手
	/// </summary>
	public void SetCatchingList(List<CatchingInfo> infos)
	{
		// The list is copied, so sorting and popping never change the caller's list.
		list = new List<CatchingInfo>(infos);
		// List.Sort is not stable, so rivals with equal scores can come out in either order.
		list.Sort((a, b) => a.info.Score.CompareTo(b.info.Score));
		ShowNext();
	}

	/// <summary>
	/// 派发下一个对手，没有了则派发null
	/// </summary>
	public void ShowNext()
	{
		CatchingInfo next = null;
		if (list.Count > 0)
		{
			next = list[0];
			list.RemoveAt(0);
		}
		GlobalDispatcher.dispatchEvent("Key_ShowNextCatching", next);
	}
}
