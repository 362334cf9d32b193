/*
 * Holds the current render target and a shared texture, which is created lazily and replaced after
 * release.
 */
using UnityEngine;

public enum CamTarget
{
	Avatar,
}

/// <summary>
/// 把目标渲染到RenderTexture上（渲染由引擎完成）
/// </summary>
public static class RenderCamera
{
	public static CamTarget camTarget { get; private set; }
	public static Transform target { get; private set; }

	static RenderTexture s_texture;

	public static void setTarget(CamTarget type, Transform t)
	{
		camTarget = type;
		target = t;
	}

	public static RenderTexture renderTexture
	{
		get
		{
			if (s_texture == null)
				s_texture = new RenderTexture(512, 512, 24);
			return s_texture;
		}
	}

	public static void releaseTexture()
	{
		// Only the reference is dropped; the next read of renderTexture creates a new texture.
		s_texture = null;
	}
}
