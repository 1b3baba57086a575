-- Tips (rich text) shown in turn while a small stage's detail is open (MFUIPvEStageDetail.PlayTips).
return {
	"<font color='ffeeeb9e'>满星通关大关卡后，可以使用扫荡令快速扫荡。</font>",
	"<font color='ffeeeb9e'>关卡挑战次数每天05:00刷新。</font>",
	"<font color='ffeeeb9e'>调整部队阵型，可以让武将发挥更大的作用。</font>",
}
