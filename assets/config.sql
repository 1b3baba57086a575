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
-- Area: Formation
-- FormationConfigManager: the formation buffs (formation; Prop1..4 name property_compare rows, Value1..4 in hundredths),
-- their levelling by quality (formation_levelup: the exp to reach each level, the gold per exp point), the level the
-- support positions open at (formation_poslevel: H_UP 9, H_CENTER 10, H_DOWN 11), the formation breaks
-- (formation_break), the lord skills (masterskill; Star: the campaign stars that open one); Formation3DManager: the
-- positions the formation scene shows (HeroPosConfig: F_CENTER and F_DOWN are never slots).
CREATE TABLE formation (Type INTEGER, Code TEXT, Name TEXT, qColorId INTEGER, isGroup INTEGER, pieceCount INTEGER, Price INTEGER, RMB INTEGER, Prop1 TEXT, Value1 INTEGER, Prop2 TEXT, Value2 INTEGER, Prop3 TEXT, Value3 INTEGER, Prop4 TEXT, Value4 INTEGER, Desc TEXT, icon TEXT, pieceCtNo TEXT, IsAuction INTEGER, isOpen INTEGER, ReqExdItem INTEGER, Item1 TEXT, Item2 TEXT);
INSERT INTO formation VALUES (1, 'zf_yulin', '鱼鳞阵', 2, 0, 10, 0, 0, '攻击', 1500, '防御', 1000, '攻击', 800, '生命', 1200, '前军密集如鱼鳞，攻守兼备。', 'zf_yulin', '10', 0, 1, 0, '', '');
INSERT INTO formation VALUES (1, 'zf_fengshi', '锋矢阵', 1, 0, 10, 0, 0, '攻击', 1000, '攻击', 800, '防御', 600, '生命', 800, '箭头向前，利于突击。', 'zf_fengshi', '10', 0, 1, 0, '', '');
INSERT INTO formation VALUES (1, 'zf_changshe', '长蛇阵', 1, 0, 10, 0, 0, '生命', 1000, '防御', 800, '攻击', 600, '攻击', 600, '首尾相应，灵活多变。', 'zf_changshe', '10', 0, 1, 0, '', '');
CREATE TABLE formation_levelup (qColorId INTEGER, PropUpPerLvl INTEGER, Lv1Exp INTEGER, Lv2Exp INTEGER, Lv2Money INTEGER, Lv3Exp INTEGER, Lv3Money INTEGER, Lv4Exp INTEGER, Lv4Money INTEGER, Lv5Exp INTEGER, Lv5Money INTEGER, Lv6Exp INTEGER, Lv6Money INTEGER);
INSERT INTO formation_levelup VALUES (1, 1, 100, 150, 2, 300, 2, 500, 3, 800, 3, 1200, 4);
INSERT INTO formation_levelup VALUES (2, 2, 200, 150, 5, 400, 5, 700, 6, 1000, 6, 1500, 8);
CREATE TABLE formation_poslevel (pos INTEGER, level INTEGER);
INSERT INTO formation_poslevel VALUES (9, 10);
INSERT INTO formation_poslevel VALUES (10, 20);
INSERT INTO formation_poslevel VALUES (11, 30);
CREATE TABLE formation_break (BrokeLv INTEGER, Direction INTEGER, PositionNum INTEGER, Name TEXT, Discription TEXT, NeedItem TEXT, Gold INTEGER, Relief1 TEXT, Relief2 TEXT, Relief3 TEXT);
INSERT INTO formation_break VALUES (1, 1, 3, '疾行', '援军有几率提前上阵', '', 10000, '2000,1', '2000,1', '2000,1');
INSERT INTO formation_break VALUES (1, 2, 3, '埋伏', '援军有几率埋伏敌后', '', 10000, '2000', '2000', '2000');
INSERT INTO formation_break VALUES (1, 3, 3, '共鸣', '援军上阵时带有怒气', '', 10000, '20', '20', '20');
CREATE TABLE masterskill (ID INTEGER, Name TEXT, Icon TEXT, Star INTEGER, Desc1 TEXT, Desc2 TEXT, ReqEng INTEGER, StartCD INTEGER, Colddown INTEGER, Sound TEXT);
INSERT INTO masterskill VALUES (1, '鼓舞', 'zg_guwu', 0, '主公激励全军。', '我方全体攻击提升，持续10秒。', 30, 0, 20000, '');
INSERT INTO masterskill VALUES (2, '治疗', 'zg_zhiliao', 1, '主公为全军疗伤。', '我方全体回复生命。', 40, 0, 25000, '');
INSERT INTO masterskill VALUES (3, '火攻', 'zg_huogong', 2, '火烧敌阵。', '对敌方全体造成伤害。', 50, 0, 30000, '');
INSERT INTO masterskill VALUES (4, '坚守', 'zg_jianshou', 30, '固守阵地。', '我方全体防御提升，持续10秒。', 40, 0, 25000, '');
CREATE TABLE HeroPosConfig (pos INTEGER, IsShow INTEGER);
INSERT INTO HeroPosConfig VALUES (0, 1);
INSERT INTO HeroPosConfig VALUES (1, 0);
INSERT INTO HeroPosConfig VALUES (2, 0);
INSERT INTO HeroPosConfig VALUES (3, 1);
INSERT INTO HeroPosConfig VALUES (4, 1);
INSERT INTO HeroPosConfig VALUES (5, 1);
INSERT INTO HeroPosConfig VALUES (6, 1);
INSERT INTO HeroPosConfig VALUES (7, 1);
INSERT INTO HeroPosConfig VALUES (8, 1);
INSERT INTO HeroPosConfig VALUES (9, 1);
INSERT INTO HeroPosConfig VALUES (10, 1);
INSERT INTO HeroPosConfig VALUES (11, 1);
CREATE TABLE property_compare (ID INTEGER, Name TEXT, IsPer INTEGER, Eng TEXT, ShowTxt TEXT, Sort INTEGER, ShowType INTEGER);
INSERT INTO property_compare VALUES (1, '生命', 0, 'hp', '生命', 1, 1);
INSERT INTO property_compare VALUES (2, '攻击', 0, 'power', '攻击', 2, 1);
INSERT INTO property_compare VALUES (3, '防御', 0, 'armor', '防御', 3, 1);
