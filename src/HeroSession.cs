/*
 * Client wrappers for requests to the "hero" facet of the role's Ice proxy. InitSession stores
 * that facet proxy on the given session, and every prepare delegate below later reads it back
 * through GameSession.Instance.hero. Each public request method follows the same pattern. It
 * creates an AsyncTask named after the remote operation and flagged to show loading. Its prepare
 * writes the arguments to the outgoing stream in a fixed order and returns the proxy. Its
 * eventResponse decodes the reply and passes the result to the caller's callback. The method then
 * queues the task on the session.
 */
using UnityEngine;
using System.Collections;
using com.GardeVan.Protocol;
using System.Collections.Generic;
using SLua;


public class HeroSession {
	internal static bool InitSession(GameSession gameSession){
		// ice_facet gives a proxy to the same Ice object addressed through the "hero" facet; this
		// method always returns true.
		gameSession.hero = gameSession.role.ice_facet("hero");
		return true;
	}
	

	/// <summary>
	/// Coroutine step: the relationship config loads synchronously before the first yield, and the
	/// single yield return null then hands control back for one frame.
	/// </summary>
	internal static IEnumerator Load(GameSession gameSession, GameSession.InitExceptionCallback expCallback){
		// 加载武将缘分数据
		GameConfigManager.Instance.yuanfenConfig.LoadAllYuanfen();

		yield return null;
	}

	public static void OnRoleInited(RoleView[] roleViews)
	{
	}

	/**
	 * 招募武将
	 */
	public static void SummonHero(int tmpID, Callback_Hero_summonHero onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("summonHero", AsyncTask.TASK_FLAG_SHOWLOADING);
		// Ice arguments are read back in the order they are written, so the template id must stay
		// a single int written first.
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeInt(tmpID);
			return GameSession.Instance.hero;
		};
		// The reply is one HeroView struct, decoded with its generated __read before it is handed
		// to onSuc.
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			HeroView heroView = new HeroView();
			heroView.__read(stream);
			onSuc(heroView);
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}
	
	// 装备武将
	public static void SetHeroEquip(string heroId, string equipId, Callback_Hero_setHeroEquip onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("setHeroEquip", AsyncTask.TASK_FLAG_SHOWLOADING);
		// Hero id, then equip id, both as strings; removeHeroEquip sends the same layout under its
		// own operation name.
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(heroId);
			stream.writeString(equipId);
			return GameSession.Instance.hero;
		};
		// Nothing is read from the reply; the callback only signals that the call completed.
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			onSuc();
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}

	// 卸下武将装备
	public static void removeHeroEquip(string heroId, string equipId, Callback_Hero_removeHeroEquip onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("removeHeroEquip", AsyncTask.TASK_FLAG_SHOWLOADING);
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(heroId);
			stream.writeString(equipId);
			return GameSession.Instance.hero;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			onSuc();
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}

	//  武将升星
	public static void heroStarUp(string heroId, Callback_Hero_heroStarUp onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("heroStarUp", AsyncTask.TASK_FLAG_SHOWLOADING);
		// Only the hero id is sent.
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(heroId);
			return GameSession.Instance.hero;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			onSuc();
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}
	
	//  武将进阶
	public static void heroColorUp(string heroId, Callback_Hero_heroColorUp onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("heroColorUp", AsyncTask.TASK_FLAG_SHOWLOADING);
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(heroId);
			return GameSession.Instance.hero;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			// The reply is an ItemView sequence read with readSeq; the callback gets the array
			// exactly as decoded.
			ItemView[] itemViewArray = stream.readSeq<ItemView>();
			onSuc(itemViewArray);
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}
	

	//  设置武将武魂
	public static void setHeroAttendant(string heroId, byte pos, string attendantId, Callback_Hero_setHeroAttendant onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("setHeroAttendant", AsyncTask.TASK_FLAG_SHOWLOADING);
		// pos goes on the wire as a single byte between the two strings, so the slot index is
		// limited to 0–255 by its type.
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(heroId);
			stream.writeByte(pos);
			stream.writeString(attendantId);
			return GameSession.Instance.hero;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			onSuc();
		};
		
		GameSession.Instance.queueAsyncTask(syncTask);
	}
	
	//  重置武魂
	public static void resetAttendant(string heroId, byte pos, Callback_Hero_resetAttendant onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("resetAttendant", AsyncTask.TASK_FLAG_SHOWLOADING);
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(heroId);
			stream.writeByte(pos);
			return GameSession.Instance.hero;
		};
		// The reply is a single AttendantView, decoded with __read and passed to onSuc.
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			AttendantView attendantView = new AttendantView();
			attendantView.__read(stream);
			onSuc(attendantView);
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}
	
	// 获取免费点数时间间隔
	public static void getSkillPointInterval(Callback_Hero_getSkillPointInterval onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("getSkillPointInterval", AsyncTask.TASK_FLAG_SHOWLOADING);
		// No arguments: prepare writes nothing and only selects the hero proxy as the target.
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			return GameSession.Instance.hero;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			// The reply is one int, passed to the callback unchanged.
			int time = stream.readInt();
			onSuc(time);
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}
	
	// 获取武将技能点
	public static void getHeroSkillView(Callback_Hero_getHeroSkillView onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("getHeroSkillView", AsyncTask.TASK_FLAG_SHOWLOADING);
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			return GameSession.Instance.hero;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			// The reply is one HeroSkillPointView struct, decoded with __read.
			HeroSkillPointView skillView = new HeroSkillPointView();
			skillView.__read(stream);
			onSuc(skillView);
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}
	
	// 天赋点升级
	public static void heroSkillLevelUp(string heroID, int skillID, int upLevel, Callback_Hero_heroSkillLevelUp onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("heroSkillLevelUp", AsyncTask.TASK_FLAG_SHOWLOADING);
		// The argument order is hero id as a string, then skillID, then upLevel, both as ints.
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(heroID);
			stream.writeInt(skillID);
			stream.writeInt(upLevel);
			return GameSession.Instance.hero;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			onSuc();
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}

	public static void buyHeroSkillPoint(Callback_Hero_buyHeroSkillPoint onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("buyHeroSkillPoint", AsyncTask.TASK_FLAG_SHOWLOADING);
		// Neither an argument nor reply data; the callback just reports completion.
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			return GameSession.Instance.hero;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			onSuc();
		};
		GameSession.Instance.queueAsyncTask(syncTask);
	}
	
	//激活或升级缘分
	public static void activeHeroRelation(string heroId, int orignalRelationId, int level, Callback_Hero_heroRelationLevelUp onSuc){
		AsyncTask syncTask = GameSession.CreateAsyncTask("activeHeroRelation", AsyncTask.TASK_FLAG_SHOWLOADING);
		// Hero id, relation id and level are written in this order, and the reply carries no data
		// that is read.
		syncTask.prepare = delegate(Ice.OutputStream stream) {
			stream.writeString(heroId);
			stream.writeInt(orignalRelationId);
			stream.writeInt(level);
			return GameSession.Instance.hero;
		};
		syncTask.eventResponse = delegate(Ice.BasicStream stream) {
			onSuc();
		};
		
		GameSession.Instance.queueAsyncTask(syncTask);
	}

}
