using System;
using System.Collections.Generic;
using UnityEngine;

public enum UIState
{
	MainState,
	LeadingState,
	ChallengeState,
	SevenDayTargetState,
	RechargeState,
	FirstChargeRewardState,
	CouponState,
	EquipmentListState,
	SmeltState,
	RetinueListState,
	RetinueDetailState,
	ShopState,
	LevelSelectState,
	NoticeState,
	GuildState,
	FriendState,
	ChatState,
	MineState,
	BlackMarketeerState,
	GambleStoneState,
	OptionState,
	EnchantState,
	RelicPalaceState,
	SecretPlaceState,
	GoblinsTreasuresState,
	GrandSecret,
	WantedBossState,
}

/// <summary>
/// The main scene's UI: a state machine over the screens (each state's panel, once known through
/// GetHelp, is shown while that state is the recent one), the general message box, the baffle plate
/// that blocks input, and the buy request.
/// </summary>
public class UIMain : MonoBehaviour
{
	public static UIMain Instance;

	public PopUpManager thePopUpManager = new PopUpManager();
	public PlaneBattlePanel thePlaneBattlePanel;
	public SevenDayTargetPanel theSevenDayTargetPanel;
	public UIMainMoreBtn theUIMainMoreBtn;
	public GeneralPopUpPanel theGeneralPopUpPanel;
	public GameObject theBafflePlate;

	public UIState RecentUISTate = UIState.MainState;

	private Stack<UIState> uiStateStack = new Stack<UIState>();
	private Dictionary<UIState, GameObject> statePanels = new Dictionary<UIState, GameObject>();

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Remembers the recent state so ReturnToLastUIState can go back to it. Fading to the state
	/// already shown does nothing.
	/// </summary>
	public void FadeToUIState(UIState state)
	{
		if (state == RecentUISTate)
		{
			return;
		}
		uiStateStack.Push(RecentUISTate);
		ShowState(state);
	}

	/// <summary>
	/// With an empty stack this goes back to the main state.
	/// </summary>
	public void ReturnToLastUIState()
	{
		ShowState(uiStateStack.Count > 0 ? uiStateStack.Pop() : UIState.MainState);
	}

	public void ClearUIStateStack()
	{
		uiStateStack.Clear();
	}

	public void FadeToShopPanel()
	{
		FadeToUIState(UIState.ShopState);
	}

	public void FadeToRetinueDetailPanelWithTop()
	{
		FadeToUIState(UIState.RetinueDetailState);
	}

	public void FadeToLevelSelectState()
	{
		FadeToUIState(UIState.LevelSelectState);
	}

	/// <summary>
	/// With clearStateStack the smelt panel becomes the bottom of the history, so Back leads to the
	/// main state.
	/// </summary>
	public void FadeToSmeltPanel(bool clearStateStack)
	{
		FadeToUIState(UIState.SmeltState);
		if (clearStateStack)
		{
			ClearUIStateStack();
		}
	}

	public void FadeToNoticePanel()
	{
		FadeToUIState(UIState.NoticeState);
	}

	public void FadeToGuildPanel()
	{
		FadeToUIState(UIState.GuildState);
	}

	/// <summary>
	/// Returns the state's panel object, loading GameDefine.UIPrefabPath + state under this object
	/// when panel is null. A loaded panel stays hidden until its state is faded to.
	/// </summary>
	public GameObject GetHelp(UIState state, Component panel)
	{
		GameObject panelGO;
		if (panel != null)
		{
			panelGO = panel.gameObject;
		}
		else
		{
			panelGO = HelperTools.NewUI(state.ToString());
			if (panelGO == null)
			{
				return null;
			}
			panelGO.transform.parent = transform;
			panelGO.transform.localPosition = Vector3.zero;
			panelGO.transform.localScale = Vector3.one;
			panelGO.SetActive(state == RecentUISTate);
		}
		statePanels[state] = panelGO;
		return panelGO;
	}

	private void ShowState(UIState state)
	{
		SetStatePanelActive(RecentUISTate, false);
		RecentUISTate = state;
		SetStatePanelActive(state, true);
	}

	private void SetStatePanelActive(UIState state, bool active)
	{
		GameObject panelGO;
		if (statePanels.TryGetValue(state, out panelGO) && panelGO != null)
		{
			panelGO.SetActive(active);
		}
	}

	public void ShowBafflePlate()
	{
		theBafflePlate.SetActive(true);
	}

	public void HideBafflePlate()
	{
		theBafflePlate.SetActive(false);
	}

	public void PopUpMessageBox(string title, string text, Action onConfirm)
	{
		theGeneralPopUpPanel.PopUp(title, text, onConfirm, true);
	}

	public void PopUpSingelBtnMessageBox(string title, string text)
	{
		theGeneralPopUpPanel.PopUp(title, text, null, false);
	}

	public void PopUpSelfDisappearPopUpPanel(List<C_Item> items)
	{
		AttributeChangeManager.PopUpItems(items);
	}

	public void BuyCommodity(int itemID, int num)
	{
		NetSender.instance.SendBuyCommodity(itemID, num);
	}
}
