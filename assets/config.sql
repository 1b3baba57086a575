-- config.db: the tables the start path reads (built into StreamingAssets/assets/config.db during the build).
-- GameConfigManager (StateLogin.OnEnter)
CREATE TABLE GlobalConfig (ID TEXT, Par TEXT);
CREATE TABLE qualitymap (qID INTEGER, ShowTxt TEXT, ColorValue TEXT);
-- PreloadSqlitData (StateLogin.OnEnter)
CREATE TABLE battle_hp_config (ID INTEGER, FunctionName TEXT, Type TEXT, HPRatio REAL, angerMax INTEGER, isSpeedUp INTEGER, OneOnOne INTEGER, NewBattle INTEGER);
CREATE TABLE SkillLevelUp (Lv1 INTEGER, Spend1 INTEGER, HeroLv1 INTEGER, Spend2 INTEGER, HeroLv2 INTEGER, Spend3 INTEGER, HeroLv3 INTEGER, Spend4 INTEGER, HeroLv4 INTEGER, SpendAwaken INTEGER, HeroLvAwaken INTEGER);
-- ActiveCodeUI (the activation page of a channel)
CREATE TABLE ActiveCode (Channel INTEGER, Addr TEXT);
