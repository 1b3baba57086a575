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
CREATE TABLE Chapter (SceneID INTEGER, SceneName TEXT, Diff INTEGER, IsOpen INTEGER, Through TEXT, KingLV INTEGER, ItemShow1 TEXT, ItemShow2 TEXT, ItemShow3 TEXT, AwardStarLV1 INTEGER, AwardStarLV2 INTEGER, AwardStar1 INTEGER, BackPng TEXT, Story TEXT, Story2 TEXT);
INSERT INTO Chapter VALUES (1, '黄巾之乱', 0, 1, '', 1, '', '', '', 3, 6, 10, 'zhang_1', '1', '2');
INSERT INTO Chapter VALUES (2, '黄巾之乱', 1, 1, '4', 1, '', '', '', 2, 3, 5, 'zhang_1', '', '');
INSERT INTO Chapter VALUES (3, '黄巾之乱', 2, 1, '2', 1, '', '', '', 2, 3, 5, 'zhang_1', '', '');
CREATE TABLE Stage (ID INTEGER, Name TEXT, ChapterID INTEGER, Type INTEGER, NamePNG TEXT, StagePNG TEXT, StagePNG2 TEXT, Location TEXT, Size TEXT, StageID TEXT, Monster TEXT, NextID INTEGER, Words TEXT, Words2 TEXT, EXP INTEGER, Gold INTEGER, ItemShow TEXT, FortPng TEXT, BattleBuff INTEGER, BattleBuffDo INTEGER, BGM TEXT);
INSERT INTO Stage VALUES (101, '涿郡', 1, 1, '', 'guanka_101', '', '180,300', '160,100', '101', '1', 102, '', '', 10, 100, '', '', 0, 0, '');
INSERT INTO Stage VALUES (102, '广宗', 1, 2, 'mingzi_102', 'guanka_102', '', '520,240', '200,160', '102', '1,2', 103, '', '', 10, 100, '', '', 0, 0, '');
INSERT INTO Stage VALUES (201, '涿郡', 2, 1, '', 'guanka_201', '', '180,300', '160,100', '201', '1', 0, '', '', 10, 100, '', '', 0, 0, '');
INSERT INTO Stage VALUES (301, '涿郡', 3, 1, '', 'guanka_301', '', '180,300', '160,100', '301', '1', 0, '', '', 10, 100, '', '', 0, 0, '');
CREATE TABLE Scene (StageID TEXT, StageNum INTEGER, NextNum INTEGER, ResID INTEGER, Monster TEXT, IsBoss INTEGER, LordID INTEGER, IsPK INTEGER, VSTips TEXT, Pose1 TEXT, Pose2 TEXT, MaxEnergy INTEGER, Modelscale REAL);
INSERT INTO Scene VALUES ('101', 1, 0, 1, '{1,3};{1,4}', 0, 0, 0, '', '', '', 0, 1);
CREATE TABLE SceneDialog (ID INTEGER, Dialogue1 TEXT, Dialogue2 TEXT, Dialogue3 TEXT, WinDialogue TEXT, LoseDialogue1 TEXT);
CREATE TABLE HeroMonsterTemplate (MTemID INTEGER, Name TEXT, Nick TEXT, Type INTEGER, icon TEXT, Resourc INTEGER, Depict TEXT, IsSolo INTEGER, att_AS TEXT, skill1 TEXT, skill2 TEXT, skill3 TEXT, skill4 TEXT, SkillOrder TEXT, ActSpace INTEGER);
INSERT INTO HeroMonsterTemplate VALUES (2001, '黄巾兵', '', 1, '', 2001, '', 0, '[1,1]', '', '', '', '', '', 1000);
CREATE TABLE HeroMonster (ID INTEGER, Class INTEGER, Name TEXT, Color INTEGER, QLevel INTEGER, Star INTEGER, LV INTEGER, MTemID INTEGER, Enmity INTEGER, IsSolo INTEGER, Valor INTEGER, Sober INTEGER, HP INTEGER, STR INTEGER, INT INTEGER, DEF INTEGER, RES INTEGER, REC INTEGER, Crit INTEGER, CritRes INTEGER, Hit INTEGER, EVD INTEGER, att_AS INTEGER, Buff TEXT, SLv1 INTEGER, SLv2 INTEGER, SLv3 INTEGER, SLv4 INTEGER);
INSERT INTO HeroMonster VALUES (1, 1, '黄巾兵', 1, 0, 1, 1, 2001, 0, 0, 0, 0, 200, 20, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
CREATE TABLE hero (ID INTEGER, Name TEXT, IsOpen INTEGER, IsSolo INTEGER, Star INTEGER, QColor INTEGER, icon TEXT, att_AS TEXT, skill1 TEXT, skill2 TEXT, skill3 TEXT, skill4 TEXT, AwakenSkill TEXT, AwakenIcon TEXT, SkillOrder TEXT, ActSpace INTEGER);
INSERT INTO hero VALUES (1001, '关羽', 1, 0, 3, 3, '', '[1,1]', '[0,0]', '[0,0]', '[0,0]', '[0,0]', '', '', '', 1000);
-- Area: Campaign
-- The chapter map (PvEUI): chapter 1's third stage and a second chapter of the first difficulty (stage 103 leads into
-- it), their scenes, the boss monster, the chapters' stories (StageStory: Chapter.Story, Story2).
INSERT INTO Chapter VALUES (4, '讨伐董卓', 0, 1, '', 1, '', '', '', 2, 3, 5, 'zhang_2', '3', '');
INSERT INTO Stage VALUES (103, '颍川', 1, 2, 'mingzi_103', 'guanka_103', '', '800,280', '200,160', '103', '1,2', 401, '', '', 10, 100, '', '', 0, 0, '');
INSERT INTO Stage VALUES (401, '汜水关', 4, 1, '', 'guanka_401', '', '200,320', '160,100', '401', '1,2', 402, '', '', 12, 120, '', '', 0, 0, '');
INSERT INTO Stage VALUES (402, '虎牢关', 4, 2, 'mingzi_402', 'guanka_402', '', '560,220', '200,160', '402', '1,2', 0, '', '', 15, 150, '', '', 0, 0, '');
INSERT INTO Scene VALUES ('102', 1, 0, 1, '{1,3};{2,4}', 1, 0, 0, '', '', '', 0, 1);
INSERT INTO Scene VALUES ('103', 1, 0, 1, '{1,3};{2,4}', 1, 0, 0, '', '', '', 0, 1);
INSERT INTO Scene VALUES ('401', 1, 0, 1, '{1,3};{2,4}', 0, 0, 0, '', '', '', 0, 1);
INSERT INTO Scene VALUES ('402', 1, 0, 1, '{1,3};{2,4}', 1, 0, 0, '', '', '', 0, 1);
INSERT INTO HeroMonsterTemplate VALUES (2002, '张角', '', 1, '', 2002, '', 0, '[1,1]', '', '', '', '', '', 1000);
INSERT INTO HeroMonster VALUES (2, 1, '张角', 3, 0, 2, 5, 2002, 0, 0, 0, 0, 400, 30, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
CREATE TABLE StageStory (ID INTEGER, Word1 TEXT, Voice1 TEXT);
INSERT INTO StageStory VALUES (1, '黄巾作乱，天下大乱。刘关张桃园结义，起兵讨贼。', '');
INSERT INTO StageStory VALUES (2, '黄巾已平，然朝中宦官弄权。', '');
INSERT INTO StageStory VALUES (3, '董卓入京，废帝专权，诸侯起兵讨之。', '');
