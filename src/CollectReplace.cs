/*
 * Copies a version's mesh, texture and position onto this object.
 */
using UnityEngine;

public class CollectReplace : MonoBehaviour
{
	public void OnRefreshAsset(VersionCollect vc)
	{
		Debug.Log("OnRefreshAsset");
		MeshFilter mf = GetComponent<MeshFilter>();
		if (mf && vc.PropMesh)
		{
			mf.mesh = vc.PropMesh;
		}
		MeshRenderer mr = GetComponent<MeshRenderer>();
		if (mr && vc.PropTexture)
		{
			// Writes the shared material, so other renderers using it change too.
			mr.sharedMaterial.mainTexture = vc.PropTexture;
		}
		gameObject.transform.position = vc.offsetPos;
	}
}
