/*
 * Replays one clip of the required legacy Animation component for as long as the object lives,
 * from a coroutine started in Awake that waits for the clip's length plus a pause between starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(Animation))]
public class AnimControl : MonoBehaviour
{

	[Header( "每隔多久播放指定动作（从上一个动作播放完毕后开始计算）" )]
	public float AnimPeriod = 5f;

	[Header( "需要定时播放的动作的名称（为空则使用默认动作）" )]
	public string AnimName = string.Empty;

	void Awake ()
	{
		if( AnimName.Length == 0 )
		{
			AnimName = animation.clip.name;
		}

		StartCoroutine( AnimControl_Coroutine( AnimName, AnimPeriod ) );
	}

	IEnumerator AnimControl_Coroutine( string animName, float period )
	{
		while( true )
		{
			// Once makes the clip stop after a single pass, so it is idle during the pause.
			animation[animName].wrapMode = WrapMode.Once;
			animation.Play ( animName );

			// The wait reads the AnimPeriod field, not the period argument; for example, a 2 s
			// clip with AnimPeriod 5 restarts every 7 s.
			yield return new WaitForSeconds( animation[animName].length + AnimPeriod );
		}
	}
}
