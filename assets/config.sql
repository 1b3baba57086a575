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
-- Chapter.ItemShow1-3: its star tiers' rewards ("[item,count],..."); HeroMonsterTemplate.icon: a monster's icon.
CREATE TABLE PvEBuffConfig (ID INTEGER, Name TEXT, note TEXT, Buff INTEGER, Level INTEGER, ImageName TEXT);
CREATE TABLE Chapter (SceneID INTEGER, SceneName TEXT, Diff INTEGER, IsOpen INTEGER, Through TEXT, KingLV INTEGER, ItemShow1 TEXT, ItemShow2 TEXT, ItemShow3 TEXT, AwardStarLV1 INTEGER, AwardStarLV2 INTEGER, AwardStar1 INTEGER, BackPng TEXT, Story TEXT, Story2 TEXT);
INSERT INTO Chapter VALUES (1, '黄巾之乱', 0, 1, '', 1, '[med2,5],[exp1,2]', '[exp2,2],[box1,1]', '[med3,5],[box2,1]', 5, 10, 15, 'zhang_1', '1', '2');
INSERT INTO Chapter VALUES (2, '黄巾之乱', 1, 1, '4', 1, '[med2,2]', '[exp1,2],[box1,1]', '[med3,2],[box2,1]', 2, 3, 5, 'zhang_1', '', '');
INSERT INTO Chapter VALUES (3, '黄巾之乱', 2, 1, '2', 1, '[med2,2]', '[exp1,2],[box1,1]', '[med3,2],[box2,1]', 2, 3, 5, 'zhang_1', '', '');
CREATE TABLE Stage (ID INTEGER, Name TEXT, ChapterID INTEGER, Type INTEGER, NamePNG TEXT, StagePNG TEXT, StagePNG2 TEXT, Location TEXT, Size TEXT, StageID TEXT, Monster TEXT, NextID INTEGER, Words TEXT, Words2 TEXT, EXP INTEGER, Gold INTEGER, ItemShow TEXT, FortPng TEXT, BattleBuff INTEGER, BattleBuffDo INTEGER, BGM TEXT);
INSERT INTO Stage VALUES (101, '涿郡', 1, 1, '', 'guanka_101', '', '180,300', '160,100', '101', '1', 102, '', '', 10, 100, '', '', 0, 0, '');
INSERT INTO Stage VALUES (102, '广宗', 1, 2, 'mingzi_102', 'guanka_102', '', '520,240', '200,160', '102', '5', 103, '', '', 10, 100, 'box1;exp1', '', 0, 0, '');
INSERT INTO Stage VALUES (201, '涿郡', 2, 1, '', 'guanka_201', '', '180,300', '160,100', '201', '1', 0, '', '', 10, 100, '', '', 0, 0, '');
INSERT INTO Stage VALUES (301, '涿郡', 3, 1, '', 'guanka_301', '', '180,300', '160,100', '301', '1', 0, '', '', 10, 100, '', '', 0, 0, '');
CREATE TABLE Scene (StageID TEXT, StageNum INTEGER, NextNum INTEGER, ResID INTEGER, Monster TEXT, IsBoss INTEGER, LordID INTEGER, IsPK INTEGER, VSTips TEXT, Pose1 TEXT, Pose2 TEXT, MaxEnergy INTEGER, Modelscale REAL);
INSERT INTO Scene VALUES ('101', 1, 0, 1, '{1,3};{1,4}', 0, 0, 0, '', '', '', 0, 1);
CREATE TABLE SceneDialog (ID INTEGER, Dialogue1 TEXT, Dialogue2 TEXT, Dialogue3 TEXT, WinDialogue TEXT, LoseDialogue1 TEXT);
CREATE TABLE HeroMonsterTemplate (MTemID INTEGER, Name TEXT, Nick TEXT, Type INTEGER, icon TEXT, Resourc INTEGER, Depict TEXT, IsSolo INTEGER, att_AS TEXT, skill1 TEXT, skill2 TEXT, skill3 TEXT, skill4 TEXT, SkillOrder TEXT, ActSpace INTEGER);
INSERT INTO HeroMonsterTemplate VALUES (2001, '黄巾兵', '', 1, 'huangjinbing', 2001, '', 0, '[1,1]', '', '', '', '', '', 1000);
CREATE TABLE HeroMonster (ID INTEGER, Class INTEGER, Name TEXT, Color INTEGER, QLevel INTEGER, Star INTEGER, LV INTEGER, MTemID INTEGER, Enmity INTEGER, IsSolo INTEGER, Valor INTEGER, Sober INTEGER, HP INTEGER, STR INTEGER, INT INTEGER, DEF INTEGER, RES INTEGER, REC INTEGER, Crit INTEGER, CritRes INTEGER, Hit INTEGER, EVD INTEGER, att_AS INTEGER, Buff TEXT, SLv1 INTEGER, SLv2 INTEGER, SLv3 INTEGER, SLv4 INTEGER);
INSERT INTO HeroMonster VALUES (1, 1, '黄巾兵', 1, 0, 1, 1, 2001, 0, 0, 0, 0, 200, 20, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
CREATE TABLE hero (ID INTEGER, Name TEXT, IsOpen INTEGER, IsSolo INTEGER, Star INTEGER, QColor INTEGER, icon TEXT, att_AS TEXT, skill1 TEXT, skill2 TEXT, skill3 TEXT, skill4 TEXT, AwakenSkill TEXT, AwakenIcon TEXT, SkillOrder TEXT, ActSpace INTEGER, Country TEXT, ProfType INTEGER, Depict TEXT, Joke TEXT, Relationship TEXT, ExdRelation TEXT, AwakenLv INTEGER, SoloSkill INTEGER, SoloDesc TEXT, Valor REAL, Sober REAL, HP INTEGER, Power INTEGER, Magic INTEGER, Armor INTEGER, Resist INTEGER, Crit INTEGER, CritRes INTEGER, Hp_rec INTEGER, Star1 TEXT, Star2 TEXT, Star3 TEXT, Star4 TEXT, Star5 TEXT, Star6 TEXT, Star7 TEXT, Star8 TEXT, Star9 TEXT, Star10 TEXT, Star11 TEXT, Star12 TEXT, Star13 TEXT, Star14 TEXT, Star15 TEXT, img TEXT);
INSERT INTO hero VALUES (1001, '关羽', 1, 1, 3, 3, 'guanyu', '[1,1]', '[1101,1]', '[1102,1]', '[1103,1]', '[0,0]', '', '', '', 1000, '蜀', 6, '武圣，温酒斩华雄，过五关斩六将。', '关某在此！', '201,101', '', 60, 4, '', 0, 0, 1000, 100, 20, 20, 20, 10, 10, 5, '12,2.5,1.5', '14,3,2', '16,3.5,2.5', '18,4,3', '20,4.5,3.5', '22,5,4', '24,5.5,4.5', '26,6,5', '28,6.5,5.5', '30,7,6', '32,7.5,6.5', '34,8,7', '36,8.5,7.5', '38,9,8', '40,9.5,8.5', 'guanyu');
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
INSERT INTO hero VALUES (1002, '张飞', 1, 0, 2, 2, 'zhangfei', '[1,1]', '[1201,1]', '[1202,1]', '[0,0]', '[0,0]', '', '', '', 1000, '蜀', 1, '燕人张翼德，长坂坡一声断喝。', '燕人张飞在此！', '101,103,205', '', 60, 0, '', 0, 0, 1200, 90, 10, 20, 20, 10, 10, 5, '14,2.5,1', '16,3,1.5', '18,3.5,2', '20,4,2.5', '22,4.5,3', '24,5,3.5', '26,5.5,4', '28,6,4.5', '30,6.5,5', '32,7,5.5', '34,7.5,6', '36,8,6.5', '38,8.5,7', '40,9,7.5', '42,9.5,8', 'zhangfei');
INSERT INTO hero VALUES (1003, '赵云', 1, 0, 4, 4, 'zhaoyun', '[1,1]', '[1301,1]', '[1302,1]', '[0,0]', '[0,0]', '', '', '', 1000, '蜀', 2, '常山赵子龙，一身是胆。', '吾乃常山赵子龙！', '101,103,301', '', 60, 0, '', 0, 0, 900, 95, 30, 20, 20, 10, 10, 5, '11,2.5,1.5', '13,3,2', '15,3.5,2.5', '17,4,3', '19,4.5,3.5', '21,5,4', '23,5.5,4.5', '25,6,5', '27,6.5,5.5', '29,7,6', '31,7.5,6.5', '33,8,7', '35,8.5,7.5', '37,9,8', '39,9.5,8.5', 'zhaoyun');
INSERT INTO hero VALUES (1004, '诸葛亮', 1, 0, 5, 5, 'zhugeliang', '[1,1]', '[1401,1]', '[1402,1]', '[0,0]', '[0,0]', '', '', '', 1000, '蜀', 5, '卧龙先生，运筹帷幄之中。', '鞠躬尽瘁，死而后已。', '102,104', '', 60, 0, '', 0, 0, 700, 40, 120, 20, 20, 10, 10, 5, '9,1.5,3.5', '11,2,4', '13,2.5,4.5', '15,3,5', '17,3.5,5.5', '19,4,6', '21,4.5,6.5', '23,5,7', '25,5.5,7.5', '27,6,8', '29,6.5,8.5', '31,7,9', '33,7.5,9.5', '35,8,10', '37,8.5,10.5', 'zhugeliang');
INSERT INTO hero VALUES (1005, '黄忠', 1, 0, 3, 4, 'huangzhong', '[1,1]', '[1501,1]', '[1502,1]', '[0,0]', '[0,0]', '', '', '', 1000, '蜀', 4, '老当益壮，定军山斩夏侯渊。', '老夫宝刀未老！', '103,104,301', '', 60, 0, '', 0, 0, 850, 85, 20, 20, 20, 10, 10, 5, '10,2.5,1.5', '12,3,2', '14,3.5,2.5', '16,4,3', '18,4.5,3.5', '20,5,4', '22,5.5,4.5', '24,6,5', '26,6.5,5.5', '28,7,6', '30,7.5,6.5', '32,8,7', '34,8.5,7.5', '36,9,8', '38,9.5,8.5', 'huangzhong');
CREATE TABLE shengxingpeizhi (QColor INTEGER, Star INTEGER, IsOpen INTEGER, StarUp INTEGER, Spend INTEGER);
INSERT INTO shengxingpeizhi VALUES (5, 1, 1, 80, 2000), (5, 2, 1, 100, 4000), (5, 3, 1, 120, 6000), (5, 4, 1, 150, 8000), (5, 5, 1, 200, 10000), (5, 6, 1, 250, 12000);
INSERT INTO shengxingpeizhi VALUES (4, 1, 1, 50, 2000), (4, 2, 1, 60, 4000), (4, 3, 1, 80, 6000), (4, 4, 1, 100, 8000), (4, 5, 1, 120, 10000), (4, 6, 1, 150, 12000);
INSERT INTO shengxingpeizhi VALUES (3, 1, 1, 10, 2000), (3, 2, 1, 20, 4000), (3, 3, 1, 25, 6000), (3, 4, 1, 30, 8000), (3, 5, 1, 50, 10000), (3, 6, 1, 80, 12000);
INSERT INTO shengxingpeizhi VALUES (2, 1, 1, 10, 2000), (2, 2, 1, 15, 4000), (2, 3, 1, 20, 6000), (2, 4, 1, 25, 8000), (2, 5, 1, 40, 10000), (2, 6, 1, 60, 12000);
INSERT INTO shengxingpeizhi VALUES (1, 1, 1, 10, 2000), (1, 2, 1, 10, 4000), (1, 3, 1, 15, 6000), (1, 4, 1, 20, 8000), (1, 5, 1, 30, 10000), (1, 6, 1, 50, 12000);
-- Items (ItemData, PropsConfigManager): props (med1 is the stamina), chests (Property Chest), exp pills (exp_general,
-- PropValue the exp), equipment chips (type 1, PropValue the equipment), soul shards (type 2, s<hero>, PropValue the hero).
CREATE TABLE item (ItemTypeID INTEGER, ItemID TEXT, Name TEXT, ColorId INTEGER, IsUse INTEGER, Property TEXT, PropValue TEXT, isGroup INTEGER, IsSale INTEGER, Price INTEGER, RMB INTEGER, Desc TEXT, Icon TEXT, Produce TEXT, Joke TEXT, ItemShow TEXT, IsAuction INTEGER, UseLevel INTEGER, VipLevel INTEGER);
INSERT INTO item VALUES (3, 'med1', '军令', 2, 0, '', '', 1, 0, 0, 0, '征战消耗的军令。', 'med1', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (3, 'med2', '扫荡令', 2, 0, '', '', 1, 0, 0, 0, '扫荡关卡时消耗。', 'med2', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (3, 'med3', '突破石', 3, 0, '', '', 1, 1, 100, 0, '武将突破的材料。', 'med3', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (5, 'box1', '铜宝箱', 2, 1, 'Chest', '', 1, 1, 50, 0, '打开可获得金币与道具。', 'box1', '', '', '[exp1,2];[med1,10]', 0, 1, 0);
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
INSERT INTO equipment VALUES ('头盔', 1, '10101', 0, '铁盔', '绿', 2, 1, 10, 0, 500, 0, '生命', 300, '', 0, '', 0, '', 0, 6, 0, 0, 0, 0, 0, 6, 0, 0, 0, 0, 0, '寻常铁盔。', '10101', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('武器', 2, '20101', 0, '青龙偃月刀', '蓝', 3, 1, 20, 0, 2000, 0, '武力', 60, '', 0, '暴击', 5, '', 0, 1.5, 0, 0, 0, 0, 0, 1.5, 0, 0, 0, 0, 0, '关云长的名刀。', '20101', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('武器', 2, '20102', 0, '铁枪', '绿', 2, 1, 10, 0, 400, 0, '武力', 25, '', 0, '', 0, '', 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, '寻常铁枪。', '20102', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('武器', 2, '20103', 0, '方天画戟', '紫', 4, 1, 30, 0, 5000, 0, '武力', 90, '', 0, '暴击', 10, '', 0, 2, 0, 0, 0, 0, 0, 2, 0, 0, 0, 0, 0, '天下第一的神兵。', '20103', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('衣服', 3, '30101', 0, '锁子甲', '紫', 4, 1, 30, 0, 3000, 0, '护甲', 45, '', 0, '抗性', 20, '', 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, '环环相扣的铠甲。', '30101', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('鞋子', 4, '40101', 0, '战靴', '蓝', 3, 1, 20, 0, 1200, 0, '生命', 180, '', 0, '', 0, '', 0, 4, 0, 0, 0, 0, 0, 4, 0, 0, 0, 0, 0, '行军用的战靴。', '40101', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('饰品', 5, '50101', 0, '玉佩', '蓝', 3, 1, 20, 0, 1500, 0, '抗性', 30, '', 0, '', 0, '', 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, '温润的玉佩。', '50101', '', 1, 0, 0, '', '');
-- Formation buffs (FormationConfigManager: Code is the item's template).
CREATE TABLE formation (Type INTEGER, Code TEXT, Name TEXT, qColorId INTEGER, isGroup INTEGER, pieceCount INTEGER, Price INTEGER, RMB INTEGER, Prop1 TEXT, Value1 INTEGER, Prop2 TEXT, Value2 INTEGER, Prop3 TEXT, Value3 INTEGER, Prop4 TEXT, Value4 INTEGER, Desc TEXT, icon TEXT, pieceCtNo TEXT, IsAuction INTEGER, isOpen INTEGER, ReqExdItem INTEGER, Item1 TEXT, Item2 TEXT);
INSERT INTO formation VALUES (1, 'zf1', '鱼鳞阵', 3, 0, 0, 1000, 0, '护甲', 1500, '生命', 1000, '护甲', 800, '生命', 600, '前排武将防御提升。', 'zf1', '', 0, 1, 0, '', '');
INSERT INTO formation VALUES (2, 'zf2', '锋矢阵', 4, 0, 0, 2000, 0, '武力', 1200, '暴击', 800, '武力', 800, '暴击', 600, '全体武将攻击提升。', 'zf2', '', 0, 1, 0, '', '');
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

-- Area: Debug tools
-- The opening story battle (BattleMgr.StoryEnter, from the debug menu's 开篇剧情): the one row of StartSceneConfig,
-- read while the session loads (openCeremony is then asked for its duels): the battle editor's scene 1, 关羽 and
-- 张飞 (our lord 关羽) against two 黄巾兵, as monsters of HeroMonster, the words shown as it begins and the story
-- (StageStory) told when it ends.
CREATE TABLE StartSceneConfig (BattleID INTEGER, StageID INTEGER, StageName TEXT, MasterSkill TEXT, Monster1 TEXT, MonsterBack1 TEXT, LordID1 INTEGER, Monster2 TEXT, MonsterBack2 TEXT, LordID2 INTEGER, VSTips TEXT, EndTips TEXT, MaxEnergy1 INTEGER, MaxEnergy2 INTEGER);
INSERT INTO StartSceneConfig VALUES (1, 1, '桃园起兵', '', '{101,3};{102,5}', '', 101, '{1,3};{1,5}', '', 1, '黄巾贼来犯，随关张二将迎敌！', '100', 20, 20);
INSERT INTO HeroMonsterTemplate VALUES (1001, '关羽', '', 1, 'guanyu', 1001, '', 0, '[1,1]', '', '', '', '', '', 1000);
INSERT INTO HeroMonsterTemplate VALUES (1002, '张飞', '', 1, 'zhangfei', 1002, '', 0, '[1,1]', '', '', '', '', '', 1000);
INSERT INTO HeroMonster VALUES (101, 1, '关羽', 4, 0, 4, 10, 1001, 0, 0, 0, 0, 1000, 60, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
INSERT INTO HeroMonster VALUES (102, 1, '张飞', 4, 0, 4, 10, 1002, 0, 0, 0, 0, 1000, 60, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
-- the story told when it ends (EndTips), with its voice (sound/mv/story_open); StageStory is the campaign's table too
CREATE TABLE IF NOT EXISTS StageStory (ID INTEGER, Word1 TEXT, Voice1 TEXT);
INSERT INTO StageStory VALUES (100, '黄巾既退，刘关张三人名动乡里，自此踏上匡扶汉室之路。', 'story_open');
-- Area: Heroes
-- The hero list, detail and its tabs. hero (above, with the columns the hero screens read): growth per star (StarN:
-- hp, power, intelligence), skills, bonds (Relationship: yuanfen IDs), country; shengxingpeizhi (above): row Star k
-- of a quality holds the soul shards (StarUp) and gold (Spend) to reach star k, the first row summons the hero.
-- hero.img: the picture of the hero's card (MFUIHeroCard: /icons/hero/img/<img>.png).
-- qualitymap: the quality colours' names and colours (names and frames of heroes, gear and items).
INSERT INTO qualitymap VALUES (0, '白', '#ffffff'), (1, '绿', '#3cff00'), (2, '蓝', '#01deff'), (3, '紫', '#f601ff'), (4, '橙', '#ffbb04'), (5, '红', '#ff0000');
-- property_compare: the properties' codes, names and order on the attribute tab (ShowType 1: always listed).
CREATE TABLE property_compare (ID INTEGER, Name TEXT, IsPer INTEGER, Eng TEXT, ShowTxt TEXT, Sort INTEGER, ShowType INTEGER);
INSERT INTO property_compare VALUES (1, '生命', 0, 'hp', '生命', 1, 1), (2, '武力', 0, 'power', '武力', 2, 1), (3, '智力', 0, 'magic', '智力', 3, 1), (4, '护甲', 0, 'armor', '护甲', 4, 0), (5, '抗性', 0, 'resist', '抗性', 5, 0), (6, '暴击', 0, 'crit', '暴击', 6, 0), (7, '韧性', 0, 'crit_res', '韧性', 7, 0), (8, '生命回复', 0, 'hp_rec', '生命回复', 8, 0);
-- skill: the heroes' skills; SkillLevelUp: Lv1 the level a skill goes to, SpendN/HeroLvN its gold and the hero level
-- it needs, for the Nth skill of the hero.
CREATE TABLE skill (ID INTEGER, Icon TEXT, Name TEXT, InitLvl INTEGER, Desc TEXT, DescEffect TEXT, Lvl INTEGER, DamageTypeX INTEGER, Damage_x INTEGER, Damage_xup REAL, DamageTypeY INTEGER, Damage_y INTEGER, Damage_yup REAL, DamageTypeZ INTEGER, Damage_z INTEGER, Damage_zup REAL, Damage_wup REAL, Uptxt TEXT, AP INTEGER, AM INTEGER, Gold INTEGER);
INSERT INTO skill VALUES (1101, 'skill_1101', '拖刀斩', 1, '拖刀反击。', '对前方敌人造成<x>点伤害。', 1, 0, 100, 20, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0);
INSERT INTO skill VALUES (1102, 'skill_1102', '青龙出海', 1, '挥刀横扫。', '对周围敌人造成<x>点伤害。', 1, 0, 100, 20, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0);
INSERT INTO skill VALUES (1103, 'skill_1103', '武圣', 1, '武圣之威。', '提升自身<x>点武力。', 1, 0, 100, 20, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0);
INSERT INTO skill VALUES (1201, 'skill_1201', '咆哮', 1, '大吼一声。', '对周围敌人造成<x>点伤害。', 1, 0, 100, 20, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0);
INSERT INTO skill VALUES (1202, 'skill_1202', '断喝', 1, '喝退敌人。', '对前方敌人造成<x>点伤害。', 1, 0, 100, 20, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0);
INSERT INTO skill VALUES (1301, 'skill_1301', '七进七出', 1, '冲入敌阵。', '对前方敌人造成<x>点伤害。', 1, 0, 100, 20, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0);
INSERT INTO skill VALUES (1302, 'skill_1302', '龙胆', 1, '一身是胆。', '提升自身<x>点护甲。', 1, 0, 100, 20, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0);
INSERT INTO skill VALUES (1401, 'skill_1401', '火计', 1, '召唤烈火。', '对敌方全体造成<x>点伤害。', 1, 0, 100, 20, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0);
INSERT INTO skill VALUES (1402, 'skill_1402', '八阵图', 1, '布下奇阵。', '提升我方<x>点抗性。', 1, 0, 100, 20, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0);
INSERT INTO skill VALUES (1501, 'skill_1501', '百步穿杨', 1, '张弓远射。', '对后排敌人造成<x>点伤害。', 1, 0, 100, 20, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0);
INSERT INTO skill VALUES (1502, 'skill_1502', '定军山', 1, '老当益壮。', '提升自身<x>点武力。', 1, 0, 100, 20, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0);
INSERT INTO SkillLevelUp VALUES (1, 100, 1, 150, 6, 200, 11, 300, 21, 500, 41), (2, 200, 2, 300, 7, 400, 12, 600, 22, 1000, 42), (3, 300, 3, 450, 8, 600, 13, 900, 23, 1500, 43), (4, 400, 4, 600, 9, 800, 14, 1200, 24, 2000, 44), (5, 500, 5, 750, 10, 1000, 15, 1500, 25, 2500, 45), (6, 600, 6, 900, 11, 1200, 16, 1800, 26, 3000, 46), (7, 700, 7, 1050, 12, 1400, 17, 2100, 27, 3500, 47), (8, 800, 8, 1200, 13, 1600, 18, 2400, 28, 4000, 48), (9, 900, 9, 1350, 14, 1800, 19, 2700, 29, 4500, 49), (10, 1000, 10, 1500, 15, 2000, 20, 3000, 30, 5000, 50);
-- SkillBuyConfig: the Nth purchase of skill points (its yuanbao and points); VipConfig: per VIP level the purchases a
-- day (SkillNum) and the most skill points kept (SkillLimit).
CREATE TABLE SkillBuyConfig (time INTEGER, Spendingot INTEGER, Getskillnum INTEGER, viplv INTEGER);
INSERT INTO SkillBuyConfig VALUES (1, 20, 10, 0), (2, 40, 10, 0), (3, 80, 10, 0);
CREATE TABLE VipConfig (VIPLv INTEGER, BuyYB INTEGER, quality INTEGER, StageNum INTEGER, SkillNum INTEGER, SkillLimit INTEGER, Med1Max INTEGER);
INSERT INTO VipConfig VALUES (0, 0, 0, 1, 1, 10, 100), (1, 100, 1, 2, 2, 20, 120), (2, 500, 2, 3, 3, 30, 150);
-- jinjiepeizhi: per hero, quality level QLevel and the properties it adds; jinjiexiaohao: what reaching QLevel costs
-- (med3 as Advanced, gold as Spend) and the hero level it needs; break_props, yuanfen_unlock: the break levels past
-- the last quality level.
CREATE TABLE jinjiepeizhi (ID INTEGER, Name TEXT, BorderId INTEGER, ProfType INTEGER, QLevel INTEGER, ColorId INTEGER, PreFix TEXT, IsOpen INTEGER, Advanced INTEGER, Spend INTEGER, RefundGold INTEGER, General_Lv INTEGER, PropCount INTEGER, Prop1 TEXT, Value1 INTEGER, Prop2 TEXT, Value2 INTEGER, Prop3 TEXT, Value3 INTEGER, Prop4 TEXT, Value4 INTEGER, Prop5 TEXT, Value5 INTEGER, Prop6 TEXT, Value6 INTEGER, Prop7 TEXT, Value7 INTEGER, Prop8 TEXT, Value8 INTEGER);
INSERT INTO jinjiepeizhi VALUES (1001, '关羽', 1, 0, 1, 2, '', 1, 0, 1000, 0, 5, 3, '生命', 100, '武力', 10, '智力', 10, '', 0, '', 0, '', 0, '', 0, '', 0), (1001, '关羽', 2, 0, 2, 2, '', 1, 5, 2000, 0, 10, 3, '生命', 200, '武力', 20, '智力', 20, '', 0, '', 0, '', 0, '', 0, '', 0), (1001, '关羽', 3, 0, 3, 3, '', 1, 10, 3000, 0, 15, 3, '生命', 300, '武力', 30, '智力', 30, '', 0, '', 0, '', 0, '', 0, '', 0), (1001, '关羽', 4, 0, 4, 3, '', 1, 15, 4000, 0, 20, 3, '生命', 400, '武力', 40, '智力', 40, '', 0, '', 0, '', 0, '', 0, '', 0), (1001, '关羽', 5, 0, 5, 4, '', 1, 20, 5000, 0, 25, 3, '生命', 500, '武力', 50, '智力', 50, '', 0, '', 0, '', 0, '', 0, '', 0), (1001, '关羽', 6, 0, 6, 4, '', 1, 25, 6000, 0, 30, 3, '生命', 600, '武力', 60, '智力', 60, '', 0, '', 0, '', 0, '', 0, '', 0);
INSERT INTO jinjiepeizhi VALUES (1002, '张飞', 1, 0, 1, 2, '', 1, 0, 1000, 0, 5, 3, '生命', 100, '武力', 10, '智力', 10, '', 0, '', 0, '', 0, '', 0, '', 0), (1002, '张飞', 2, 0, 2, 2, '', 1, 5, 2000, 0, 10, 3, '生命', 200, '武力', 20, '智力', 20, '', 0, '', 0, '', 0, '', 0, '', 0), (1002, '张飞', 3, 0, 3, 3, '', 1, 10, 3000, 0, 15, 3, '生命', 300, '武力', 30, '智力', 30, '', 0, '', 0, '', 0, '', 0, '', 0), (1002, '张飞', 4, 0, 4, 3, '', 1, 15, 4000, 0, 20, 3, '生命', 400, '武力', 40, '智力', 40, '', 0, '', 0, '', 0, '', 0, '', 0), (1002, '张飞', 5, 0, 5, 4, '', 1, 20, 5000, 0, 25, 3, '生命', 500, '武力', 50, '智力', 50, '', 0, '', 0, '', 0, '', 0, '', 0), (1002, '张飞', 6, 0, 6, 4, '', 1, 25, 6000, 0, 30, 3, '生命', 600, '武力', 60, '智力', 60, '', 0, '', 0, '', 0, '', 0, '', 0);
INSERT INTO jinjiepeizhi VALUES (1003, '赵云', 1, 0, 1, 2, '', 1, 0, 1000, 0, 5, 3, '生命', 100, '武力', 10, '智力', 10, '', 0, '', 0, '', 0, '', 0, '', 0), (1003, '赵云', 2, 0, 2, 2, '', 1, 5, 2000, 0, 10, 3, '生命', 200, '武力', 20, '智力', 20, '', 0, '', 0, '', 0, '', 0, '', 0), (1003, '赵云', 3, 0, 3, 3, '', 1, 10, 3000, 0, 15, 3, '生命', 300, '武力', 30, '智力', 30, '', 0, '', 0, '', 0, '', 0, '', 0), (1003, '赵云', 4, 0, 4, 3, '', 1, 15, 4000, 0, 20, 3, '生命', 400, '武力', 40, '智力', 40, '', 0, '', 0, '', 0, '', 0, '', 0), (1003, '赵云', 5, 0, 5, 4, '', 1, 20, 5000, 0, 25, 3, '生命', 500, '武力', 50, '智力', 50, '', 0, '', 0, '', 0, '', 0, '', 0), (1003, '赵云', 6, 0, 6, 4, '', 1, 25, 6000, 0, 30, 3, '生命', 600, '武力', 60, '智力', 60, '', 0, '', 0, '', 0, '', 0, '', 0);
INSERT INTO jinjiepeizhi VALUES (1004, '诸葛亮', 1, 0, 1, 2, '', 1, 0, 1000, 0, 5, 3, '生命', 100, '武力', 10, '智力', 10, '', 0, '', 0, '', 0, '', 0, '', 0), (1004, '诸葛亮', 2, 0, 2, 2, '', 1, 5, 2000, 0, 10, 3, '生命', 200, '武力', 20, '智力', 20, '', 0, '', 0, '', 0, '', 0, '', 0), (1004, '诸葛亮', 3, 0, 3, 3, '', 1, 10, 3000, 0, 15, 3, '生命', 300, '武力', 30, '智力', 30, '', 0, '', 0, '', 0, '', 0, '', 0), (1004, '诸葛亮', 4, 0, 4, 3, '', 1, 15, 4000, 0, 20, 3, '生命', 400, '武力', 40, '智力', 40, '', 0, '', 0, '', 0, '', 0, '', 0), (1004, '诸葛亮', 5, 0, 5, 4, '', 1, 20, 5000, 0, 25, 3, '生命', 500, '武力', 50, '智力', 50, '', 0, '', 0, '', 0, '', 0, '', 0), (1004, '诸葛亮', 6, 0, 6, 4, '', 1, 25, 6000, 0, 30, 3, '生命', 600, '武力', 60, '智力', 60, '', 0, '', 0, '', 0, '', 0, '', 0);
INSERT INTO jinjiepeizhi VALUES (1005, '黄忠', 1, 0, 1, 2, '', 1, 0, 1000, 0, 5, 3, '生命', 100, '武力', 10, '智力', 10, '', 0, '', 0, '', 0, '', 0, '', 0), (1005, '黄忠', 2, 0, 2, 2, '', 1, 5, 2000, 0, 10, 3, '生命', 200, '武力', 20, '智力', 20, '', 0, '', 0, '', 0, '', 0, '', 0), (1005, '黄忠', 3, 0, 3, 3, '', 1, 10, 3000, 0, 15, 3, '生命', 300, '武力', 30, '智力', 30, '', 0, '', 0, '', 0, '', 0, '', 0), (1005, '黄忠', 4, 0, 4, 3, '', 1, 15, 4000, 0, 20, 3, '生命', 400, '武力', 40, '智力', 40, '', 0, '', 0, '', 0, '', 0, '', 0), (1005, '黄忠', 5, 0, 5, 4, '', 1, 20, 5000, 0, 25, 3, '生命', 500, '武力', 50, '智力', 50, '', 0, '', 0, '', 0, '', 0, '', 0), (1005, '黄忠', 6, 0, 6, 4, '', 1, 25, 6000, 0, 30, 3, '生命', 600, '武力', 60, '智力', 60, '', 0, '', 0, '', 0, '', 0, '', 0);
CREATE TABLE jinjiexiaohao (QColor INTEGER, QLevel INTEGER, BorderId INTEGER, Spend INTEGER, Advanced INTEGER, General_Lv INTEGER, Lv TEXT);
INSERT INTO jinjiexiaohao VALUES (2, 1, 1, 1000, 0, 5, ''), (2, 2, 2, 2000, 5, 10, ''), (3, 3, 3, 3000, 10, 15, ''), (3, 4, 4, 4000, 15, 20, ''), (4, 5, 5, 5000, 20, 25, ''), (4, 6, 6, 6000, 25, 30, '');
CREATE TABLE break_props (ID INTEGER, Name TEXT, ProfType INTEGER, CLevel INTEGER, PropCount INTEGER, Prop1 TEXT, Value1 INTEGER, Prop2 TEXT, Value2 INTEGER, Prop3 TEXT, Value3 INTEGER, Prop4 TEXT, Value4 INTEGER, Prop5 TEXT, Value5 INTEGER, Prop6 TEXT, Value6 INTEGER, Prop7 TEXT, Value7 INTEGER, Prop8 TEXT, Value8 INTEGER);
INSERT INTO break_props VALUES (1001, '关羽', 0, 1, 1, '生命', 500, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0), (1002, '张飞', 0, 1, 1, '生命', 500, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0), (1003, '赵云', 0, 1, 1, '生命', 500, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0), (1004, '诸葛亮', 0, 1, 1, '生命', 500, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0), (1005, '黄忠', 0, 1, 1, '生命', 500, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0);
CREATE TABLE yuanfen_unlock (CLevel INTEGER, RankName TEXT, Spend INTEGER, ReqMed3 INTEGER, ReqTdan INTEGER, ReqLevel INTEGER, UnlockRelation INTEGER);
INSERT INTO yuanfen_unlock VALUES (1, '一破', 10000, 50, 1, 40, -1);
-- yuanfen (above): Type 将 bonds heroes who fight together (Class1-5 their IDs); Type 装备 a piece of gear (Class1),
-- in four levels chained by Next: 关羽's jade pendant, whose second level is 玉佩. suicong: per hero the bonus of its
-- two attendant slots and the slots' special partners.
INSERT INTO yuanfen VALUES (101, '桃园结义', '将', 0, 0, '1001', '1002', '1003', '', '', 0, 2, '生命', 100, 3, '武力', 20, 0);
INSERT INTO yuanfen VALUES (102, '三顾茅庐', '将', 0, 0, '1004', '1001', '1002', '', '', 0, 2, '智力', 30, 3, '生命', 50, 0);
INSERT INTO yuanfen VALUES (103, '五虎上将', '将', 0, 0, '1001', '1002', '1003', '1005', '', 0, 2, '武力', 20, 4, '护甲', 40, 0);
INSERT INTO yuanfen VALUES (104, '定军山', '将', 0, 0, '1005', '1004', '', '', '', 0, 2, '智力', 30, 0, '', 0, 0);
INSERT INTO yuanfen VALUES (201, '佩玉', '装备', 202, 0, '50100', '', '', '', '', 0, 1, '抗性', 20, 0, '', 0, 1);
INSERT INTO yuanfen VALUES (202, '佩玉', '装备', 203, 100, '50101', '', '', '', '', 0, 1, '抗性', 40, 0, '', 0, 2);
INSERT INTO yuanfen VALUES (203, '佩玉', '装备', 204, 200, '50102', '', '', '', '', 0, 1, '抗性', 60, 0, '', 0, 3);
INSERT INTO yuanfen VALUES (204, '佩玉', '装备', 0, 300, '50103', '', '', '', '', 0, 1, '抗性', 80, 0, '', 0, 4);
-- 张飞's spear in four levels: the iron spear (equipment above), then 丈八蛇矛 and its two higher forms, orange and
-- red pieces (qColorId 4 and above) that CompoundYellowEquip composes from their fragments.
INSERT INTO yuanfen VALUES (205, '蛇矛', '装备', 206, 0, '20102', '', '', '', '', 0, 1, '武力', 20, 0, '', 0, 1);
INSERT INTO yuanfen VALUES (206, '蛇矛', '装备', 207, 100, '20104', '', '', '', '', 0, 1, '武力', 40, 0, '', 0, 2);
INSERT INTO yuanfen VALUES (207, '蛇矛', '装备', 208, 200, '20105', '', '', '', '', 0, 1, '武力', 60, 0, '', 0, 3);
INSERT INTO yuanfen VALUES (208, '蛇矛', '装备', 0, 300, '20106', '', '', '', '', 0, 1, '武力', 80, 0, '', 0, 4);
CREATE TABLE suicong (HeroId INTEGER, HeroName TEXT, Camp TEXT, Prop1 TEXT, Value1 INTEGER, ParID1 INTEGER, ParName1 TEXT, ParValue1 INTEGER, Prop2 TEXT, Value2 INTEGER, ParID2 INTEGER, ParName2 TEXT, ParValue2 INTEGER, Prop3 TEXT, Value3 INTEGER, ParID3 INTEGER, ParName3 TEXT, ParValue3 INTEGER);
INSERT INTO suicong VALUES (1001, '关羽', '蜀', '武力', 1000, 1003, '赵云', 2000, '生命', 1000, 1002, '张飞', 2000, '', 0, 0, '', 0);
INSERT INTO suicong VALUES (1002, '张飞', '蜀', '生命', 1000, 1003, '赵云', 2000, '武力', 1000, 1001, '关羽', 2000, '', 0, 0, '', 0);
INSERT INTO suicong VALUES (1003, '赵云', '蜀', '武力', 1000, 1001, '关羽', 2000, '护甲', 1000, 1002, '张飞', 2000, '', 0, 0, '', 0);
-- equipment (above): the other levels of the jade pendant and their fragments (item, type 1, PropValue the gear);
-- strengthen_money: the gold of a strengthen level per quality.
INSERT INTO equipment VALUES ('饰品', 5, '50100', 0, '残玉', '绿', 2, 1, 10, 0, 1500, 0, '抗性', 20, '', 0, '', 0, '', 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, '佩在身上的美玉。', '50100', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('饰品', 5, '50102', 0, '玉佩·精', '橙', 4, 1, 30, 0, 1500, 0, '抗性', 50, '', 0, '', 0, '', 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, '佩在身上的美玉。', '50102', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('饰品', 5, '50103', 0, '玉佩·极', '红', 5, 1, 40, 0, 1500, 0, '抗性', 70, '', 0, '', 0, '', 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, '佩在身上的美玉。', '50103', '', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('武器', 2, '20104', 0, '丈八蛇矛', '橙', 4, 1, 30, 0, 5000, 0, '武力', 80, '', 0, '暴击', 8, '', 0, 2, 0, 0, 0, 0, 0, 2, 0, 0, 0, 0, 0, '张翼德的长矛。', '20104', '', 1, 0, 0, '', '');
INSERT INTO item VALUES (1, 'c20104', '丈八蛇矛碎片', 4, 0, '', '20104', 1, 1, 30, 0, '集齐可合成丈八蛇矛。', 'c20104', '', '', '', 0, 1, 0);
INSERT INTO equipment VALUES ('武器', 2, '20105', 0, '丈八蛇矛·精', '红', 5, 1, 40, 0, 5000, 0, '武力', 100, '', 0, '暴击', 8, '', 0, 2, 0, 0, 0, 0, 0, 2, 0, 0, 0, 0, 0, '张翼德的长矛。', '20105', '', 1, 0, 0, '', '');
INSERT INTO item VALUES (1, 'c20105', '丈八蛇矛·精碎片', 5, 0, '', '20105', 1, 1, 40, 0, '集齐可合成丈八蛇矛·精。', 'c20105', '', '', '', 0, 1, 0);
INSERT INTO equipment VALUES ('武器', 2, '20106', 0, '丈八蛇矛·极', '红', 5, 1, 50, 0, 5000, 0, '武力', 120, '', 0, '暴击', 8, '', 0, 2, 0, 0, 0, 0, 0, 2, 0, 0, 0, 0, 0, '张翼德的长矛。', '20106', '', 1, 0, 0, '', '');
INSERT INTO item VALUES (1, 'c20106', '丈八蛇矛·极碎片', 5, 0, '', '20106', 1, 1, 50, 0, '集齐可合成丈八蛇矛·极。', 'c20106', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (1, 'c50100', '残玉碎片', 2, 0, '', '50100', 1, 1, 30, 0, '集齐可合成残玉。', 'c50100', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (1, 'c50102', '玉佩·精碎片', 4, 0, '', '50102', 1, 1, 30, 0, '集齐可合成玉佩·精。', 'c50102', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (1, 'c50103', '玉佩·极碎片', 5, 0, '', '50103', 1, 1, 30, 0, '集齐可合成玉佩·极。', 'c50103', '', '', '', 0, 1, 0);
CREATE TABLE strengthen_money (Lv INTEGER, Money0PerLvl INTEGER, Money1PerLvl INTEGER, Money2PerLvl INTEGER, Money3PerLvl INTEGER, Money4PerLvl INTEGER);
INSERT INTO strengthen_money VALUES (1, 10, 15, 20, 30, 40), (2, 20, 30, 40, 60, 80), (3, 30, 45, 60, 90, 120), (4, 40, 60, 80, 120, 160), (5, 50, 75, 100, 150, 200), (6, 60, 90, 120, 180, 240), (7, 70, 105, 140, 210, 280), (8, 80, 120, 160, 240, 320), (9, 90, 135, 180, 270, 360), (10, 100, 150, 200, 300, 400);
INSERT INTO strengthen_money VALUES (11, 110, 165, 220, 330, 440), (12, 120, 180, 240, 360, 480), (13, 130, 195, 260, 390, 520), (14, 140, 210, 280, 420, 560), (15, 150, 225, 300, 450, 600), (16, 160, 240, 320, 480, 640), (17, 170, 255, 340, 510, 680), (18, 180, 270, 360, 540, 720), (19, 190, 285, 380, 570, 760), (20, 200, 300, 400, 600, 800);
INSERT INTO strengthen_money VALUES (21, 210, 315, 420, 630, 840), (22, 220, 330, 440, 660, 880), (23, 230, 345, 460, 690, 920), (24, 240, 360, 480, 720, 960), (25, 250, 375, 500, 750, 1000), (26, 260, 390, 520, 780, 1040), (27, 270, 405, 540, 810, 1080), (28, 280, 420, 560, 840, 1120), (29, 290, 435, 580, 870, 1160), (30, 300, 450, 600, 900, 1200);
INSERT INTO strengthen_money VALUES (31, 310, 465, 620, 930, 1240), (32, 320, 480, 640, 960, 1280), (33, 330, 495, 660, 990, 1320), (34, 340, 510, 680, 1020, 1360), (35, 350, 525, 700, 1050, 1400), (36, 360, 540, 720, 1080, 1440), (37, 370, 555, 740, 1110, 1480), (38, 380, 570, 760, 1140, 1520), (39, 390, 585, 780, 1170, 1560), (40, 400, 600, 800, 1200, 1600);
-- GlobalConfig: the hero levels that open the two attendant slots and an attendant's reset; Stage: two elite stages
-- (Type 2) that drop 黄忠's and 关羽's soul shards, med3 and 丈八蛇矛's fragments (ItemShow names the piece), their sources.
INSERT INTO GlobalConfig VALUES ('Attendant.Location.No1', '10'), ('Attendant.Location.No2', '20'), ('Attendant.Spacial.Open', '10');
INSERT INTO Stage VALUES (103, '黄巾精英', 1, 2, 'mingzi_103', 'guanka_103', '', '760,240', '200,160', '103', '1,2', 104, '', '', 10, 100, 's1005;s1001', '', 0, 0, '');
INSERT INTO Stage VALUES (202, '广宗精英', 2, 2, '', '', '', '', '', '202', '1', 0, '', '', 10, 100, 's1005;med3;20104', '', 0, 0, '');
-- Area: Campaign
-- The chapter map (PvEUI): chapter 1's fourth stage (its third, 103, is the Heroes area's row above, placed on the
-- map and leading on) and a second chapter of the first difficulty (stage 104 leads into it), their scenes, their
-- monsters (units of GameEditor/data/templates.xml), the chapters' stories (StageStory: Chapter.Story, Story2) and
-- 401's (Words when it is begun, Words2 when it is passed: script.common.Story).
INSERT INTO Chapter VALUES (4, '讨伐董卓', 0, 1, '', 1, '[med2,5],[exp1,3]', '[exp2,2],[box1,1]', '[med3,8],[box2,1]', 2, 3, 5, 'zhang_2', '3', '');
INSERT INTO Stage VALUES (104, '下曲阳', 1, 2, 'mingzi_104', 'guanka_104', '', '860,420', '200,160', '104', '1,2', 401, '', '', 10, 100, 'exp1', '', 0, 0, '');
INSERT INTO Stage VALUES (401, '汜水关', 4, 1, '', 'guanka_401', '', '200,320', '160,100', '401', '4,3', 402, '汜水关下，华雄耀武扬威，连斩数将。', '华雄已斩，诸侯士气大振！', 12, 120, 'med2;exp1', '', 0, 0, '');
INSERT INTO Stage VALUES (402, '虎牢关', 4, 2, 'mingzi_402', 'guanka_402', '', '560,220', '200,160', '402', '1,2', 0, '', '', 15, 150, 'box2;exp2', '', 0, 0, '');
INSERT INTO Scene VALUES ('102', 1, 0, 1, '{5,3};{5,4}', 1, 0, 0, '', '', '', 0, 1);
INSERT INTO Scene VALUES ('103', 1, 0, 1, '{1,3};{2,4}', 1, 0, 0, '', '', '', 0, 1);
INSERT INTO Scene VALUES ('104', 1, 0, 1, '{1,3};{2,4}', 1, 0, 0, '', '', '', 0, 1);
INSERT INTO Scene VALUES ('401', 1, 0, 1, '{4,3};{3,4}', 0, 0, 0, '', '', '', 0, 1);
INSERT INTO Scene VALUES ('402', 1, 0, 1, '{1,3};{2,4}', 1, 0, 0, '', '', '', 0, 1);
-- SceneDialog: each stage's words (MFUIPvEStageDetail: Dialogue1 before its first star, Dialogue2 with stars,
-- Dialogue3 with all; BattleResultUI: WinDialogue and LoseDialogue1, a line each for two heroes of the battle, $P1/$P2
-- the other's name), lines parted by a line break.
INSERT INTO SceneDialog VALUES (101, '涿郡贼众不多，正好练兵。', '再扫涿郡，肃清余贼。', '涿郡已无贼踪。', '$N1 贼众已散，$P2，收兵！' || char(10) || '$N2 $P1威风不减当年！', '$N1 贼势太盛，$P2，暂且后撤！' || char(10) || '$N2 $P1莫急，来日再战！');
INSERT INTO SceneDialog VALUES (102, '广宗乃黄巾巢穴，力士守关，不可轻进。', '广宗力士凶悍，还需小心。', '广宗已平。', '$N1 黄巾力士已破，$P2，随我入城！' || char(10) || '$N2 $P1神勇，末将佩服！', '$N1 黄巾力士力大无穷，$P2，先退！' || char(10) || '$N2 $P1，整军再来！');
INSERT INTO SceneDialog VALUES (103, '张角妖术惑众，当先斩其首！', '张角尚在，再战一场！', '张角已伏诛。', '$N1 张角已死，$P2，黄巾必散！' || char(10) || '$N2 $P1一刀定乾坤！', '$N1 张角妖术厉害，$P2，先撤！' || char(10) || '$N2 $P1，回营再议！');
INSERT INTO SceneDialog VALUES (104, '下曲阳贼众据城死守。', '下曲阳尚有余贼。', '下曲阳已复。', '$N1 下曲阳已复，$P2，休整兵马！' || char(10) || '$N2 $P1用兵如神！', '$N1 城坚难下，$P2，暂且退兵！' || char(10) || '$N2 $P1，改日再攻！');
INSERT INTO SceneDialog VALUES (401, '华雄连斩数将，不可轻敌。', '华雄已是惊弓之鸟。', '汜水关已在我手。', '$N1 华雄已斩，$P2，进兵虎牢！' || char(10) || '$N2 $P1神勇，诸侯无不叹服！', '$N1 华雄好生厉害，$P2，先退！' || char(10) || '$N2 $P1，来日再斩此贼！');
INSERT INTO SceneDialog VALUES (402, '虎牢关城高兵众，须合力破敌。', '再战虎牢，不可松懈。', '虎牢关已破。', '$N1 虎牢已破，$P2，直取洛阳！' || char(10) || '$N2 $P1英勇，诸侯皆服！', '$N1 虎牢难下，$P2，先撤！' || char(10) || '$N2 $P1，整军再战！');
INSERT INTO HeroMonsterTemplate VALUES (2002, '张角', '', 1, 'zhangjiao', 2002, '', 0, '[1,1]', '', '', '', '', '', 1000);
INSERT INTO HeroMonster VALUES (2, 1, '张角', 3, 0, 2, 5, 2002, 0, 0, 0, 0, 400, 30, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
INSERT INTO HeroMonsterTemplate VALUES (2003, '华雄', '', 1, 'huaxiong', 2003, '', 0, '[1,1]', '', '', '', '', '', 1000);
INSERT INTO HeroMonsterTemplate VALUES (2004, '西凉兵', '', 1, 'xiliangbing', 2004, '', 0, '[1,1]', '', '', '', '', '', 1000);
INSERT INTO HeroMonster VALUES (3, 1, '华雄', 4, 0, 3, 14, 2003, 0, 0, 0, 0, 3000, 40, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
INSERT INTO HeroMonster VALUES (4, 1, '西凉兵', 2, 0, 2, 12, 2004, 0, 0, 0, 0, 1500, 30, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
INSERT INTO HeroMonsterTemplate VALUES (2005, '黄巾力士', '', 1, 'huangjinlishi', 2005, '', 0, '[1,1]', '', '', '', '', '', 1000);
INSERT INTO HeroMonster VALUES (5, 1, '黄巾力士', 5, 0, 5, 30, 2005, 0, 0, 0, 0, 30000, 900, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
CREATE TABLE IF NOT EXISTS StageStory (ID INTEGER, Word1 TEXT, Voice1 TEXT);
INSERT INTO StageStory VALUES (1, '黄巾作乱，天下大乱。刘关张桃园结义，起兵讨贼。', '');
INSERT INTO StageStory VALUES (2, '黄巾已平，然朝中宦官弄权。', '');
INSERT INTO StageStory VALUES (3, '董卓入京，废帝专权，诸侯起兵讨之。', '');
-- The campaign battle's rules (battle_hp_config, by BattleConfigType: 1 the campaign, 5 a warm-up PK, 6 a challenge
-- of a stage's top player): HP as given, anger up to 1000, speed-up allowed, duels settled the new way.
INSERT INTO battle_hp_config VALUES (1, 'PVEDuplicate', 'pve', 1, 1000, 1, 1, 1);
INSERT INTO battle_hp_config VALUES (5, 'PVPRandom', 'pvp', 1, 1000, 1, 1, 1);
INSERT INTO battle_hp_config VALUES (6, 'PVPOther', 'pvp', 1, 1000, 1, 1, 1);
-- Buying a stage's attempts (MFUIPvEStageDetail.BuyChallegeTimes): the price of the n-th purchase of a day
-- (PvEChallengeConfig.time); how many a VIP level may make is VipConfig.StageNum (the Heroes area's table).
CREATE TABLE PvEChallengeConfig (time INTEGER, Spendingot INTEGER, Getphysical INTEGER);
INSERT INTO PvEChallengeConfig VALUES (1, 50, 0);
INSERT INTO PvEChallengeConfig VALUES (2, 100, 0);
INSERT INTO PvEChallengeConfig VALUES (3, 200, 0);
INSERT INTO PvEChallengeConfig VALUES (4, 300, 0);
INSERT INTO PvEChallengeConfig VALUES (5, 400, 0);
-- The duel (OneVsOneLocal): 关羽 is a solo hero (hero.IsSolo) and fights stage 103's 张角 alone when its challenge
-- carries the duel (copy.beginChallenge.103.txt); each duellist's unit (templates.xml) has its hit key frames and
-- sounds (SoloAction), their big skills (SoloSkill: hero.SoloSkill, the duels' skills). 诸葛亮 is the famous hero a
-- visit duels (trader.beginChallenge.txt), 黄忠 another (trader.beginChallenge.1005.txt).
CREATE TABLE SoloAction (ID INTEGER, attack01_key INTEGER, attack02_key INTEGER, attack03_key INTEGER, attack04_key INTEGER, attack05_key INTEGER, attack06_key INTEGER, code TEXT, sound TEXT, sound_attack TEXT);
INSERT INTO SoloAction VALUES (1001, 300, 350, 400, 300, 350, 500, 'guanyu', 'guanyu', 'guanyu_attack');
INSERT INTO SoloAction VALUES (1004, 300, 350, 400, 300, 350, 500, 'zhugeliang', 'zhugeliang', 'zhugeliang_attack');
INSERT INTO SoloAction VALUES (2002, 300, 350, 400, 300, 350, 500, 'zhangjiao', 'zhangjiao', 'zhangjiao_attack');
INSERT INTO SoloAction VALUES (1005, 300, 350, 400, 300, 350, 500, 'huangzhong', 'huangzhong', 'huangzhong_attack');
CREATE TABLE SoloSkill (ID INTEGER, Name TEXT, Type INTEGER, Des1 TEXT, Des2 TEXT, Icon TEXT, Target TEXT, Prop TEXT, Value INTEGER, Time INTEGER, BuffName TEXT);
INSERT INTO SoloSkill VALUES (4, '拖刀斩', 1, '单挑时怒气满可发动，伤害提升50%', '', 'UI_dantiao_bisha01', 'enemy', '伤害', 5000, 0, '拖刀斩');
INSERT INTO SoloSkill VALUES (5, '雷公助我', 1, '单挑时怒气满可发动，伤害提升30%', '', 'UI_dantiao_bisha01', 'enemy', '伤害', 3000, 0, '雷公助我');
INSERT INTO SoloSkill VALUES (6, '八阵图', 1, '单挑时怒气满可发动，伤害提升40%', '', 'UI_dantiao_bisha01', 'enemy', '伤害', 4000, 0, '八阵图');
INSERT INTO SoloSkill VALUES (7, '百步穿杨', 1, '单挑时怒气满可发动，伤害提升45%', '', 'UI_dantiao_bisha01', 'enemy', '伤害', 4500, 0, '百步穿杨');
-- The duellists' words (diingogue, by unit: HeroVoiceLinesConfig): the challenge (words5), the answer (words6), the big
-- skill (words7), the win (words8), the loss (words9), shot at on the charge (words10); in a battle the big skill
-- (words1), a rescue (words2), a death on our side (words3) and on the enemy's (words4).
CREATE TABLE diingogue (ID INTEGER, Profession TEXT, Name TEXT, words1 TEXT, words2 TEXT, words3 TEXT, words4 TEXT, words5 TEXT, words6 TEXT, words7 TEXT, words8 TEXT, words9 TEXT, words10 TEXT, words11 TEXT, words12 TEXT, words13 TEXT, words14 TEXT, words15 TEXT, words16 TEXT, words17 TEXT, words18 TEXT, words19 TEXT, words20 TEXT, words21 TEXT, voice1 TEXT);
INSERT INTO diingogue VALUES (1001, '6', '关羽', '看刀！', '多谢援手！', '关某……去也……', '关某竟败于此……', '关某在此，谁敢一战！', '插标卖首之辈，也敢猖狂！', '看我拖刀斩！', '斩将夺旗，易如反掌。', '关某今日失手……', '暗箭伤人，非英雄所为！', '', '', '', '', '', '', '', '', '', '', '', '');
INSERT INTO diingogue VALUES (2002, '1', '张角', '雷公助我！', '黄天不弃我！', '黄天……', '苍天……已死……', '苍天已死，黄天当立！', '黄天之下，皆为我兵！', '雷公助我！', '黄天当立，天下大吉！', '黄天……竟也不佑我……', '何方鼠辈放箭！', '', '', '', '', '', '', '', '', '', '', '', '');
INSERT INTO diingogue VALUES (1004, '5', '诸葛亮', '八阵图，起！', '多谢将军相救。', '出师未捷……', '天意如此……', '亮虽不才，愿领教将军高招。', '将军既来，亮自当奉陪。', '八阵图，起！', '承让了。', '亮，惭愧。', '雕虫小技。', '', '', '', '', '', '', '', '', '', '', '', '');
INSERT INTO diingogue VALUES (1005, '4', '黄忠', '百步穿杨！', '老夫尚可一战！', '老夫……去也……', '廉颇老矣……', '老夫宝刀未老，请将军赐教！', '老将军请！', '百步穿杨！', '老夫尚能饭否？', '老夫……老矣……', '区区冷箭，焉能伤我！', '', '', '', '', '', '', '', '', '', '', '', '');
-- Area: Lua-started battles
-- The time-limited stage (PvESession.TimePvEChallenge, BattleMgr.TimePvEEnter): its two scenes, the second with the
-- lord (HeroMonster above; ResID is the battle editor's scene).
CREATE TABLE TimePvEStage (ID INTEGER, Name TEXT, Diff INTEGER, ReqLvl INTEGER, IsSolo INTEGER, StageID INTEGER, ItemShow TEXT, CD INTEGER);
INSERT INTO TimePvEStage VALUES (1, '黄巾余党', 0, 10, 0, 1, 'med2', 3600);
CREATE TABLE TimePvEScene (StageID TEXT, StageNum INTEGER, NextNum INTEGER, ResID INTEGER, Monster TEXT, MonsterYuanjun TEXT, IsBoss INTEGER, LordID INTEGER, IsPK INTEGER, VSTips TEXT, MaxEnergy INTEGER);
INSERT INTO TimePvEScene VALUES ('1', 1, 2, 1, '{1,3};{1,5}', '', 0, 0, 0, '', 0);
INSERT INTO TimePvEScene VALUES ('1', 2, 0, 1, '{1,4}', '', 1, 1, 0, '', 0);
-- The guild copy 黄巾之乱 (MFUIGuildCopyInfo, GuildCopyBattle: copyScene StageID = the copy's id): seven stages, each
-- with its lord (HeroMonster 31-37 on the 黄巾兵 template) and soldiers, the lord's HP targets (Add, percent left) and
-- the drops shown (ItemShow).
INSERT INTO HeroMonster VALUES (31, 1, '程远志', 2, 0, 2, 12, 2001, 0, 0, 0, 0, 700, 30, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
INSERT INTO HeroMonster VALUES (32, 1, '邓茂', 2, 0, 2, 12, 2001, 0, 0, 0, 0, 700, 30, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
INSERT INTO HeroMonster VALUES (33, 1, '韩忠', 2, 0, 2, 13, 2001, 0, 0, 0, 0, 800, 32, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
INSERT INTO HeroMonster VALUES (34, 1, '孙仲', 3, 0, 3, 13, 2001, 0, 0, 0, 0, 800, 32, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
INSERT INTO HeroMonster VALUES (35, 1, '赵弘', 3, 0, 3, 14, 2001, 0, 0, 0, 0, 900, 34, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
INSERT INTO HeroMonster VALUES (36, 1, '张宝', 4, 0, 4, 15, 2001, 0, 0, 0, 0, 1000, 36, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
INSERT INTO HeroMonster VALUES (37, 1, '张梁', 4, 0, 4, 15, 2001, 0, 0, 0, 0, 1100, 38, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, 0);
CREATE TABLE copyScene (StageID TEXT, StageNum INTEGER, NextNum INTEGER, ResID INTEGER, Monster TEXT, IsBoss INTEGER, LordID INTEGER, IsPK INTEGER, VSTips TEXT, Pose1 TEXT, Pose2 TEXT, MaxEnergy INTEGER, Modelscale REAL, "Add" TEXT, ItemShow TEXT);
INSERT INTO copyScene VALUES ('1', 1, 2, 1, '{1,3};{1,5};{31,4}', 1, 31, 0, '', '', '', 0, 1, '50,20', 'med2,box1');
INSERT INTO copyScene VALUES ('1', 2, 3, 1, '{1,3};{1,5};{32,4}', 1, 32, 0, '', '', '', 0, 1, '50,20', 'med2,box1');
INSERT INTO copyScene VALUES ('1', 3, 4, 1, '{1,3};{1,5};{33,4}', 1, 33, 0, '', '', '', 0, 1, '50,20', 'med2,box1');
INSERT INTO copyScene VALUES ('1', 4, 5, 1, '{1,3};{1,5};{34,4}', 1, 34, 0, '', '', '', 0, 1, '50,20', 'med2,box2');
INSERT INTO copyScene VALUES ('1', 5, 6, 1, '{1,3};{1,5};{35,4}', 1, 35, 0, '', '', '', 0, 1, '50,20', 'med2,box2');
INSERT INTO copyScene VALUES ('1', 6, 7, 1, '{1,3};{1,5};{36,4}', 1, 36, 0, '', '', '', 0, 1, '50,20', 'med3,box2');
INSERT INTO copyScene VALUES ('1', 7, 0, 1, '{1,3};{1,5};{37,4}', 1, 37, 0, '', '', '', 0, 1, '50,20', 'med3,box2');
-- Area: Formation
-- FormationConfigManager: the formation buffs (formation: the role's buff items' templates, zf1 and zf2 above, zf3 to
-- zf5 here; Prop1..4 are property_compare names, Value1..4 in hundredths), their levelling by quality
-- (formation_levelup: the exp to reach each level, the gold per exp point), the role level the support positions open
-- at (formation_poslevel: H_UP 9, H_CENTER 10, H_DOWN 11), the formation breaks (formation_break), the lord skills
-- (masterskill; Star: the campaign stars that open one); Formation3DManager: the positions the formation scene shows
-- (HeroPosConfig: F_CENTER and F_DOWN are never slots).
INSERT INTO formation VALUES (1, 'zf3', '长蛇阵', 1, 0, 0, 500, 0, '生命', 1000, '护甲', 800, '武力', 600, '武力', 600, '首尾相应，灵活多变。', 'zf3', '', 0, 1, 0, '', '');
INSERT INTO formation VALUES (1, 'zf4', '雁行阵', 1, 0, 0, 500, 0, '武力', 1000, '武力', 800, '护甲', 600, '生命', 600, '两翼展开，包抄敌军。', 'zf4', '', 0, 1, 0, '', '');
INSERT INTO formation VALUES (1, 'zf5', '鹤翼阵', 1, 0, 0, 500, 0, '护甲', 1000, '生命', 800, '武力', 600, '护甲', 600, '张开两翼，围歼敌军。', 'zf5', '', 0, 1, 0, '', '');
CREATE TABLE formation_levelup (qColorId INTEGER, PropUpPerLvl INTEGER, Lv1Exp INTEGER, Lv2Exp INTEGER, Lv2Money INTEGER, Lv3Exp INTEGER, Lv3Money INTEGER, Lv4Exp INTEGER, Lv4Money INTEGER, Lv5Exp INTEGER, Lv5Money INTEGER, Lv6Exp INTEGER, Lv6Money INTEGER);
INSERT INTO formation_levelup VALUES (1, 1, 100, 150, 2, 300, 2, 500, 3, 800, 3, 1200, 4);
INSERT INTO formation_levelup VALUES (2, 2, 100, 150, 3, 300, 3, 500, 4, 800, 4, 1200, 5);
INSERT INTO formation_levelup VALUES (3, 3, 100, 100, 5, 150, 5, 300, 5, 500, 6, 800, 6);
INSERT INTO formation_levelup VALUES (4, 4, 100, 100, 6, 200, 6, 400, 6, 600, 8, 900, 8);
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
INSERT INTO masterskill VALUES (2, '治疗', 'zg_zhiliao', 0, '主公为全军疗伤。', '我方全体回复生命。', 40, 0, 25000, '');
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
-- Area: Equipment and bag
-- Reforging (EquipChongzhu01: the reforge stones a reforge takes, by quality), star up (shengxing: exp and gold a star
-- takes, by quality 0-4), smelting (gem: what smelting a piece of a quality gives), the list's tabs (equiptype_compare:
-- the slots each tab shows) and the sets; strengthening's gold is the heroes' strengthen_money (above), which has no
-- column for red gear (quality 5).
CREATE TABLE rebuild (qColor INTEGER, ItemID TEXT, Num INTEGER, IsAutomatic INTEGER);
INSERT INTO rebuild VALUES (0, 'ref', 1, 0), (1, 'ref', 1, 0), (2, 'ref', 2, 0), (3, 'ref', 3, 0), (4, 'ref', 5, 0), (5, 'ref', 8, 0);
CREATE TABLE shengxing (star INTEGER, exp0 INTEGER, money0 INTEGER, exp1 INTEGER, money1 INTEGER, exp2 INTEGER, money2 INTEGER, exp3 INTEGER, money3 INTEGER, exp4 INTEGER, money4 INTEGER);
INSERT INTO shengxing VALUES (1, 10, 1000, 20, 2000, 30, 3000, 40, 4000, 50, 5000), (2, 20, 2000, 40, 4000, 60, 6000, 80, 8000, 100, 10000), (3, 30, 3000, 60, 6000, 90, 9000, 120, 12000, 150, 15000), (4, 40, 4000, 80, 8000, 120, 12000, 160, 16000, 200, 20000), (5, 50, 5000, 100, 10000, 150, 15000, 200, 20000, 250, 25000);
CREATE TABLE gem (qColor INTEGER, hole INTEGER, ItemID TEXT, Num INTEGER);
INSERT INTO gem VALUES (0, 0, 'ref', 1), (1, 0, 'ref', 1), (2, 1, 'ref', 2), (3, 1, 'ref', 3), (4, 2, 'ref', 5), (5, 2, 'ref', 8);
CREATE TABLE equiptype_compare (ShowTypeID INTEGER, ShowTypeName TEXT, EquipID TEXT);
INSERT INTO equiptype_compare VALUES (0, '全部', '1,2,3,4,5,6,7'), (1, '防具', '1,3,4'), (2, '武器', '2'), (3, '奇物', '5,6,7');
-- Equipment: the tiger set (SetID 1, equipsuite 1) of four, a treasure (slot 6), a red treasure (whose strengthening no
-- gold buys) and a horse (slot 7); Produce is the detail's rich text of where a piece comes from.
INSERT INTO equipment VALUES ('头盔', 1, '10201', 1, '虎威盔', '紫', 4, 1, 30, 0, 3000, 0, '生命', 500, '', 0, '抗性', 20, '', 0, 8, 12, 16, 20, 24, 28, 0, 0, 0, 0, 0, 0, '虎威套装的头盔。', '10201', '<font color="ffeeeb9e">神将关卡、军团商店</font>', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('武器', 2, '20201', 1, '虎威刀', '紫', 4, 1, 30, 0, 3000, 0, '武力', 80, '暴击', 10, '护甲', 15, '', 0, 2, 3, 4, 5, 6, 7, 0.5, 1, 1.5, 2, 2.5, 3, '虎威套装的大刀。', '20201', '<font color="ffeeeb9e">神将关卡、竞技场商店</font>', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('衣服', 3, '30201', 1, '虎威甲', '紫', 4, 1, 30, 0, 3000, 0, '护甲', 60, '', 0, '生命', 200, '', 0, 1, 2, 3, 4, 5, 6, 0, 0, 0, 0, 0, 0, '虎威套装的铠甲。', '30201', '<font color="ffeeeb9e">神将关卡</font>', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('鞋子', 4, '40201', 1, '虎威靴', '紫', 4, 1, 30, 0, 3000, 0, '生命', 300, '', 0, '抗性', 15, '', 0, 5, 8, 11, 14, 17, 20, 0, 0, 0, 0, 0, 0, '虎威套装的战靴。', '40201', '<font color="ffeeeb9e">神将关卡</font>', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('宝物', 6, '60101', 0, '孙子兵法', '蓝', 3, 1, 20, 0, 2000, 0, '智力', 50, '', 0, '', 0, '', 0, 1, 1.5, 2, 2.5, 3, 3.5, 0, 0, 0, 0, 0, 0, '兵家经典。', '60101', '<font color="ffeeeb9e">宝箱开出</font>', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('宝物', 6, '60201', 0, '虎符', '红', 5, 1, 40, 0, 5000, 0, '智力', 120, '', 0, '', 0, '', 0, 2, 3, 4, 5, 6, 7, 0, 0, 0, 0, 0, 0, '调兵遣将的虎符。', '60201', '<font color="ffeeeb9e">宝箱开出</font>', 1, 0, 0, '', '');
INSERT INTO equipment VALUES ('坐骑', 7, '70101', 0, '的卢', '绿', 2, 1, 10, 0, 800, 0, '生命', 150, '', 0, '', 0, '', 0, 3, 4, 5, 6, 7, 8, 0, 0, 0, 0, 0, 0, '一匹快马。', '70101', '<font color="ffeeeb9e">宝箱开出</font>', 1, 0, 0, '', '');
CREATE TABLE equipsuite (ID INTEGER, Name TEXT, EquipId_p1 TEXT, EquipId_p2 TEXT, EquipId_p3 TEXT, EquipId_p4 TEXT, EquipId_p5 TEXT, EquipId_p6 TEXT, Two_part_code1 TEXT, Two_part_value1 REAL, Two_part_code2 TEXT, Two_part_value2 REAL, Three_part_code1 TEXT, Three_part_value1 REAL, Three_part_code2 TEXT, Three_part_value2 REAL, Three_part_code3 TEXT, Three_part_value3 REAL, Four_part_code1 TEXT, Four_part_value1 REAL, Four_part_code2 TEXT, Four_part_value2 REAL, Four_part_code3 TEXT, Four_part_value3 REAL, Four_part_code4 TEXT, Four_part_value4 REAL, Five_part_code1 TEXT, Five_part_value1 REAL, Five_part_code2 TEXT, Five_part_value2 REAL, Five_part_code3 TEXT, Five_part_value3 REAL, Five_part_code4 TEXT, Five_part_value4 REAL, Five_part_code5 TEXT, Five_part_value5 REAL, Six_part_code1 TEXT, Six_part_value1 REAL, Six_part_code2 TEXT, Six_part_value2 REAL, Six_part_code3 TEXT, Six_part_value3 REAL, Six_part_code4 TEXT, Six_part_value4 REAL, Six_part_code5 TEXT, Six_part_value5 REAL, Six_part_code6 TEXT, Six_part_value6 REAL);
INSERT INTO equipsuite VALUES (1, '虎威套装', '10201', '20201', '30201', '40201', '', '', '生命', 500, '武力', 40, '生命', 800, '护甲', 60, '暴击', 30, '生命', 1200, '武力', 100, '护甲', 100, '暴击', 50, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0);
-- The tiger blade's bond (yuanfen, Type 装备: a gear bond's four levels chained by Next, the blade at its quality in the
-- last), which 赵云 and 黄忠 (hero, Relationship) hold.
INSERT INTO yuanfen VALUES (301, '虎威', '装备', 302, 0, '20201', '', '', '', '', 0, 1, '武力', 10, 0, '', 0, 1), (302, '虎威', '装备', 303, 100, '20201', '', '', '', '', 0, 1, '武力', 20, 0, '', 0, 2), (303, '虎威', '装备', 304, 200, '20201', '', '', '', '', 0, 1, '武力', 30, 0, '', 0, 3), (304, '虎威', '装备', 0, 300, '20201', '', '', '', '', 0, 1, '武力', 40, 0, '', 0, 4);
-- Reforge stones (the reforge's material, what smelting gives; their detail lists where they come from) and the gold
-- items the bag offers to exchange for gold (Price each).
INSERT INTO item VALUES (4, 'ref', '重铸石', 3, 0, '', '', 1, 1, 20, 0, '重铸装备所需的材料。', 'ref', '熔炼装备,竞技场商店,军团商店', '匠人珍视之石。', '', 0, 1, 0);
INSERT INTO item VALUES (3, 'glv1', '金锭', 3, 0, '', '', 1, 1, 1000, 0, '可兑换1000金币。', 'glv1', '', '', '', 0, 1, 0);
INSERT INTO item VALUES (3, 'glv2', '金砖', 4, 0, '', '', 1, 1, 5000, 0, '可兑换5000金币。', 'glv2', '', '', '', 0, 1, 0);
-- Area: Lua-started services
-- Hero placement for the guides (GuideHeroPosConfig.QueryConfigs reads the first row): three heroes of the hero
-- table with their formation positions (HeroPositionType) and the guide's words.
CREATE TABLE hero_pos (HeroID1 INTEGER, HeroName1 TEXT, Pos1 INTEGER, Words TEXT, HeroID2 INTEGER, HeroName2 TEXT, Pos2 INTEGER, HeroID3 INTEGER, HeroName3 TEXT, Pos3 INTEGER);
INSERT INTO hero_pos VALUES (1002, '张飞', 4, '主公，把张飞放在前排，让他替大家挡住敌人！', 1001, '关羽', 3, 1004, '诸葛亮', 1);
