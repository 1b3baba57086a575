/*
 * Spawns a one-shot effect at a position under the ConstMaster root. The holder is created at once
 * and the effect is cloned into it when the pool load completes. It then moves the effect to layer
 * 8 and starts an iTween value tween lasting the effect's lifetime plus 0.1s purely as a timer.
 * When the tween finishes, oncomplete releases the pooled children and destroys the holder.
 */
using UnityEngine;
using CommonAI.Zone;

public class UIEffectMono : MonoBehaviour 
{
	private GameObject targetPool ;
	
	public static void show(string resName,Vector3 position)
	{
		GameObject parent = new GameObject("parent");
		parent.transform.parent = Util.GetRoot("ConstMaster").transform;
		UIEffectMono effectMono = parent.AddComponent<UIEffectMono>();
		Util.Normalize(parent.transform,position,new Vector3(0f,0f,0f),false);
		
		// Bare names are expanded to the effect bundle path; names already containing
		// ".assetBundles" are used as given.
		if(!resName.Contains(".assetBundles"))
		{
			resName = "/res/xSanguo/effect/" + resName + ".assetBundles";
		}
		ObjectPoolMgr.Instance.LoadObjecPoolData(resName, (error,objectPoolData)=>
		        {                                                       
			// The holder may be destroyed before the asynchronous load returns, and then nothing
			// is cloned.
			if (parent == null)
				{
					Debuger.LogWarning(" parent is null !");
				}
				else
				{
					if(!objectPoolData.IsCanClone)
						return;
	             	effectMono.targetPool = objectPoolData.ApplyGameObject(parent , true);
				TransformExtensions.ChangeLayer(parent,8); 
					//iTween imp
				iTween.ValueTo(parent,iTween.Hash(
                                    "from", 0, 
                                    "to", 1,
                                    "Time", parent.GetLifeTime() + 0.1f,
                                    "easeType", iTween.EaseType.linear,
                                    "onupdate", "onupdate",
                                    "oncomplete", "oncomplete"
                                    ));
				}
			}, ObjectPoolType.ENEMY); 
	}
	
	void oncomplete()
	{
		
		// Includes inactive children so every pooled object is released before the holder is
		// destroyed.
		ObjectPoolMono[] objectPoolMonos = GetComponentsInChildren<ObjectPoolMono>(true);
		foreach(ObjectPoolMono mono in objectPoolMonos)
		{
					mono.ReleaseObjectData();
		}
			Destroy (gameObject);
	}
}
