/*
 * When its instance is first created, touches the BattleHpConfig and SkillLevelUpConfig singletons
 * so both get built.
 */
using System.Security.Cryptography;

/// <summary>
/// 预加载Sqlit数据
/// </summary>
public class PreloadSqlitData : Singleton<PreloadSqlitData>
{    
	public override void InitInstance()
	{
		BattleHpConfig.GetInstance();
		SkillLevelUpConfig.GetInstance();
	}
}
