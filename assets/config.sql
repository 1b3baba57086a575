-- config.db: the tables the start path reads (built into StreamingAssets/assets/config.db during the build).
-- GameConfigManager (StateLogin.OnEnter)
CREATE TABLE GlobalConfig (ID TEXT, Par TEXT);
CREATE TABLE qualitymap (qID INTEGER, ShowTxt TEXT, ColorValue TEXT);
-- PreloadSqlitData (StateLogin.OnEnter)
CREATE TABLE battle_hp_config (ID INTEGER, FunctionName TEXT, Type TEXT, HPRatio REAL, angerMax INTEGER, isSpeedUp INTEGER, OneOnOne INTEGER, NewBattle INTEGER);
CREATE TABLE SkillLevelUp (Lv1 INTEGER, Spend1 INTEGER, HeroLv1 INTEGER, Spend2 INTEGER, HeroLv2 INTEGER, Spend3 INTEGER, HeroLv3 INTEGER, Spend4 INTEGER, HeroLv4 INTEGER, SpendAwaken INTEGER, HeroLvAwaken INTEGER);
-- ActiveCodeUI (the activation page of a channel)
CREATE TABLE ActiveCode (Channel INTEGER, Addr TEXT);
-- The campaign battle: PvEData.LoadConfig (GameSession.getBigCopyView): buffs, chapters (one of each difficulty, since
-- every difficulty needs a first stage) and their stages; PvEStageData.Load: stage 101's scene, its monsters ("{monster,
-- slot};...") and their template (Resourc: the unit in GameEditor/data/templates.xml; att_AS "[skill,open level]": the
-- normal attack); RoleData.heroAdd: the hero (att_AS and skill1..4 likewise).
CREATE TABLE PvEBuffConfig (ID INTEGER, Name TEXT, note TEXT, Buff INTEGER, Level INTEGER, ImageName TEXT);
CREATE TABLE Chapter (SceneID INTEGER, SceneName TEXT, Diff INTEGER, IsOpen INTEGER, Through TEXT, KingLV INTEGER, ItemShow1 TEXT, ItemShow2 TEXT, ItemShow3 TEXT);
INSERT INTO Chapter VALUES (1, '黄巾之乱', 0, 1, '', 1, '', '', '');
INSERT INTO Chapter VALUES (2, '黄巾之乱', 1, 1, '', 1, '', '', '');
INSERT INTO Chapter VALUES (3, '黄巾之乱', 2, 1, '', 1, '', '', '');
CREATE TABLE Stage (ID INTEGER, Name TEXT, ChapterID INTEGER, Type INTEGER, NamePNG TEXT, StagePNG TEXT, StagePNG2 TEXT, Location TEXT, Size TEXT, StageID TEXT, Monster TEXT, NextID INTEGER, Words TEXT, Words2 TEXT, EXP INTEGER, Gold INTEGER, ItemShow TEXT, FortPng TEXT, BattleBuff INTEGER, BattleBuffDo INTEGER, BGM TEXT);
INSERT INTO Stage VALUES (101, '涿郡', 1, 1, '', '', '', '', '', '101', '1', 102, '', '', 10, 100, '', '', 0, 0, '');
INSERT INTO Stage VALUES (102, '广宗', 1, 1, '', '', '', '', '', '102', '1', 0, '', '', 10, 100, '', '', 0, 0, '');
INSERT INTO Stage VALUES (201, '涿郡', 2, 1, '', '', '', '', '', '201', '1', 0, '', '', 10, 100, '', '', 0, 0, '');
INSERT INTO Stage VALUES (301, '涿郡', 3, 1, '', '', '', '', '', '301', '1', 0, '', '', 10, 100, '', '', 0, 0, '');
CREATE TABLE Scene (StageID TEXT, StageNum INTEGER, NextNum INTEGER, ResID INTEGER, Monster TEXT, IsBoss INTEGER, LordID INTEGER, IsPK INTEGER, VSTips TEXT, Pose1 TEXT, Pose2 TEXT, MaxEnergy INTEGER, Modelscale REAL);
INSERT INTO Scene VALUES ('101', 1, 0, 1, '{1,3};{1,4}', 0, 0, 0, '', '', '', 0, 1);
CREATE TABLE SceneDialog (ID INTEGER, Dialogue1 TEXT, Dialogue2 TEXT, Dialogue3 TEXT, WinDialogue TEXT, LoseDialogue1 TEXT);
CREATE TABLE HeroMonsterTemplate (MTemID INTEGER, Name TEXT, Nick TEXT, Type INTEGER, icon TEXT, Resourc INTEGER, Depict TEXT, IsSolo INTEGER, att_AS TEXT, skill1 TEXT, skill2 TEXT, skill3 TEXT, skill4 TEXT, SkillOrder TEXT, ActSpace INTEGER);
INSERT INTO HeroMonsterTemplate VALUES (2001, '黄巾兵', '', 1, '', 2001, '', 0, '[1,1]', '', '', '', '', '', 1000);
CREATE TABLE HeroMonster (ID INTEGER, Class INTEGER, Name TEXT, Color INTEGER, QLevel INTEGER, Star INTEGER, LV INTEGER, MTemID INTEGER, Enmity INTEGER, IsSolo INTEGER, Valor INTEGER, Sober INTEGER, HP INTEGER, STR INTEGER, INT INTEGER, DEF INTEGER, RES INTEGER, REC INTEGER, Crit INTEGER, CritRes INTEGER, Hit INTEGER, EVD INTEGER, att_AS INTEGER, Buff TEXT, SLv1 INTEGER, SLv2 INTEGER, SLv3 INTEGER, SLv4 INTEGER);
INSERT INTO HeroMonster VALUES (1, 1, '黄巾兵', 1, 0, 1, 1, 2001, 0, 0, 0, 0, 200, 20, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
CREATE TABLE hero (ID INTEGER, Name TEXT, IsOpen INTEGER, IsSolo INTEGER, Star INTEGER, QColor INTEGER, icon TEXT, att_AS TEXT, skill1 TEXT, skill2 TEXT, skill3 TEXT, skill4 TEXT, AwakenSkill TEXT, AwakenIcon TEXT, SkillOrder TEXT, ActSpace INTEGER);
INSERT INTO hero VALUES (1001, '关羽', 1, 0, 3, 3, '', '[1,1]', '[0,0]', '[0,0]', '[0,0]', '[0,0]', '', '', '', 1000);
-- Area: Main city (the session's first data and the city)
-- The role's config (RoleData.LoadAllConfig, the HUD): levels (Med1Max is the stamina cap), level limits, ranks
-- (MonthBattleLevelConfig, icons from WelfareConfig), hero levels, heads and frames (sex 1 is the role's).
CREATE TABLE RoleLevelUpConfig (RoleLv INTEGER, RoleExp INTEGER, HerolvMax INTEGER, StrengMax INTEGER, PhyMax INTEGER, GetExp INTEGER, ID TEXT, Med1Max INTEGER, Med1Rec INTEGER);
INSERT INTO RoleLevelUpConfig VALUES (14, 1400, 28, 28, 95, 0, '14', 95, 1);
INSERT INTO RoleLevelUpConfig VALUES (15, 1500, 30, 30, 100, 0, '15', 100, 1);
INSERT INTO RoleLevelUpConfig VALUES (16, 1600, 32, 32, 105, 0, '16', 105, 1);
CREATE TABLE LevelOpenDay (MaxLvl INTEGER, LimitLvl INTEGER, AutoMaxLvl INTEGER);
INSERT INTO LevelOpenDay VALUES (100, 100, 30);
CREATE TABLE MonthBattleLevelConfig (ID INTEGER, Lv INTEGER, Name TEXT, ItemID1 TEXT, Salary1 INTEGER, ItemID2 TEXT, Salary2 INTEGER, Icon TEXT);
INSERT INTO MonthBattleLevelConfig VALUES (1, 1, '士卒', 'rmby', 10, '', 0, '');
INSERT INTO MonthBattleLevelConfig VALUES (2, 2, '伍长', 'rmby', 20, 'med2', 5, '');
CREATE TABLE WelfareConfig (ID INTEGER, Lv INTEGER, Name TEXT, ItemID1 TEXT, Salary1 INTEGER, ItemID2 TEXT, Salary2 INTEGER, Icon TEXT);
INSERT INTO WelfareConfig VALUES (1, 1, '士卒', '', 0, '', 0, 'rank_1');
INSERT INTO WelfareConfig VALUES (2, 2, '伍长', '', 0, '', 0, 'rank_2');
CREATE TABLE heroExp (HeroLv INTEGER, HeroExp INTEGER, GetExp INTEGER);
INSERT INTO heroExp VALUES (10, 600, 0);
INSERT INTO heroExp VALUES (12, 720, 0);
INSERT INTO heroExp VALUES (15, 900, 0);
CREATE TABLE head_img (ID TEXT, Headicon TEXT, Depict TEXT, BornGet TEXT, sex INTEGER);
INSERT INTO head_img VALUES ('1', 'head_liubei', '<font color="ffffff">刘备</font>', '1', 1);
INSERT INTO head_img VALUES ('2', 'head_guanyu', '<font color="ffffff">关羽：VIP3可得</font>', '0', 1);
CREATE TABLE headframe_img (ID TEXT, HeadBorder TEXT, Depict TEXT);
INSERT INTO headframe_img VALUES ('1', 'frame_vip2', '<font color="ffffff">VIP2头像框</font>');
INSERT INTO headframe_img VALUES ('2', 'frame_vip5', '<font color="ffffff">VIP5头像框</font>');
-- The heroes: owned 1001 (in the hero table above), 1002, 1003; 1004 and 1005 by their soul shards. Souls a summon
-- or a star takes (HeroData.getNeedSoulNum: an unowned hero needs the first row of its QColor).
INSERT INTO hero VALUES (1002, '张飞', 1, 0, 2, 2, '', '[1,1]', '[0,0]', '[0,0]', '[0,0]', '[0,0]', '', '', '', 1000);
INSERT INTO hero VALUES (1003, '赵云', 1, 0, 4, 4, '', '[1,1]', '[0,0]', '[0,0]', '[0,0]', '[0,0]', '', '', '', 1000);
INSERT INTO hero VALUES (1004, '诸葛亮', 1, 0, 5, 5, '', '[1,1]', '[0,0]', '[0,0]', '[0,0]', '[0,0]', '', '', '', 1000);
INSERT INTO hero VALUES (1005, '黄忠', 1, 0, 3, 4, '', '[1,1]', '[0,0]', '[0,0]', '[0,0]', '[0,0]', '', '', '', 1000);
CREATE TABLE shengxingpeizhi (QColor INTEGER, Star INTEGER, IsOpen INTEGER, StarUp INTEGER, Spend INTEGER);
INSERT INTO shengxingpeizhi VALUES (2, 1, 1, 10, 1000);
INSERT INTO shengxingpeizhi VALUES (2, 2, 1, 20, 2000);
INSERT INTO shengxingpeizhi VALUES (3, 3, 1, 40, 5000);
INSERT INTO shengxingpeizhi VALUES (4, 4, 1, 50, 10000);
INSERT INTO shengxingpeizhi VALUES (5, 5, 1, 80, 20000);
-- Items (ItemData, PropsConfigManager): props (med1 is the stamina), chests (Property Chest), exp pills (exp_general,
-- PropValue the exp), equipment chips (type 1, PropValue the equipment), soul shards (type 2, s<hero>, PropValue the hero).
CREATE TABLE item (ItemTypeID INTEGER, ItemID TEXT, Name TEXT, ColorId INTEGER, IsUse INTEGER, Property TEXT, PropValue TEXT, isGroup INTEGER, IsSale INTEGER, Price INTEGER, RMB INTEGER, Desc TEXT, Icon TEXT, Produce TEXT, Joke TEXT, ItemShow TEXT, IsAuction INTEGER, UseLevel INTEGER, VipLevel INTEGER);
INSERT INTO item VALUES (3, 'med1', '军令', 2, 0, '', '', 1, 0, 0, 0, '征战消耗的军令。', 'med1', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (3, 'med2', '扫荡令', 2, 0, '', '', 1, 0, 0, 0, '扫荡关卡时消耗。', 'med2', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (3, 'med3', '突破石', 3, 0, '', '', 1, 1, 100, 0, '武将突破的材料。', 'med3', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (5, 'box1', '铜宝箱', 2, 1, 'Chest', '', 1, 1, 50, 0, '打开可获得金币与道具。', 'box1', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (6, 'box2', '银宝箱', 3, 1, 'Chest', '', 1, 1, 200, 0, '打开可随机获得一件宝物。', 'box2', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (3, 'exp1', '初级经验丹', 2, 1, 'exp_general', '500', 1, 1, 100, 0, '武将服用后获得500经验。', 'exp1', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (3, 'exp2', '中级经验丹', 3, 1, 'exp_general', '2000', 1, 1, 400, 0, '武将服用后获得2000经验。', 'exp2', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (1, 'c20103', '方天画戟碎片', 4, 0, '', '20103', 1, 1, 50, 0, '集齐可合成方天画戟。', 'c20103', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (1, 'c50101', '玉佩碎片', 3, 0, '', '50101', 1, 1, 30, 0, '集齐可合成玉佩。', 'c50101', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (2, 's1001', '关羽魂魄', 3, 0, '', '1001', 1, 0, 0, 0, '关羽的魂魄，用于升星。', 's1001', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (2, 's1004', '诸葛亮魂魄', 5, 0, '', '1004', 1, 0, 0, 0, '集齐可招募诸葛亮。', 's1004', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (2, 's1005', '黄忠魂魄', 4, 0, '', '1005', 1, 0, 0, 0, '集齐可招募黄忠。', 's1005', '', '', '', 0, 1, 0);
CREATE TABLE gem_property (ItemTypeID INTEGER, ItemID TEXT, Name TEXT, ColorId INTEGER, IsUse INTEGER, Property TEXT, PropValue TEXT, isGroup INTEGER, IsSale INTEGER, Price INTEGER, RMB INTEGER, Desc TEXT, Icon TEXT, Produce TEXT, Joke TEXT, ItemShow TEXT, IsAuction INTEGER, UseLevel INTEGER);
-- Equipment (EquipData, EquipsConfig): EquipID is the slot (EquipType + 1: 1 head, 2 weapon, 3 clothes, 4 shoes,
-- 5 decoration), qColorId the quality.
CREATE TABLE equipment (EquipType TEXT, EquipID INTEGER, ID TEXT, SetID INTEGER, Name TEXT, qColor TEXT, qColorId INTEGER, lv INTEGER, pieceCount INTEGER, isGroup INTEGER, Price INTEGER, RMB INTEGER, MainProp1 TEXT, Value1 INTEGER, MainProp2 TEXT, Value2 INTEGER, SecProp1 TEXT, SecValue1 INTEGER, SecProp2 TEXT, SecValue2 INTEGER, Growup10 REAL, Growup11 REAL, Growup12 REAL, Growup13 REAL, Growup14 REAL, Growup15 REAL, Growup20 REAL, Growup21 REAL, Growup22 REAL, Growup23 REAL, Growup24 REAL, Growup25 REAL, Desc TEXT, Icon TEXT, Produce TEXT, isOpen INTEGER, IsAuction INTEGER, ReqExdItem INTEGER, Item1 TEXT, Item2 TEXT);
INSERT INTO equipment VALUES ('头盔', 1, '10101', 0, '铁盔', '绿', 2, 1, 10, 0, 500, 0, 'hp', 300, '', 0, '', 0, '', 0, 6, 0, 0, 0, 0, 0, 6, 0, 0, 0, 0, 0, '寻常铁盔。', '10101', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('武器', 2, '20101', 0, '青龙偃月刀', '蓝', 3, 1, 20, 0, 2000, 0, 'power', 60, '', 0, 'crit', 5, '', 0, 1.5, 0, 0, 0, 0, 0, 1.5, 0, 0, 0, 0, 0, '关云长的名刀。', '20101', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('武器', 2, '20102', 0, '铁枪', '绿', 2, 1, 10, 0, 400, 0, 'power', 25, '', 0, '', 0, '', 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, '寻常铁枪。', '20102', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('武器', 2, '20103', 0, '方天画戟', '紫', 4, 1, 30, 0, 5000, 0, 'power', 90, '', 0, 'crit', 10, '', 0, 2, 0, 0, 0, 0, 0, 2, 0, 0, 0, 0, 0, '天下第一的神兵。', '20103', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('衣服', 3, '30101', 0, '锁子甲', '紫', 4, 1, 30, 0, 3000, 0, 'armor', 45, '', 0, 'resist', 20, '', 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, '环环相扣的铠甲。', '30101', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('鞋子', 4, '40101', 0, '战靴', '蓝', 3, 1, 20, 0, 1200, 0, 'hp', 180, '', 0, '', 0, '', 0, 4, 0, 0, 0, 0, 0, 4, 0, 0, 0, 0, 0, '行军用的战靴。', '40101', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('饰品', 5, '50101', 0, '玉佩', '蓝', 3, 1, 20, 0, 1500, 0, 'resist', 30, '', 0, '', 0, '', 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, '温润的玉佩。', '50101', '', 1, 0, 0, '', '');
-- Formation buffs (FormationConfigManager: Code is the item's template).
CREATE TABLE formation (Type INTEGER, Code TEXT, Name TEXT, qColorId INTEGER, isGroup INTEGER, pieceCount INTEGER, Price INTEGER, RMB INTEGER, Prop1 TEXT, Value1 INTEGER, Prop2 TEXT, Value2 INTEGER, Prop3 TEXT, Value3 INTEGER, Prop4 TEXT, Value4 INTEGER, Desc TEXT, icon TEXT, pieceCtNo TEXT, IsAuction INTEGER, isOpen INTEGER, ReqExdItem INTEGER, Item1 TEXT, Item2 TEXT);
INSERT INTO formation VALUES (1, 'zf1', '鱼鳞阵', 3, 0, 0, 1000, 0, 'armor', 1500, 'hp', 1000, '', 0, '', 0, '前排武将防御提升。', 'zf1', '', 0, 1, 0, '', '');
INSERT INTO formation VALUES (2, 'zf2', '锋矢阵', 4, 0, 0, 2000, 0, 'power', 1200, 'crit', 800, '', 0, '', 0, '全体武将攻击提升。', 'zf2', '', 0, 1, 0, '', '');
-- The city's buildings (gongneng: the module citynew_<ID> opens, its screen, whether open and from which level).
CREATE TABLE gongneng (ID TEXT, name TEXT, isOpen INTEGER, needLevel INTEGER, menuName TEXT, stateName TEXT);
INSERT INTO gongneng VALUES ('pve', '征战', 1, 1, '征战', 'StatePvE');
INSERT INTO gongneng VALUES ('hero', '武将', 1, 1, '武将', 'StateHeroView');
INSERT INTO gongneng VALUES ('zhenfa', '战阵', 1, 1, '战阵', 'StateZhenfa');
INSERT INTO gongneng VALUES ('bag', '背包', 1, 1, '背包', 'StateBag');
INSERT INTO gongneng VALUES ('equip', '装备', 1, 5, '装备', 'StateEquip');
INSERT INTO gongneng VALUES ('pvp', '竞技场', 1, 20, '竞技场', 'StatePvP');
INSERT INTO gongneng VALUES ('guild', '军团', 0, 25, '军团', 'StateGuild');
-- Hero bonds (HeroSession.Load reads them).
CREATE TABLE yuanfen (ID INTEGER, Name TEXT, Type TEXT, Next INTEGER, Cost INTEGER, Class1 TEXT, Class2 TEXT, Class3 TEXT, Class4 TEXT, Class5 TEXT, IsVIP INTEGER, ClassNum1 INTEGER, Prop1 TEXT, Value1 INTEGER, ClassNum2 INTEGER, Prop2 TEXT, Value2 INTEGER, Color INTEGER);

-- Area: Login extras and pushes
-- hero level 11 (the heroChange push, assets/Persistent/pushes/hero.txt)
INSERT INTO heroExp VALUES (11, 660, 0);
-- Area: Player
-- PlayerChangeHeadUI / PlayerChangeHeadFrameUI (the head_img and headframe_img rows above and these): a head with
-- BornGet 1 every role of its sex has, the others and the frames come with the role's extend data (extraHeadImage,
-- extraHeadBorder); Depict is rich text. The rank's salary (MonthBattleLevelConfig above): yuanbao (rmby) and an item.
INSERT INTO head_img VALUES ('3', 'head_zhaoyun', '<font color="ffffff">赵云</font>', '1', 1);
INSERT INTO head_img VALUES ('11', 'head_sunshangxiang', '<font color="ffffff">孙尚香</font>', '1', 0);
INSERT INTO head_img VALUES ('12', 'head_daqiao', '<font color="ffffff">大乔</font>', '1', 0);
INSERT INTO head_img VALUES ('13', 'head_xiaoqiao', '<font color="ffffff">小乔：VIP3可得</font>', '0', 0);
INSERT INTO headframe_img VALUES ('3', 'frame_champion', '<font color="ffffff">月度比武冠军可得</font>');
INSERT INTO item VALUES (0, 'rmby', '元宝', 4, 0, '', '', 1, 0, 0, 0, '充值获得的货币。', 'rmby', '', '', '', 0, 1, 0);
-- PlayerSettingUI (NotifyConfigManager): the notifications the player can switch, fixed-time ones with their times
-- ("hh:mm,..."; WeekDay "d,..." with Sunday 0 for weekly ones), the others scheduled by the game (Function).
CREATE TABLE NotifySetting (ID INTEGER, Name TEXT, Function INTEGER, IsOpen INTEGER, WeekDay TEXT, SendTime TEXT, Title TEXT, Content TEXT);
INSERT INTO NotifySetting VALUES (1, '技能点回满', 2, 1, '', '', '技能点已满', '主公，技能点已经回满。');
INSERT INTO NotifySetting VALUES (2, '领取体力', 0, 1, '', '12:00,18:00', '领取体力', '主公，今日的体力可以领取了！');
INSERT INTO NotifySetting VALUES (3, '周末比武', 1, 1, '6,0', '20:00', '周末比武', '主公，周末比武即将开始！');
INSERT INTO NotifySetting VALUES (4, '商店刷新', 1, 1, '', '09:00,21:00', '商店刷新', '主公，商店的货物已刷新。');
-- Stamina purchases of a day (copy.getBuyMilitaryOrderView answers with the row of the next one).
CREATE TABLE VitBuyConfig (Times INTEGER, Cost INTEGER, GetMednum INTEGER);
INSERT INTO VitBuyConfig VALUES (1, 50, 60);
INSERT INTO VitBuyConfig VALUES (2, 100, 60);
-- Area: Lua-started battles
-- The time-limited stage (PvESession.TimePvEChallenge, BattleMgr.TimePvEEnter): its two scenes, the second with the
-- lord (HeroMonster above; ResID is the battle editor's scene).
CREATE TABLE TimePvEStage (ID INTEGER, Name TEXT, Diff INTEGER, ReqLvl INTEGER, IsSolo INTEGER, StageID INTEGER, ItemShow TEXT, CD INTEGER);
INSERT INTO TimePvEStage VALUES (1, '黄巾余党', 0, 10, 0, 1, 'med2', 3600);
CREATE TABLE TimePvEScene (StageID TEXT, StageNum INTEGER, NextNum INTEGER, ResID INTEGER, Monster TEXT, MonsterYuanjun TEXT, IsBoss INTEGER, LordID INTEGER, IsPK INTEGER, VSTips TEXT, MaxEnergy INTEGER);
INSERT INTO TimePvEScene VALUES ('1', 1, 2, 1, '{1,3};{1,5}', '', 0, 0, 0, '', 0);
INSERT INTO TimePvEScene VALUES ('1', 2, 0, 1, '{1,4}', '', 1, 1, 0, '', 0);
