/*
 * Declares the protocol data and exception types carried over Ice. Each data class fills its
 * public fields in __read, taking primitives, enums and sequences from an Ice.BasicStream in a
 * fixed order that must match the sender's. Nested types are read through readSeq or by calling
 * their own __read. ItemView and MonsterView can also write themselves back in the same order.
 * GrowableProperty and Property store their integer value XOR-masked with a random key, and the
 * exception classes report a scoped protocol name through ice_name.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using com.GardeVan.Protocol;

namespace com.GardeVan.Protocol
{
	/// <summary>
	/// Ice identifies user exceptions by the scoped name returned from ice_name. Of the exceptions
	/// here, only NoteException overrides __read.
	/// </summary>
	public class NotEnoughMoneyException : Ice.UserException
	{
		public int margin;

		public NotEnoughMoneyException()
		{
		}

		public override string ice_name()
		{
			return "com::GardeVan::Protocol::NotEnoughMoneyException";
		}
	}
	public class NotEnoughYuanBaoException : Ice.UserException
	{
		public int margin;

		public NotEnoughYuanBaoException()
		{
		}

		public override string ice_name()
		{
			return "com::GardeVan::Protocol::NotEnoughYuanBaoException";
		}
	}
	public class NoteException : Ice.UserException
	{
		public string reason;

		public NoteException()
		{
		}

		public override string ice_name()
		{
			return "com::GardeVan::Protocol::NoteException";
		}

		/// <summary>
		/// The reason string is the whole payload read for this exception.
		/// </summary>
		public override void __read(Ice.BasicStream s)
		{
			reason = s.readString();
		}
	}
	public class NoFactionException : Ice.UserException
	{
		public NoFactionException()
		{
		}

		public override string ice_name()
		{
			return "com::GardeVan::Protocol::NoFactionException";
		}
	}
	public class NoGroupException : Ice.UserException
	{
		public NoGroupException()
		{
		}

		public override string ice_name()
		{
			return "com::GardeVan::Protocol::NoGroupException";
		}
	}
	public class NotEnoughException : Ice.UserException
	{
		public CurrencyType type;

		public NotEnoughException()
		{
		}

		public override string ice_name()
		{
			return "com::GardeVan::Protocol::NotEnoughException";
		}
	}
	public class MonsterView : Ice.IReadable, Ice.IWriteable
	{
		public string id;
		public int blood;
		public int anger;

		public MonsterView()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			id = is__.readString();
			blood = is__.readInt();
			anger = is__.readInt();
		}

		public void __write(Ice.OutputStream os__)
		{
			os__.writeString(id);
			os__.writeInt(blood);
			os__.writeInt(anger);
		}
	}
	public class ItemView : Ice.IReadable, Ice.IWriteable
	{
		public string id;
		public ItemType iType;
		public string templateId;
		public int num;
		public string extendsProperty;

		public ItemView()
		{
		}

		/// <summary>
		/// Field order is the wire format. Reordering these reads shifts every later field, and
		/// __write must keep the same sequence.
		/// </summary>
		public void __read(Ice.BasicStream is__)
		{
			id = is__.readString();
			// The second argument is the enum bound Ice uses to size the encoding. It must agree
			// with the writer, as writeEnum(..., 2) below does.
			iType = (ItemType)is__.readEnum(2);
			templateId = is__.readString();
			num = is__.readInt();
			extendsProperty = is__.readString();
		}

		public void __write(Ice.OutputStream os__)
		{
			os__.writeString(id);
			os__.writeEnum((int)iType, 2);
			os__.writeString(templateId);
			os__.writeInt(num);
			os__.writeString(extendsProperty);
		}
	}
	public class FormationBuffView : Ice.IReadable
	{
		public string id;
		public ItemType iType;
		public string templateId;
		public int num;
		public byte level;
		public int exp;
		public int provideExp;

		public FormationBuffView()
		{
		}

		/// <summary>
		/// Unlike the Lua-parsed view outside this namespace, this type reads level, exp and
		/// provideExp as binary fields directly after num.
		/// </summary>
		public void __read(Ice.BasicStream is__)
		{
			id = is__.readString();
			iType = (ItemType)is__.readEnum(2);
			templateId = is__.readString();
			num = is__.readInt();
			level = is__.readByte();
			exp = is__.readInt();
			provideExp = is__.readInt();
		}
	}
	public class HeroSkillPointView : Ice.IReadable
	{
		public int heroSkillPoint;
		public int skillPointRemainSecond;
		public int buyTime;

		public HeroSkillPointView()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			heroSkillPoint = is__.readInt();
			skillPointRemainSecond = is__.readInt();
			buyTime = is__.readInt();
		}
	}
	public class AttendantView : Ice.IReadable
	{
		public string attendantId;
		public int value;
		public bool special;
		public IntString[] costItems;
		public int specialAttendantId;

		public AttendantView()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			attendantId = is__.readString();
			value = is__.readInt();
			special = is__.readBool();
			// readSeq reads a sequence of elements, each filled by its own __read.
			costItems = is__.readSeq<IntString>();
			specialAttendantId = is__.readInt();
		}
	}
	public class GrowableProperty : Ice.IReadable
	{
		public string code;
		private int val;
		private int valKey;
		public float grow;

		public GrowableProperty()
		{
		}

		public GrowableProperty(string code, int value, float grow)
		{
			this.code = code;
			this.value = value;
			this.grow = grow;
		}

		/// <summary>
		/// The stored val is value XOR valKey, and reading it XORs again. For example, value 100
		/// with key 37 is stored as 65, and 65 ^ 37 gives back 100. Every set draws a fresh key.
		/// </summary>
		public int value
		{
			get
			{
				return val ^ valKey;
			}
			set
			{
				// The integer overload of Unity's Random.Range excludes its maximum, so keys run
				// from 0 to 65534.
				valKey = UnityEngine.Random.Range(0, 65535);
				val = value ^ valKey;
			}
		}

		/// <summary>
		/// The copy goes through the constructor, so it gets its own key.
		/// </summary>
		public GrowableProperty Clone()
		{
			return new GrowableProperty(code, value, grow);
		}

		public void __read(Ice.BasicStream is__)
		{
			code = is__.readString();
			// Assigning through the property masks the value as it is read.
			value = is__.readInt();
			grow = is__.readFloat();
		}

		public override string ToString()
		{
			// For code "hp", value 100 and grow 1.5, this gives "hp:100 +1.5".
			return string.Format("{0}:{1} +{2}", code, value, grow);
		}
	}
	public class FactionCopyResultView : Ice.IReadable
	{
		public int copyId;
		public int stageNum;
		public MonsterView[] monsters;
		public ItemView[] items;
		public ItemView[] killItems;
		public ItemView[] bloodItems;
		public AdditionType addType;
		public int addValue;

		public FactionCopyResultView()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			copyId = is__.readInt();
			stageNum = is__.readInt();
			monsters = is__.readSeq<MonsterView>();
			items = is__.readSeq<ItemView>();
			killItems = is__.readSeq<ItemView>();
			bloodItems = is__.readSeq<ItemView>();
			// AdditionType is read with bound 4 and must match the writer.
			addType = (AdditionType)is__.readEnum(4);
			addValue = is__.readInt();
		}
	}
	public class IntIntPair : Ice.IReadable
	{
		public int first;
		public int second;

		public IntIntPair()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			first = is__.readInt();
			second = is__.readInt();
		}
	}
	public class LevelWealView : Ice.IReadable
	{
		public int levelDiffer;
		public int wealNum;

		public LevelWealView()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			levelDiffer = is__.readInt();
			wealNum = is__.readInt();
		}
	}
	public class GvgChallengeView : Ice.IReadable
	{
		public string roleId;
		public string roleName;
		public string headImg;
		public int sex;
		public int vipLevel;
		public int level;
		public PvpOpponentFormationView formationView;

		public GvgChallengeView()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			roleId = is__.readString();
			roleName = is__.readString();
			headImg = is__.readString();
			sex = is__.readInt();
			vipLevel = is__.readInt();
			level = is__.readInt();
			// The formation is read inline from the same stream, right after level.
			formationView = new PvpOpponentFormationView();
			formationView.__read(is__);
		}
	}
	public class LoadingRankSub : Ice.IReadable
	{
		public string roleId;
		public string roleName;
		public string icon;
		public int vipLevel;
		public string showThing;

		public LoadingRankSub()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			roleId = is__.readString();
			roleName = is__.readString();
			icon = is__.readString();
			vipLevel = is__.readInt();
			showThing = is__.readString();
		}
	}
	public class LoadingRankList : Ice.IReadable
	{
		public LoadingRankType type;
		public LoadingRankSub[] LoadingRank;

		public LoadingRankList()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			// LoadingRankType is read with bound 6.
			type = (LoadingRankType)is__.readEnum(6);
			LoadingRank = is__.readSeq<LoadingRankSub>();
		}
	}
	public class LadderPvpView : Ice.IReadable
	{
		public string roleId;
		public string roleName;
		public string icon;
		public int vipLevel;
		public int sex;
		public int level;
		public PvpOpponentFormationView formationView;

		public LadderPvpView()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			roleId = is__.readString();
			roleName = is__.readString();
			icon = is__.readString();
			vipLevel = is__.readInt();
			sex = is__.readInt();
			level = is__.readInt();
			formationView = new PvpOpponentFormationView();
			formationView.__read(is__);
		}
	}
	public class Property : Ice.IReadable
	{
		public string code;
		private int val;
		private int valKey;

		public Property()
		{
		}

		public Property(string code, int value)
		{
			this.code = code;
			this.value = value;
		}

		/// <summary>
		/// Uses the same XOR masking as GrowableProperty, with a new random key on each set.
		/// </summary>
		public int value
		{
			get
			{
				return val ^ valKey;
			}
			set
			{
				valKey = UnityEngine.Random.Range(0, 65535);
				val = value ^ valKey;
			}
		}

		public Property Clone()
		{
			return new Property(code, value);
		}

		public void __read(Ice.BasicStream is__)
		{
			code = is__.readString();
			value = is__.readInt();
		}

		public override string ToString()
		{
			// For code "atk" and value 50, this gives "atk:50".
			return string.Format("{0}:{1}", code, value);
		}
	}
	public class ActivityAnnounceView : Ice.IReadable
	{
		public int id;
		public int type;
		public bool read;
		public string firstTitle;
		public string secondTitle;
		public string content;

		public ActivityAnnounceView()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			id = is__.readInt();
			type = is__.readInt();
			read = is__.readBool();
			firstTitle = is__.readString();
			secondTitle = is__.readString();
			content = is__.readString();
		}
	}
	public class FormationPosView : Ice.IReadable
	{
		public byte index;
		public string heroId;

		public FormationPosView()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			index = is__.readByte();
			heroId = is__.readString();
		}
	}
	public class FormationView : Ice.IReadable
	{
		public string id;
		public byte index;
		public string buffItemId;
		public IntIntPair[] buffAdvanced;
		public int buffAdvancedType;
		public FormationPosView[] postions;
		public IntIntPair[] skills;
		public int battlePower;

		public FormationView()
		{
		}

		/// <summary>
		/// Returns the second value of the first pair whose first value equals type, or 0 when no
		/// pair matches.
		/// </summary>
		public int GetBuffAdvancedLevel(int type)
		{
			foreach (IntIntPair pair in buffAdvanced)
			{
				if (pair.first == type)
				{
					return pair.second;
				}
			}
			return 0;
		}

		public void __read(Ice.BasicStream is__)
		{
			id = is__.readString();
			index = is__.readByte();
			buffItemId = is__.readString();
			buffAdvanced = is__.readSeq<IntIntPair>();
			buffAdvancedType = is__.readInt();
			postions = is__.readSeq<FormationPosView>();
			skills = is__.readSeq<IntIntPair>();
			battlePower = is__.readInt();
		}
	}
	public class HeroView : Ice.IReadable
	{
		public string id;
		public int templateId;
		public string name;
		public int compositeCombat;
		public short level;
		public byte star;
		public int qualityLevel;
		public int qColor;
		public byte breakLevel;
		public int exp;
		public int levelupExp;
		public float hpGrow;
		public float powerGrow;
		public float intelGrow;
		public byte qualityAddPercents;
		public GrowableProperty[] properties;
		public string[] equips;
		public IntIntPair[] levelupRelations;
		public IntIntPair[] activeRelations;
		public AttendantView[] attendants;
		public HeroState state;
		public IntIntPair[] skills;
		public bool isTreasure;
		public byte awakenState;
		public int awakenStar;

		public HeroView()
		{
		}

		/// <summary>
		/// This is the longest read order in this file. Growable properties, relations, attendants
		/// and skills are nested sequences, so one misplaced read misaligns everything after it.
		/// </summary>
		public void __read(Ice.BasicStream is__)
		{
			id = is__.readString();
			templateId = is__.readInt();
			name = is__.readString();
			compositeCombat = is__.readInt();
			level = is__.readShort();
			star = is__.readByte();
			qualityLevel = is__.readInt();
			qColor = is__.readInt();
			breakLevel = is__.readByte();
			exp = is__.readInt();
			levelupExp = is__.readInt();
			hpGrow = is__.readFloat();
			powerGrow = is__.readFloat();
			intelGrow = is__.readFloat();
			qualityAddPercents = is__.readByte();
			properties = is__.readSeq<GrowableProperty>();
			equips = is__.readStringSeq();
			levelupRelations = is__.readSeq<IntIntPair>();
			activeRelations = is__.readSeq<IntIntPair>();
			attendants = is__.readSeq<AttendantView>();
			// HeroState is read with bound 3.
			state = (HeroState)is__.readEnum(3);
			skills = is__.readSeq<IntIntPair>();
			isTreasure = is__.readBool();
			awakenState = is__.readByte();
			awakenStar = is__.readInt();
		}
	}
	public class HeroEquips : Ice.IReadable
	{
		public int heroId;
		public ItemView[] equips;

		public HeroEquips()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			heroId = is__.readInt();
			equips = is__.readSeq<ItemView>();
		}
	}
	public class OtherRoleView : Ice.IReadable
	{
		public HeroView[] heroList;
		public HeroEquips[] heroEquips;

		public OtherRoleView()
		{
		}

		public void __read(Ice.BasicStream is__)
		{
			heroList = is__.readSeq<HeroView>();
			heroEquips = is__.readSeq<HeroEquips>();
		}
	}
	public class RoleView : Ice.IReadable
	{
		public int[] completedGuides;
		public int sex;
		public string headImg;
		public ActivityAnnounceView[] activities;
		public string id;
		public string supportId;
		public string name;
		public short level;
		public int vip;
		public int topupYuanbao;
		public int exp;
		public int levelupExp;
		public short rank;
		public int remainSalaryTimes;
		public int compositeCombat;
		public int yuanbao;
		public long jinbi;
		public HeroView[] heroList;
		public ItemView[] items;
		public FormationView[] formations;
		public int vit;
		public int vitNum;
		public bool hasFaction;
		public bool hasFirstCharge;
		public string extend;
		public int maxTournamentRank;
		public long createDate;
		public long levelUpDate;
		public bool isBuyPushMap;

		public RoleView()
		{
		}

		/// <summary>
		/// Reads the full role snapshot, including heroes, items and formations, as nested
		/// sequences.
		/// </summary>
		public void __read(Ice.BasicStream is__)
		{
			completedGuides = is__.readIntSeq();
			sex = is__.readInt();
			headImg = is__.readString();
			activities = is__.readSeq<ActivityAnnounceView>();
			id = is__.readString();
			supportId = is__.readString();
			name = is__.readString();
			level = is__.readShort();
			vip = is__.readInt();
			topupYuanbao = is__.readInt();
			exp = is__.readInt();
			levelupExp = is__.readInt();
			rank = is__.readShort();
			remainSalaryTimes = is__.readInt();
			compositeCombat = is__.readInt();
			yuanbao = is__.readInt();
			jinbi = is__.readLong();
			heroList = is__.readSeq<HeroView>();
			items = is__.readSeq<ItemView>();
			formations = is__.readSeq<FormationView>();
			vit = is__.readInt();
			vitNum = is__.readInt();
			hasFaction = is__.readBool();
			hasFirstCharge = is__.readBool();
			extend = is__.readString();
			maxTournamentRank = is__.readInt();
			createDate = is__.readLong();
			levelUpDate = is__.readLong();
			isBuyPushMap = is__.readBool();
		}
	}
	public class BattleChallengeResultView : Ice.IReadable
	{
		public Property[] heroExps;
		public ItemView[] items;
		public SceneDuelView[] reports;
		public string movieId;

		public BattleChallengeResultView()
		{
		}

		/// <summary>
		/// reports are read after items and before movieId.
		/// </summary>
		public void __read(Ice.BasicStream is__)
		{
			heroExps = is__.readSeq<Property>();
			items = is__.readSeq<ItemView>();
			reports = is__.readSeq<SceneDuelView>();
			movieId = is__.readString();
		}
	}
}

namespace Glacier2
{
	/// <summary>
	/// These exceptions use the Glacier2 scope in their names, not the game protocol's.
	/// </summary>
	public class PermissionDeniedException : Ice.UserException
	{
		public string reason;

		public PermissionDeniedException()
		{
		}

		public override string ice_name()
		{
			return "Glacier2::PermissionDeniedException";
		}
	}
	public class SessionNotExistException : Ice.UserException
	{
		public SessionNotExistException()
		{
		}

		public override string ice_name()
		{
			return "Glacier2::SessionNotExistException";
		}
	}
}
