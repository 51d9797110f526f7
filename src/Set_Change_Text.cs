/*
 * Runs a branching conversation whose entries are arrays of lines. Another script picks an entry
 * with Start_Takeing, and Set_Mess types that entry's lines one by one into take. Take_Over then
 * reads Line_index to offer one reply button, offer two choice buttons, jump to another entry, or
 * close the conversation. Button clicks go to the three click handlers, which choose the next
 * entry from the current Line_index and call Set_Takeing, so Line_index is the state every step
 * reads. Entry 49 can play a rewarded video, and the reward callback closes the conversation.
 */
using System.Collections;
using System.Collections.Generic;
using AnyThinkAds.Api;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Implements ATRewardedVideoListener to receive the ad callbacks at the end; it is registered as
/// the listener only when the first choice is clicked on entry 49.
/// </summary>
public class Set_Change_Text : MonoBehaviour, ATRewardedVideoListener
{
	 
	
	/// <summary>
	/// Show_one, Show_Two_Change and Hidel_All_Button toggle the parent objects of Change_one,
	/// Change_two and One, not the labels themselves, so each label must sit inside its button
	/// object.
	/// </summary>
	public Text Change_one;

	public Button Change_one_Btn;

	public Text Change_two;

	public Button Change_Two_BTn;

	public Text One;

	public Button One_Btn;

	/// <summary>
	/// Set_Mess types each line of the current entry into this label.
	/// </summary>
	public Text take;

	/// <summary>
	/// Hidden while a conversation runs; most closing branches show it again.
	/// </summary>
	public Text Old_Take;

	/// <summary>
	/// Each array is one entry: its strings appear in turn, one every 1.5 seconds, and then
	/// Take_Over decides what follows.
	/// </summary>
	private string[] take1_0 = new string[] {"回来啦"};

	private string[] take1_1 = new string[] {"是吗？赶紧来吃饭吧"};

	private string[] take1_2 = new string[] {"爸爸，我要玩，我要玩"};

	private string[] take2_1 = new string[] {"A,把工具借我用一下"};

	private string[] take2_2 = new string[] {"...."};

	private string[] take2_3 = new string[] {"咱们这个工作可算不上顺利啊。(抽烟)", "我听说旁边实验室已经有不少研究员在那个位面消失了"};

	private string[] take2_4 = new string[] {"这可不好说啊", "但就目前的资料来看..."};

	private string[] take3_1 = new string[] {"喂?你是?"};

	private string[] take3_2 = new string[] {"小A？？是你吗？"};

	private string[] take3_3 = new string[] {"(哽咽声~) 你到底去了哪里"};

	private string[] take3_4 = new string[] {"在那里等着，我们的特别小组会帮你的", "如果...一切顺利的话...", "----X通信收到干扰--------"};

	private string[] take3_5 = new string[] {"喂？", " 555(哭泣声) "};

	private string[] take3_6 = new string[] {"...", "我不知道为什么我会在这"};

	private string[] take3_7 = new string[] {"爸爸，是你吗？", "...", "...XX  信号干扰 XXX"};

	private string[] take4_1 = new string[] {"愣着干嘛", "我们失败了", "快逃啊！不要命了你"};

	private string[] take4_2 = new string[] {" 我被拽到了门前 "};

	/// <summary>
	/// Six lines, so this entry runs for 6 × 1.5 = 9 seconds before its follow-up.
	/// </summary>
	private string[] take4_3 = new string[] {"我试着转动这门", "但依旧无法打开这门", "我意识到我仍然在水箱中", " 实验室的研究员从我身边穿过... ", "慌张的逃离了这里",
		" 火焰仍在逼近"
	};

	private string[] take4_4 = new string[] {"我明白这里仍是水箱 ", " 我是无法逃离的 ", " 火焰仍在逼近"};

	private string[] take5_1 = new string[] {" ... "};

	private string[] take5_2 = new string[] {"是我...现在情况不容乐观", "我需要你提供些你的信息"};

	private string[] take5_3 = new string[] {"你所在空间的 产品编号是多少"};

	private string[] take5_4 = new string[] {"你所在空间的 产品生产年份"};

	private string[] take5_5 = new string[] {"你听到了几声敲击玻璃的声音？"};

	private string[] take5_6 = new string[] {"我们会...找到你的....", "...X信号干扰X.... "};

	private string[] take5_7 = new string[] {"文件？", "那件事你不需要知道的太多", "但是如果可以...敲击三下玻璃罩", "我们或许可以定位到你", "我们会救你出来的"};

	private string[] take5_8 = new string[] {"..."};

	private string[] take6_1 = new string[] {"呼叫！呼叫！"};

	private string[] take6_2 = new string[] {"天呐，终于有人回话了", "我现在正遭受敌人攻击，请求总部提供支援"};

	private string[] take6_3 = new string[] {"不是真实的？你到底在说什么", "你是谁，为什么会抢占军用线路?"};

	private string[] take6_4 = new string[] {"灯光显得有些昏暗", "子弹不断的从周围射入"};

	private string[] take6_5 = new string[] {"受伤？不，他们的枪法太差了"};

	private string[] take6_6 = new string[] {" ... ", " ..机器声.. ", "五号实验员，测试完毕-", "...", "挂断"};

	private string[] take6_7 = new string[] {"不是总部？你是谁"};

	private string[] take6_8 = new string[] {"和我一样？,你到底是谁", " ... ", "干扰声...", "挂断"};

	private string[] take7_1 = new string[] {"喂？"};

	private string[] take7_2 = new string[] {"你好，我刚刚听到电话响了，你是？"};

	private string[] take7_3 = new string[]
		{"你也在水箱中？", "这里真是有意思", "它就像现实的缩影，不是吗", "它是如此的明亮，就像一颗心脏 "};

	private string[] take7_4 = new string[] {"我不知道，也许这不该由我们发问", "而是要问它，他想让我们成为什么"};

	private string[] take7_5 = new string[] {"...", "...", "X信号干扰X ..."};

	private string[] take7_6 = new string[] {"是的，它或许是个生命体", "它在创造与现实之间的联系", "却又试图修改我们的行为"};

	private string[] take8_1 = new string[] {"..."};

	private string[] take8_2 = new string[] {"......", "...", "挂断"};

	private string[] take9_1 = new string[] {"我感到一种莫名的恐惧", "就在这时我听到了一阵敲门声", "就在门的那边，我刚从那边翻进来", "...", "我走到门前..."};

	private string[] take9_2 = new string[] {"即使这样，我仍然对门的另一边存在恐惧", "可我要就此放弃吗？", "真相也许就在门的另一边"};

	private string[] take10_1 = new string[] {"...", "醒醒", "把你知道的都告诉我们 "};

	private string[] take10_2 = new string[] {"你们从何时开始的这个实验"};

	private string[] take10_3 = new string[] {"发生火灾时，你在哪"};

	private string[] take10_4 = new string[] {"...", "醒醒"};

	private string[] take10_5 = new string[] {"感光测试", "右眼有反应"};

	private string[] take10_6 = new string[] {"播放广告"};

	public Text[] GuZhang_Texts;

	/// <summary>
	/// An entry's position here is the number used by Line_index and by every switch case below; it
	/// is filled once in Awake.
	/// </summary>
	public List<string[]> list = new List<string[]>();

	public Material material;
	/// <summary>
	/// Holds the glitch tween from Start_TeXiao so End_Texiao can stop it early.
	/// </summary>
	Tweener texiao;

	/// <summary>
	/// Index of the entry on screen. Set_Takeing and Start_Takeing set it before typing starts, and
	/// Take_Over and the click handlers read it afterwards.
	/// </summary>
	public int Line_index;

	/// <summary>
	/// Handle of the running Set_Mess, kept so Start_Set_Mess can stop it before starting another.
	/// </summary>
	private Coroutine coroutine;

	private bool open_Door;
	
	/// <summary>
	/// Answers to the questions at entries 17, 18 and 19. A flag is true only for the first choice
	/// at 17, the second at 18 and the second at 19. Take_Over checks all three at 20 and 21, and
	/// this class never resets them.
	/// </summary>
	public bool one;

	public bool two;

	public bool three;

	/// <summary>
	/// The order of Add calls defines the indices. Entries 43 to 49 come from earlier-named arrays
	/// appended at the end, so names do not match positions; for example, take3_5 is entry 43.
	/// Inserting or reordering calls shifts every case number below.
	/// </summary>
	public void Init_Take()
	{
		list.Add(take1_0);
		list.Add(take1_1);
		list.Add(take1_2);
		list.Add(take2_1);
		list.Add(take2_2);
		list.Add(take2_3);
		list.Add(take2_4);
		list.Add(take3_1);
		list.Add(take3_2);
		list.Add(take3_3);
		list.Add(take3_4);
		list.Add(take4_1);
		list.Add(take4_2);
		list.Add(take4_3);
		list.Add(take4_4);
		list.Add(take5_1);
		list.Add(take5_2);
		list.Add(take5_3);
		list.Add(take5_4);
		list.Add(take5_5);
		list.Add(take5_6);
		list.Add(take5_7);
		list.Add(take5_8);
		list.Add(take6_1);
		list.Add(take6_2);
		list.Add(take6_3);
		list.Add(take6_4);
		list.Add(take6_5);
		list.Add(take6_6);
		list.Add(take6_7);
		list.Add(take6_8);
		list.Add(take7_1);
		list.Add(take7_2);
		list.Add(take7_3);
		list.Add(take7_4);
		list.Add(take7_5);
		list.Add(take7_6);
		list.Add(take8_1);
		list.Add(take8_2);
		list.Add(take9_1);
		list.Add(take10_1);
		list.Add(take10_2);
		list.Add(take10_3);
		list.Add(take3_5);
		list.Add(take3_6);
		list.Add(take3_7);
		list.Add(take9_2);
		list.Add(take10_4);
		list.Add(take10_5);
		list.Add(take10_6);	
	}

	/// <summary>
	/// Handles the single reply button. Indices with no case do nothing. Some steps go back or skip
	/// ahead, for example 22 to 21, 36 to 34 and 25 to 28.
	/// </summary>
	public void Set_OneTake_Clik()
	{
		switch (Line_index)
		{
			// Entry 0 closes straight back to scene 1 without moving to entry 1.
			case 0:
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(1);
				gameObject.SetActive(false);
				break;
			case 1:
				Hidel_All_Button();
				Set_Takeing(2);

				break;
			case 5:
				Hidel_All_Button();
				Set_Takeing(6);
				break;
			case 7:
				Hidel_All_Button();
				Set_Takeing(8);
				break;
			case 8:
				Hidel_All_Button();
				Set_Takeing(9);
				break;
			case 9:
				Hidel_All_Button();
				Set_Takeing(10);
				break;
			case 11:
				Hidel_All_Button();
				Set_Takeing(12);
				break;
			case 15:
				Hidel_All_Button();
				Set_Takeing(16);
				break;
			case 16:
				Hidel_All_Button();
				Set_Takeing(17);
				break;
			// On the file path, the reply leads to entry 21, which scores the answers without the
			// timeline unlock done at 20.
			case 22:
				Hidel_All_Button();
				Set_Takeing(21);
				break;
			case 23:
				Hidel_All_Button();
				Set_Takeing(24);
				break;
			case 25:
				Hidel_All_Button();
				Set_Takeing(28);
				break;
			case 26:
				Hidel_All_Button();
				Set_Takeing(27);
				break;
			case 29:
				Hidel_All_Button();
				Set_Takeing(30);
				break;
			case 31:
				Hidel_All_Button();
				Set_Takeing(32);
				break;
			case 34:
				Hidel_All_Button();
				Set_Takeing(35);
				break;
			case 36:
				Hidel_All_Button();
				Set_Takeing(34);
				break;
			case 37:
				Hidel_All_Button();
				Set_Takeing(38);
				break;
			case 40:
				Hidel_All_Button();
				Set_Takeing(41);
				break;
			case 41:
				Hidel_All_Button();
				Set_Takeing(42);
				break;
			case 42:
				Hidel_All_Button();
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(10);
				gameObject.SetActive(false);
				break;
			case 43:
				Hidel_All_Button();
				Set_Takeing(44);
				break;
			case 44:
				Hidel_All_Button();
				Set_Takeing(45);
				break;
			case 47:
				Hidel_All_Button();
				Set_Takeing(48);
				break;
			case 48:
				Hidel_All_Button();
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(13);
				gameObject.SetActive(false);
				break;
		}
	}

	/// <summary>
	/// Handles the first choice button. For the quiz entries 17 to 19, it also records whether the
	/// answer matched.
	/// </summary>
	public void Set_One_Clik()
	{
		switch (Line_index)
		{
			case 3:
				Hidel_All_Button();
				Set_Takeing(4);
				break;
			case 12:
				Hidel_All_Button();
				Set_Takeing(13);
				break;
			case 17:
				Hidel_All_Button();
				Set_Takeing(18);
				one = true;
				break;
			case 18:
				Hidel_All_Button();
				Set_Takeing(19);
				two = false;
				break;
			// Both choices at 19 continue to entry 22 when Stroy_Line.WenJian is set and to 20
			// otherwise; they differ only in the value given to three.
			case 19:
				three = false;
				Hidel_All_Button();
				if (Stroy_Line.Instance.WenJian)
				{
					Set_Takeing(22);
				}
				else
				{
					Set_Takeing(20);
				}
				break;
			case 24:
				Hidel_All_Button();
				Set_Takeing(29);
				break;
			case 27:
				Hidel_All_Button();
				Set_Takeing(25);
				break;
			case 32:
				Hidel_All_Button();
				Set_Takeing(33);
				break;
			case 33:
				Hidel_All_Button();
				Set_Takeing(36);
				break;
			case 39:
				Hidel_All_Button();
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(9);
				gameObject.SetActive(false);
				break;
			case 46:
				Hidel_All_Button();
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(9);
				gameObject.SetActive(false);
				break;
			// Leaves the buttons visible and does not close anything; the conversation ends only
			// if onReward fires.
			case 49:
				ATRewardedVideo.Instance.setListener(this);
				ATRewardedVideo.Instance.showAd("YOUR_PLACEMENT_ID");
				break;
		}
	}

	/// <summary>
	/// Handles the second choice button, mirroring Set_One_Clik with different targets and flag
	/// values.
	/// </summary>
	public void Set_Two_Clik()
	{
		switch (Line_index)
		{
			case 3:
				Hidel_All_Button();
				Set_Takeing(4);
				break;
			case 12:
				Hidel_All_Button();
				Set_Takeing(14);
				break;
			case 17:
				Hidel_All_Button();
				Set_Takeing(18);
				one = false;
				break;
			case 18:
				Hidel_All_Button();
				Set_Takeing(19);
				two = true;
				break;
			case 19:
				Hidel_All_Button();
				three = true;
				if (Stroy_Line.Instance.WenJian)
				{
					Set_Takeing(22);
				}
				else
				{
					Set_Takeing(20);
				}
				break;
			case 24:
				Hidel_All_Button();
				Set_Takeing(26);
				break;
			case 27:
				Hidel_All_Button();
				Set_Takeing(28);
				break;
			case 32:
				Hidel_All_Button();
				Set_Takeing(33);
				break;
			case 33:
				Hidel_All_Button();
				Set_Takeing(34);
				break;
			case 39:
				Hidel_All_Button();
				Set_Takeing(46);
				break;
			case 46:
				Hidel_All_Button();
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(12);
				gameObject.SetActive(false);
				break;
			case 49:
				Hidel_All_Button();
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(21);
				gameObject.SetActive(false);
				break;
		}
	}

	/// <summary>
	/// Called when Set_Mess finishes an entry. Show_one and Show_Two_Change wait for a click, while
	/// case 4 moves straight on to entry 5 with no input.
	/// </summary>
	public void Take_Over()
	{
		switch (Line_index)
		{
			case 0:
				Show_one("...");
				break;
			case 1:
				Show_one("等等，我给你们带了公司最新测试的产品");
				break;
			// Closing sequence: show Old_Take, restore the camera colour, return the story to the
			// given scene, then deactivate. Deactivating the object also stops its coroutines.
			case 2:
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(1);
				gameObject.SetActive(false);
				break;
			case 3:
				Show_Two_Change("当然","你总是这样");
				break;
			case 4:
				Set_Takeing(5);
				break;
			case 5:
				Show_one("这究竟是什么东西");
				break;
			case 6:
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(2);
				gameObject.SetActive(false);
				break;
			case 7:
				Show_one("我在电脑上找到的号码");
				break;
			case 8:
				Show_one("也许我就是小A?");
				break;
			case 9:
				Show_one("我也不清楚 ");
				break;
			case 10:
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(3);
				gameObject.SetActive(false);
				break;
			case 11:
				Show_one(" ... ");
				break;
			case 12:
				Show_Two_Change("拧动把手"," 放弃 ");
				break;
			case 13:
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(4);
				gameObject.SetActive(false);
				break;
			case 14:
				Old_Take.gameObject.SetActive(true);
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(4);
				gameObject.SetActive(false);
				break;
			case 15:
				Show_one(" ... ");
				break;
			case 16:
				Show_one("好的...");
				break;
			case 17:
				Show_Two_Change("114","115");
				break;
			case 18:
				Show_Two_Change("2033","2035");
				break;
			case 19:
				Show_Two_Change("3","2");
				break;
			// Reached from entry 19 when WenJian is false. Choosing 114, then 2035, then 2 sets
			// all three flags, which shows timeline 4-2, adds part line (4,2,0) and sets
			// Answer_Results true; any other mix sets it false.
			case 20:
				{
					if (one && two && three)
					{
						Time_Line_UI.Instance.Show("4-2");
						Stroy_Line.Instance.Add_Part_Line(4,2,0);
						Stroy_Line.Instance.Answer_Results = true;
					}
					else
					{
						Stroy_Line.Instance.Answer_Results = false;
					}
					
					Old_Take.gameObject.SetActive(true);
					Camera_Ctrl.Instance.Change_Normal_Color();
					Stroy_Line.Instance.Go_Back_One(5);
					gameObject.SetActive(false);
				}
				break;
			// Same scoring as 20 but without the timeline entry, since this path comes through the
			// file entry 22.
			case 21:
				{
					if (one && two && three)
					{
						Stroy_Line.Instance.Answer_Results = true;
					}
					else
					{
						Stroy_Line.Instance.Answer_Results = false;
					}
					Old_Take.gameObject.SetActive(true);
					Camera_Ctrl.Instance.Change_Normal_Color();
					Stroy_Line.Instance.Go_Back_One(5);
					gameObject.SetActive(false);
				}
				break;
			case 22:
				Show_one("那个文件...");
				break;
			case 23:
				Show_one("你是？？...");
				break;
			case 24:
				Show_Two_Change("这里并不是总部","战争？报告一下你的情况");
				break;
			case 25:
				Show_one("...");
				break;
			case 26:
				Show_one("你没有受伤吧");
				break;
			case 27:
				Show_Two_Change("这一切不是真实的","没事就好");
				break;
			// Entries 28, 30, 35, 38 and 45 close without showing Old_Take again.
			case 28:
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(6);
				gameObject.SetActive(false);
				break;
			case 29:
				Show_one("我也不确定..但我的处境和你一样");
				break;
            case 30:
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(6);
				gameObject.SetActive(false);
				break;
			case 31:
				Show_one("...你好？");
				break;
			case 32:
				Show_Two_Change("我也是一名实验员","我也不知道");
				break;
			case 33:
				Show_Two_Change("一颗心脏？","你觉得它是什么");
				break;
			case 34:
				Show_one("...");
				break;
			case 35:
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(7);
				gameObject.SetActive(false);
				break;
			case 36:
				Show_one("你觉得它是什么");
				break;
			case 37:
				Show_one("喂?");
				break;
			// Add_Part_Line runs after deactivation; SetActive(false) does not end the method
			// already running.
			case 38:
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(8);
				gameObject.SetActive(false);
				Stroy_Line.Instance.Add_Part_Line(5,2,0);
				break;
			case 39:
				Show_Two_Change("打开门","放弃");
				break;
			case 40:
				Show_one("...");
				break;
			case 41:
				Show_one("...");
				break;
			case 42:
				Show_one("...");
				break;
			case 43:
				Show_one("怎么了，不要哭");
				break;
			case 44:
				Show_one("“安慰”");
				break;
			case 45:
				Camera_Ctrl.Instance.Change_Normal_Color();
				Stroy_Line.Instance.Go_Back_One(11);
				gameObject.SetActive(false);
				break;
			case 46:
				Show_Two_Change("打开门","放弃");
				break;
			case 47:
				Show_one("...");
				break;
			case 48:
				Show_one("...");
				break;
			case 49:
				Show_Two_Change("继续播放","关闭");
				break;
		}
	}

	/// <summary>
	/// Entry point for other scripts: hides Old_Take and switches the camera to its talking colour.
	/// index must lie in 0 to 49, or the list lookup throws ArgumentOutOfRangeException.
	/// </summary>
	public void Start_Takeing(int index)
	{
		StopAllCoroutines();
		Line_index = index;
		Old_Take.gameObject.SetActive(false);
		Camera_Ctrl.Instance.Change_Takeing_Color();
		Start_Set_Mess(list[index]);
	}

	/// <summary>
	/// Used between steps of one conversation, so it leaves Old_Take and the camera colour as they
	/// are.
	/// </summary>
	public void Set_Takeing(int index)
	{
		StopAllCoroutines();
		Line_index = index;
		Start_Set_Mess(list[index]);
	}

	/// <summary>
	/// Builds the list as soon as the object wakes, so entries exist before any Start_Takeing call
	/// reaches this component.
	/// </summary>
	private void Awake()
	{
		Init_Take();
	}

	/// <summary>
	/// Wires each button to its handler; the handler then decides what to do from Line_index.
	/// </summary>
	private void Start()
	{
		Change_one_Btn.onClick.AddListener(() => { Set_One_Clik(); });
		Change_Two_BTn.onClick.AddListener(() => { Set_Two_Clik(); });
		One_Btn.onClick.AddListener(() => { Set_OneTake_Clik(); });
	}

	public void Show_Two_Change(string one_text, string two_text)
	{
		Change_one.text = one_text;
		Change_two.text = two_text;
		Change_one.transform.parent.gameObject.SetActive(true);
		Change_two.transform.parent.gameObject.SetActive(true);
		One.transform.parent.gameObject.SetActive(false);
	}

	public void Show_one(string one_text)
	{
		One.text = one_text;
		Change_one.transform.parent.gameObject.SetActive(false);
		Change_two.transform.parent.gameObject.SetActive(false);
		One.transform.parent.gameObject.SetActive(true);
	}

	/// <summary>
	/// Called before each new entry so no button can be clicked while lines are typed, since
	/// Line_index already points at the new entry.
	/// </summary>
	public void Hidel_All_Button()
	{
		Change_one.transform.parent.gameObject.SetActive(false);
		Change_two.transform.parent.gameObject.SetActive(false);
		One.transform.parent.gameObject.SetActive(false);
	}

	/// <summary>
	/// Stopping the previous handle keeps a single sequence writing into take.
	/// </summary>
	public void Start_Set_Mess(string[] takes)
	{
		if (coroutine != null)
		{
			StopCoroutine(coroutine);
		}

		coroutine = StartCoroutine(
			Set_Mess(takes));
	}

	/// <summary>
	/// Each pass clears take, starts a 0.7 second DOText typing tween and waits 1.5 seconds, so a
	/// three-line entry takes 4.5 seconds before Take_Over. A zero-length array would call
	/// Take_Over at once.
	/// </summary>
	IEnumerator Set_Mess(string[] takes)
	{
		for (int i = 0; i < takes.Length; i++)
		{
			take.text = "";
			take.DOText(takes[i], 0.7f).OnComplete(() => { });
			yield return new WaitForSeconds(1.5f);
		}
		Take_Over();
	}

	private void Update()
	{
	}

	/// <summary>
	/// Tweens the material's _GlitchAmount from its current value to 20 over 5 seconds.
	/// </summary>
	public void Start_TeXiao()
	{
		texiao = material.DOFloat(20,"_GlitchAmount",5).OnComplete(()=>{});
	}

	/// <summary>
	/// Kills the running glitch tween if any, then uses a zero-duration tween to put _GlitchAmount
	/// back to 0.
	/// </summary>
	public void End_Texiao()
	{
		if (texiao != null)
		{
			texiao.Kill();
		}
		material.DOFloat(0,"_GlitchAmount",0);
	}

	/// <summary>
	/// Each ad callback builds an empty extra map and requests another video for the same placement
	/// string, so a load is requested after every ad event.
	/// </summary>
	public void onRewardedVideoAdLoaded(string placementId)
	{
		Dictionary<string, string> extraMap = new Dictionary<string, string>();
		ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID", extraMap);
	}
 
	public void onRewardedVideoAdLoadFail(string placementId, string code, string message)
	{
		Dictionary<string, string> extraMap = new Dictionary<string, string>();
		ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID", extraMap);
	}
 
	public void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo)
	{
		Dictionary<string, string> extraMap = new Dictionary<string, string>();
		ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID", extraMap);
	}
 
	public void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo)
	{
		Dictionary<string, string> extraMap = new Dictionary<string, string>();
		ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID", extraMap);
	}
 
	public void onRewardedVideoAdPlayFail(string placementId, string code, string message)
	{
		Dictionary<string, string> extraMap = new Dictionary<string, string>();
		ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID", extraMap);
	}
 
	/// <summary>
	/// Only reloads; closing the video without a reward leaves entry 49 and its buttons on screen.
	/// </summary>
	public void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo)
	{
		Dictionary<string, string> extraMap = new Dictionary<string, string>();
		ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID", extraMap);
	}
 
	public void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo)
	{
		Dictionary<string, string> extraMap = new Dictionary<string, string>();
		ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID", extraMap);
	}
 
	/// <summary>
	/// After reloading, closes the conversation like the other endings but returns to scene 20,
	/// whereas the second choice at 49 returns to 21.
	/// </summary>
	public void onReward(string placementId, ATCallbackInfo callbackInfo)
	{
		Dictionary<string, string> extraMap = new Dictionary<string, string>();
		ATRewardedVideo.Instance.loadVideoAd("YOUR_PLACEMENT_ID", extraMap);
		Hidel_All_Button();
		Old_Take.gameObject.SetActive(true);
		Camera_Ctrl.Instance.Change_Normal_Color();
		Stroy_Line.Instance.Go_Back_One(20);
		gameObject.SetActive(false);
	}
}
