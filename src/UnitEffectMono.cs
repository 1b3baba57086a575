/*
 * Attaches pooled effects to a unit, either at a named bone or in the scene effect root at the
 * unit's spot. It sets facing and looping and loads the effect asynchronously from the pool. Each
 * instance listens to its unit's buff-end and clear-all events and to the global feature and
 * battle-pause signals, subscribing in Start and unsubscribing in OnDestroy. It ends when its buff
 * ends, all effects are cleared, or its bound unit disappears.
 */
using UnityEngine;
using System;
using CommonAI.Zone;

public class UnitEffectMono : BaseEffectMono 
{
	protected XSanguoUnitDimic mUnitDimic;
	protected int mBuffTemID;
	protected bool mIsBindBody;
	/// <summary>
	/// The bone the effect follows; it is null for unbound effects.
	/// </summary>
	protected Transform parentFollow;
	/// <summary>
	/// Set only for bone-bound effects, so OnUpdate can end them once the unit is destroyed.
	/// </summary>
	protected GameObject parentUnitRoot;
	
	public static void show(LaunchEffect launchEffect, GameObject parentUnit,int buffTemID=0,XSanguoUnitDimic unitDimic=null,float delayTime=0f)
	{
		if(launchEffect == null || string.IsNullOrEmpty(launchEffect.Name))
		{
			Debuger.LogError("LaunchEffect is null or launchEffect.Name is NullOrEmpty .");
			return;
		}
		show(launchEffect.Name, launchEffect.BindPartName , parentUnit , buffTemID , unitDimic , delayTime);
	}
	
	/// <summary>
	/// Set while a feature that does not involve this unit has paused the effect, so battle pause
	/// events cannot resume it early.
	/// </summary>
	private bool isFeaturePauseFrame;
	
	public static void show(string resName ,string bindName, GameObject parentUnit,int buffTemID=0,XSanguoUnitDimic unitDimic=null,float delayTime=0f,bool isLoop=false, bool isFeature=false)
	{
		try {
		if(parentUnit == null)
		{
			return;
		}
		
		
		
		GameObject parent = new GameObject(resName);
		parent.transform.parent = parentUnit.transform;
    		Util.Normalize(parent, null, false);
		
		
		
		
		bool isBindBodyObj = false;
		Transform parentFollow = null;
		if(string.IsNullOrEmpty(bindName))
		{
			// Assigning parent keeps the world position, so the holder stays where the unit was;
			// only its scale is reset.
			parent.transform.parent = Util.GetRoot("Root_Effect_Scene").transform;
	     		Util.NormalizeScale(parent.transform);

		}else
		{
			isBindBodyObj = true;
			// Searches only the active direct children and their bones, and the first match wins.
			// If nothing matches, the holder is destroyed and nothing is loaded.
			foreach(Transform child in parentUnit.transform)
			{
				if (child == null  || (!child.gameObject.activeSelf) ) continue;
				parentFollow = Util.getChildBone (child,bindName,Util.MatchPattern.Whole);
				if(parentFollow != null)
				{
					break;
				}
			}
			if(parentFollow != null)
			{
				parent.transform.position = parentFollow.position;
			}else
			{
				Debuger.LogError(string.Format("can't find bone name {0} from {1} launchEffect.Name={2}",bindName,parentUnit.name,resName));
			}
			if(parentFollow == null)
			{
				Destroy(parent.gameObject);
				return;
			}
			parent.transform.parent = parentFollow;
		}
	     
		UnitEffectMono effectMono = parent.AddComponent<UnitEffectMono>();
		effectMono.parentFollow = parentFollow;
		effectMono.AnalysisName();
			if(!isBindBodyObj && effectMono.isContainCamera )
			{
				// This reads as isContainWord || (unitDimic set and force 0), and either one
				// selects ROTATION_FORCE_0.
				if(effectMono.isContainWord || unitDimic != null && unitDimic.force == 0)
				{
			    
					effectMono.transform.rotation = Constants.ROTATION_FORCE_0;
				}else
				{
			    
					effectMono.transform.rotation = Constants.ROTATION_FORCE_1;
				}
			}
		effectMono.mUnitDimic = unitDimic;
		effectMono.mIsBindBody = isBindBodyObj;
		effectMono.mBuffTemID = buffTemID;
		if(isBindBodyObj)
		{
			effectMono.parentUnitRoot = parentUnit;
		}
		// Looping is on if the caller asked, if a buff id is given, or if the name flags it, so
		// buff effects last until OnBuffEnd.
		if(!isLoop)
		{
			isLoop = buffTemID > 0 ;
		}
		if(!isLoop)
		{
            isLoop = effectMono.isContainLoop;
		}
			ObjectPoolMgr.Instance.LoadObjecPoolData(resName, (errorInfo,objectPoolData)=>
			             {                                              
					if (parent == null)
					{
						Debuger.LogWarning(" parent is null ! resName = " + resName);
					}
					else
					{
						if(!objectPoolData.IsCanClone)
							return;
						effectMono.mTargetPool = objectPoolData.ApplyGameObject(parent , true);
						//当主角MP计数时，特效使用feature层
						if((unitDimic != null && unitDimic.IsInFeature) || isFeature)
						{
							if (TransparentBlack.Instance.Visible)
								Util.setLayer(effectMono.transform , 10 , false);
						}
                    	effectMono.Enter(isLoop ,delayTime);
					}
          	}, ObjectPoolType.ENEMY);

		}catch(Exception e)
		{
			Debuger.LogError(e);
		}
	}

    /// <summary>
    /// 播放聚集buff
    /// </summary>
    public static void ShowFeature(GameObject parentUnit ,XSanguoUnitDimic unitDimic = null)
    {
        if (parentUnit == null || unitDimic == null) return;
        show("/res/xSanguo/effect/juji.assetBundles","Chest_Buff",parentUnit,0,unitDimic,0,false,true);
    }

	// Use this for initialization
    private void Start()
    {
    	if(mUnitDimic != null)
    	{
    		mUnitDimic.OnBuffEnd += OnBuffEnd;
    		mUnitDimic.OnClearAllEffect += OnClearAllEffect;
    	}
		// SignalSlot events are static, so the matching removals in OnDestroy are needed or the
		// delegates would keep destroyed effects referenced.
		SignalSlot.FeatureStart += FeatureStart;
		SignalSlot.FeatureOver += FeatureOver;
		SignalSlot.BattlePauseEvent += OnBattlePauseEvent;
    }
	
	private void OnDestroy()
	{
		if(mUnitDimic != null)
		{
			mUnitDimic.OnBuffEnd -= OnBuffEnd;
			mUnitDimic.OnClearAllEffect -= OnClearAllEffect;
		}
		SignalSlot.FeatureStart -= FeatureStart;
		SignalSlot.FeatureOver -= FeatureOver;
		SignalSlot.BattlePauseEvent -= OnBattlePauseEvent;
	}
	
	protected override void OnUpdate()
	{
		// A bound effect whose unit has been destroyed ends itself instead of updating.
		if( mIsBindBody && parentUnitRoot == null)
    	{
    		OnLifeOver();
    	}else
    	{
    		base.OnUpdate();
    		if(!isContainFollow)
    		{
	    		//伤害数字，综合效果，目标效果 不会自动朝向怪物
	    		if(mIsBindBody || isContainCamera)
	    		{
		    		if(mUnitDimic != null && mUnitDimic.force == 0)
		    		{
		    			transform.rotation = Constants.ROTATION_FORCE_0;
		    		}else
		    		{
		   	   			FreshEnemy();
		    		}
	    		}
    		}
    	}
	}
	
	private void FreshEnemy()
	{
		if(parentFollow != null)
		{
			// Reparents to the mount root on every call and copies the bone's position, so the
			// effect tracks the bone without inheriting its rotation or scale.
			transform.parent = Util.GetRoot("Root_Effect_Mount").transform;
			transform.position = parentFollow.position;
				if(isContainWord)
				{
					transform.rotation = Constants.ROTATION_FORCE_0;
				}else
				{
					transform.rotation = Constants.ROTATION_FORCE_1;
				}
		}
		//effect自已会调朝向
		if(mIsBindBody)
		{

			// Scale follows the unit's y scale: a unit scaled 1.5 gives 1.5 on every axis, with x
			// made negative unless the effect is a word effect.
			Vector3 localScale = Vector3.one;

			if(parentUnitRoot != null)
			{
				localScale *= parentUnitRoot.transform.localScale.y;
			}
			transform.localScale = localScale;
			if(!isContainWord)
            	transform.SetScaleSymbolX(false);
		}
	}
	
	private void OnBuffEnd(int buffEnd)
	{
		// Only the buff this effect was created for ends it.
		if(buffEnd != mBuffTemID)return;
		OnLifeOver();
	}
	
	private void OnClearAllEffect()
	{
		OnLifeOver();
	}

	private void FeatureStart(int ID)
	{
		// The feature's own unit, or a unit already in feature, moves to layer 10 and keeps
		// playing; every other effect goes to layer 0 and pauses.
		if(mUnitDimic != null && (mUnitDimic.IsInFeature || ID == mUnitDimic.ID))
		{
			Util.setLayer(this.gameObject.transform , 10 , false);
		}else
		{
			isFeaturePauseFrame = true;
			Util.setLayer(this.gameObject.transform , 0 , false);
			Pause();
		}
	}
	
	private void FeatureOver()
	{
		if(IsPause) Resume();
		isFeaturePauseFrame = false;
		Util.setLayer(this.gameObject.transform , 0 , false);
	}
	
	private void OnBattlePauseEvent(bool isPause , bool isPauseFrame)
	{
		// Only frame-pause events act here, and not while a feature pause holds.
		if(!isFeaturePauseFrame && isPauseFrame)
		{
			if(isPause)
			{
				Pause();
			}else
			{
				Resume();
			}
		}
	}
	//根据坐骑清理特效
	public void ClearMount(Transform traMount)
	{
		//特效是自已的坐骑就删除特效
		if(parentFollow != null &&  parentFollow == traMount)
		{
			Destroy (gameObject);
		}
	}
}
