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
-- Area: Player
-- PlayerChangeHeadUI / PlayerChangeHeadFrameUI (RoleConfigManager.loadRoleHeadConfig for the role's sex,
-- loadRoleHeadFrameConfig): a head with BornGet 1 every role has, the others and the frames come with the role's
-- extend data (extraHeadImage, extraHeadBorder); head and frame are the images /icons/role/head/<name>; Depict is
-- rich text.
CREATE TABLE head_img (ID TEXT, Headicon TEXT, Depict TEXT, BornGet TEXT, sex INTEGER);
INSERT INTO head_img VALUES ('1', 'head_nan01', '<font color="ffffff">初始头像</font>', '1', 1);
INSERT INTO head_img VALUES ('2', 'head_nan02', '<font color="ffffff">初始头像</font>', '1', 1);
INSERT INTO head_img VALUES ('3', 'head_nan03', '<font color="ffffff">VIP3可得</font>', '0', 1);
INSERT INTO head_img VALUES ('11', 'head_nv01', '<font color="ffffff">初始头像</font>', '1', 0);
INSERT INTO head_img VALUES ('12', 'head_nv02', '<font color="ffffff">初始头像</font>', '1', 0);
INSERT INTO head_img VALUES ('13', 'head_nv03', '<font color="ffffff">VIP3可得</font>', '0', 0);
CREATE TABLE headframe_img (ID TEXT, HeadBorder TEXT, Depict TEXT);
INSERT INTO headframe_img VALUES ('1', 'frame_01', '<font color="ffffff">初始头像框</font>');
INSERT INTO headframe_img VALUES ('2', 'frame_02', '<font color="ffffff">竞技场前十名可得</font>');
INSERT INTO headframe_img VALUES ('3', 'frame_03', '<font color="ffffff">月度比武冠军可得</font>');
-- PlayerSettingUI (NotifyConfigManager): the notifications the player can switch, fixed-time ones with their times
-- ("hh:mm,..."; WeekDay "d,..." with Sunday 0 for weekly ones), the others scheduled by the game (Function).
CREATE TABLE NotifySetting (ID INTEGER, Name TEXT, Function INTEGER, IsOpen INTEGER, WeekDay TEXT, SendTime TEXT, Title TEXT, Content TEXT);
INSERT INTO NotifySetting VALUES (1, '技能点回满', 2, 1, '', '', '技能点已满', '主公，技能点已经回满。');
INSERT INTO NotifySetting VALUES (2, '领取体力', 0, 1, '', '12:00,18:00', '领取体力', '主公，今日的体力可以领取了！');
INSERT INTO NotifySetting VALUES (3, '周末比武', 1, 1, '6,0', '20:00', '周末比武', '主公，周末比武即将开始！');
INSERT INTO NotifySetting VALUES (4, '商店刷新', 1, 1, '', '09:00,21:00', '商店刷新', '主公，商店的货物已刷新。');
