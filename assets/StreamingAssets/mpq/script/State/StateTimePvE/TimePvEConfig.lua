-- TimePvEConfig: the rules of the time-limited stages TimePvEBattle reads: how many reinforcements the enemy may
-- call in a never-ending round (maxHelpHeroNum), and the gaps between a solo stage's drops, one drawn at random
-- after each drop (randomNum: kills, comma-separated).
return {
	maxHelpHeroNum = 3,
	randomNum = "2,3,4",
}
