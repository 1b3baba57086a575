/*
 * Holds a hero's data, formation position and scene object; the parameterless constructor leaves
 * all three unset.
 */
using UnityEngine;

public class FormationHero
{
	public FormationHero()
	{
		
	}

	public FormationHero(Constants.HeroPositionType pos, HeroData hero, GameObject obj)
	{
		Pos = pos;
		Hero = hero;
		UnitObj = obj;
	}

	public HeroData Hero
	{
		get;
		set;
	}
	
	public Constants.HeroPositionType Pos
	{
		get;
		set;
	}
	
	public GameObject UnitObj
	{
		get;
		set;
	}
}
