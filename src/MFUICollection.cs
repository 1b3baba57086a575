/*
 * Keeps a list of data items and a matching list of display nodes built by an adapter, and manages
 * selection and touch events over them. Init copies the data, then AfterInit runs Update, which
 * can sort through the adapter's Compare before UpdateList rebuilds the nodes. In UpdateList the
 * adapter creates and fills each node, ShowChild lets a subclass place it, and UpateChildrenEvent
 * wires the touch handlers. Selection is kept as data indexes in mCurrSelectedIndexes. Subclasses
 * that show fewer nodes than there are data items override VisibleToGlobal and GlobalToVisible to
 * translate between a node slot and a data index. Every add, remove or reset ends in Update, so
 * each change rebuilds the nodes.
 */
using System;
using System.Collections.Generic;
using CommonUI.Gemo;
using CommonUI.Node;
using UnityEngine;

//CSPointLuaClass
public abstract class MFUICollection<T>{
	
	/// <summary>
	/// Optional callbacks, each raised with the node, its data item and the data index; when one is
	/// null, that step is skipped.
	/// </summary>
	public ItemClickEventHandler OnItemClick;
	public ItemTouchBeginEventHandler OnItemTouchBegin;
	public ItemTouchStopEventHandler OnItemTouchStop;
	public ItemTouchOutEventHandler OnItemTouchOut;
	public ItemTouchMoveEventHandler OnItemTouchMove;
	public ItemLongTouchEventHandler OnItemLongTouch;
	public ItemSelectEventHandler OnItemSelect;
	public ItemUnSelectEventHandler OnItemUnSelect;
	
	/// <summary>
	/// Read by subclasses when they place nodes or offset the scroll pan, so a change shows only at
	/// their next layout.
	/// </summary>
	protected Point2D mItemPadding = new Point2D(0,0);
	protected DisplayNode mContainer;
	/// <summary>
	/// One node per shown slot, in the slot order that VisibleToGlobal maps from.
	/// </summary>
	protected List<DisplayNode> mChildrenNodes;
	
	//数据
	protected List<T> mDataList;
	protected MFUICollectionAdapter<T> mAdapter;
	
	//属性
	protected bool mSortable;
	/// <summary>
	/// Toggleable lets a click on a selected item unselect it. MultiSelect makes selections add up
	/// instead of replacing each other. Selectable false blocks new selections, but a selected item
	/// can still be toggled off.
	/// </summary>
	protected bool mToggleable;
	protected bool mMultiSelect;
	protected bool mSelectable = true;
	
	//内部
	protected List<int> mCurrSelectedIndexes;
	/// <summary>
	/// Node slot count for recycling subclasses; the base class never reads it.
	/// </summary>
	protected int mVisiableNum;
	
	/// <summary>
	/// The lists start empty, so queries made before Init return nothing rather than failing.
	/// </summary>
	public MFUICollection(){
		mChildrenNodes = new List<DisplayNode>();
		mDataList = new List<T>();
		mCurrSelectedIndexes = new List<int>();
	}
	
	/// <summary>
	/// Copies the items into a fresh list, so later edits to the caller's list do not reach this
	/// collection; a null list gives an empty collection. Adapter and container are stored before
	/// AfterInit, which builds the nodes.
	/// </summary>
	public void Init(List<T> data, MFUICollectionAdapter<T> adapter, DisplayNode container){
		mDataList = new List<T>();
		if(data != null){
			mDataList.AddRange(data);
		}
		mAdapter = adapter;
		mContainer = container;
		AfterInit();
	}
	
	/// <summary>
	/// A null array is not accepted: the List constructor throws ArgumentNullException before the
	/// list overload's null check is reached.
	/// </summary>
	public void Init(T[] data, MFUICollectionAdapter<T> adapter, DisplayNode container){
		List<T> list = new List<T>(data);
		Init(list, adapter, container);
	}
	
	protected virtual void AfterInit(){
		Update();
	}
	
	//清除子节点
	protected virtual void Clear(){
		// Detaches each node from its parent, then disposes it; ClearDispose below skips the
		// detach step.
		for(int i = 0; i < mChildrenNodes.Count; i ++){
			mChildrenNodes[i].RemoveFromParent(true);
			mChildrenNodes[i].Dispose();
		}
		mChildrenNodes.Clear();
	}
	
	protected virtual void ClearDispose(){
		for(int i = 0; i < mChildrenNodes.Count; i ++){
			mChildrenNodes[i].Dispose();
		}
		mChildrenNodes.Clear();
	}
	
	//刷新整个列表
	public void Update(){
		//排序
		if(mSortable){
			// Compare orders the data in place; the stored selection indexes would then name other
			// items, so they are dropped rather than remapped.
			var compare = new Comparison<T>(mAdapter.Compare);
			mDataList.Sort(compare);
			//排序过列表中的选中项就无意义了
			mCurrSelectedIndexes.Clear();
		}
		//收集数据
		UpdateList();
	}
	
	//刷新列表内容
	protected virtual void UpdateList(){
		// Every node is rebuilt from scratch, so any node state set outside ParseData is lost on
		// each Update.
		Clear();
		
		for(int i = 0; i < mDataList.Count; i ++){
			//生成节点，解析数据
			DisplayNode node = mAdapter.CreateItem();
			mAdapter.ParseData(node, mDataList[i], i);
			
			mChildrenNodes.Add(node);
			
			//分布子项
			ShowChild(node, i);
		}
		
		//刷新事件
		UpateChildrenEvent();
	}
	
	//显示子项
	protected virtual void ShowChild(DisplayNode item, int index){
		
	}
	
	//刷新子项事件
	protected virtual void UpateChildrenEvent(){
		// Handlers are assigned, not added, so anything set earlier on the clickable node is
		// replaced; items whose clickable node is null get no events.
		for(int i = 0; i < mChildrenNodes.Count; i ++){
			DisplayNode node = mChildrenNodes[i];
			DisplayNode clickableNode = mAdapter.GetClickableNode(node);
			
			if(clickableNode != null){
				// A for loop shares one variable across iterations, so each lambda needs its own
				// copy; without it, every handler would see the final count.
				int tempI = i;
				clickableNode.OnTouchClick = (DisplayNode sender)=>{
					// Selection changes before OnItemClick, so the click handler already sees the
					// new selection.
					UpdateSelect(tempI);
					if(OnItemClick != null){
						// The slot is turned into a data index when the event fires, so a recycled
						// node reports whichever item it shows at that moment.
						int tindex = VisibleToGlobal(tempI);
						OnItemClick(node, mDataList[tindex], tindex);
					}
				};
				
				clickableNode.OnTouchBegin = (DisplayNode sender)=>{
					if(OnItemTouchBegin != null){
						int tindex = VisibleToGlobal(tempI);
						OnItemTouchBegin(node, mDataList[tindex], tindex);
					}
				};
				
				clickableNode.OnTouchEnd = (DisplayNode sender)=>{
					if(OnItemTouchStop != null){
						int tindex = VisibleToGlobal(tempI);
						OnItemTouchStop(node, mDataList[tindex], tindex);
					}
				};
				
				clickableNode.OnTouchOut = (DisplayNode sender)=>{
					if(OnItemTouchOut != null){
						int tindex = VisibleToGlobal(tempI);
						OnItemTouchOut(node, mDataList[tindex], tindex);
					}
				};
				
				clickableNode.OnTouchMove = (DisplayNode sender)=>{
					if(OnItemTouchMove != null){
						int tindex = VisibleToGlobal(tempI);
						OnItemTouchMove(node, mDataList[tindex], tindex);
					}
				};
				
				clickableNode.OnLongTouch = (DisplayNode sender)=>{
					if(OnItemLongTouch != null){
						int tindex = VisibleToGlobal(tempI);
						OnItemLongTouch(node, mDataList[tindex], tindex);
					}
				};
			}
		}
	}
	
	//把显示项的下标，转换成数据集合的全局下标
	protected virtual int VisibleToGlobal(int visibleIndex){
		// Identity mapping, because here each data item has its own node at the same position.
		return visibleIndex;
	}
	
	//把数据集合的全局下标,转换成显示项的下标
	protected virtual int GlobalToVisible(int globalIndex){
		return globalIndex;
	}
	
	//刷新选择状态
	protected virtual void UpdateSelect(int visibleIndex){
		//这个刷新在滚动或者删除时是无效的，操作的是显示项的下标
		int index = VisibleToGlobal(visibleIndex);
		// Slots out of range, or with no data (index -1 from a recycling subclass), are ignored.
		if(visibleIndex < 0 || visibleIndex >= mChildrenNodes.Count || index < 0){
			return;
		}
		
		// With IsSelectable off, only an item that is already selected gets past this check, so it
		// can still be toggled off.
		if (!mCurrSelectedIndexes.Contains(index) && !mSelectable)
		{
			return;
		}
		
		DisplayNode item = mChildrenNodes[visibleIndex];
		
		//支持反选
		if(mToggleable && mCurrSelectedIndexes.Contains(index)){
			// Toggle-off removes the item and raises unselect, and nothing is selected in its
			// place.
			mCurrSelectedIndexes.Remove(index);
			mAdapter.OnUnSelect(item, index);
			if(OnItemUnSelect != null){
				OnItemUnSelect(item, mDataList[index], index);
			}
			return;
		}
		
		//支持多选
		if(mMultiSelect){
			if(!mCurrSelectedIndexes.Contains(index)){					//过滤重复选择
				mCurrSelectedIndexes.Add(index);
			}
			// In multi mode, clicking an already selected item still calls OnSelect and raises
			// OnItemSelect again.
			mAdapter.OnSelect(item, index);
			if(OnItemSelect != null){
				OnItemSelect(item, mDataList[index], index);
			}
		}else{
			//单选，则先反选之前选中的内容
			for(int i = 0; i < mCurrSelectedIndexes.Count; i ++){
				// The old data indexes are mapped back to node slots before the clear, so adapters
				// and listeners see the unselect. Example: with [3] selected, clicking the item
				// for 5 calls OnUnSelect on 3, the list becomes [5], then OnSelect runs on 5.
				DisplayNode itemNode = mChildrenNodes[GlobalToVisible(mCurrSelectedIndexes[i])];
				mAdapter.OnUnSelect(itemNode, mCurrSelectedIndexes[i]);
				if(OnItemUnSelect != null){
					OnItemUnSelect(itemNode, mDataList[mCurrSelectedIndexes[i]], mCurrSelectedIndexes[i]);
				}
			}
			mCurrSelectedIndexes.Clear();
			mCurrSelectedIndexes.Add(index);
			mAdapter.OnSelect(item, index);
			if(OnItemSelect != null){
				OnItemSelect(item, mDataList[index], index);
			}
		}
	}
	
	//刷新选择状态，但是不刷新显示项
	protected virtual void UpdateSelectWithoutUpdate(int globalIndex){
		// Uses the same rules as UpdateSelect but is keyed by data index and changes only
		// mCurrSelectedIndexes, with no adapter calls or events. This lets it work for items that
		// have no node; UpdateSelectState applies the look afterwards.
		if(globalIndex < 0 || globalIndex >= mDataList.Count){
			return;
		}
		
		if (!mCurrSelectedIndexes.Contains(globalIndex) && !mSelectable)
		{
			return;
		}
		
		//支持反选
		if(mToggleable && mCurrSelectedIndexes.Contains(globalIndex)){
			mCurrSelectedIndexes.Remove(globalIndex);
			return;
		}
		
		//支持多选
		if(mMultiSelect){
			if(!mCurrSelectedIndexes.Contains(globalIndex)){					//过滤重复选择
				mCurrSelectedIndexes.Add(globalIndex);
			}
		}else{
			//单选
			mCurrSelectedIndexes.Clear();
			mCurrSelectedIndexes.Add(globalIndex);
		}
	}
	
	/// <summary>
	/// Calls OnSelect for each selected item that currently has a node, and raises OnItemSelect
	/// only if asked. It never calls OnUnSelect, so items dropped from the selection keep their old
	/// look.
	/// </summary>
	protected virtual void UpdateSelectState(bool triggerEvent = true){
		for(int i = 0; i < mCurrSelectedIndexes.Count; i++){
			if(isItemVisible(mCurrSelectedIndexes[i])){
				DisplayNode item = mChildrenNodes[GlobalToVisible(mCurrSelectedIndexes[i])];
				mAdapter.OnSelect(item, mCurrSelectedIndexes[i]);
				if(triggerEvent && OnItemSelect != null){
					OnItemSelect(item, mDataList[mCurrSelectedIndexes[i]], mCurrSelectedIndexes[i]);
				}
			}
		}
	}
	
	/// <summary>
	/// Forgets the selection without calling OnUnSelect, so nodes keep their selected look until
	/// they are rebuilt.
	/// </summary>
	public virtual void clearAllSelectedItems(){
		mCurrSelectedIndexes.Clear();
	}
	
	/// <summary>
	/// Scans every node slot's data index, so the cost grows with the node count.
	/// </summary>
	private bool isItemVisible(int globalIndex){
		for(int i = 0; i < mChildrenNodes.Count; i ++){
			int index = VisibleToGlobal(i);
			if(index == globalIndex){
				return true;
			}
		}
		return false;
	}
	
	//开放属性设置
	public float LongTouchTime{
		// Applies only to nodes that exist now; nodes made by a later Update keep their default.
		set{
			foreach(DisplayNode item in mChildrenNodes){
				item.LongTouchTime = value;
			}
		}
	}
	
	public float ItemPaddingY{
		get{
			return mItemPadding.y;
		}
		set{
			mItemPadding.y = value;
		}
	}
	
	public float ItemPaddingX{
		get{
			return mItemPadding.x;
		}
		set{
			mItemPadding.x = value;
		}
	}
	
	public bool IsSelectable{
		get{
			return mSelectable;
		}
		set{
			mSelectable = value;
		}
	}
	
	public bool IsSortable{
		get{
			return mSortable;
		}
		set{
			mSortable = value;
		}
	}
	
	public bool IsMultiSelect{
		get{
			return mMultiSelect;
		}
		set{
			mMultiSelect = value;
		}
	}
	
	public bool IsToggleable{
		get{
			return mToggleable;
		}
		set{
			mToggleable = value;
		}
	}
	
	/// <summary>
	/// Only stored here; recycling subclasses read it in AfterInit, so it must be set before Init.
	/// </summary>
	public int VisibleItemNum{
		get{
			return mVisiableNum;
		}
		set{
			mVisiableNum = value;
		}
	}
	
	//添加
	public void Add(T item){
		mDataList.Add(item);
		Update();
	}
	
	/// <summary>
	/// Adding a range rebuilds once instead of once per item; a null sequence is ignored.
	/// </summary>
	public void Add(IEnumerable<T> items){
		if(items == null){
			return;
		}
		mDataList.AddRange(items);
		Update();
	}
	
	//移除
	public void Remove(T item){
		// Only the first equal element is removed.
		if(!mDataList.Contains(item)){
			return;
		}
		mDataList.Remove(item);
		Update();
	}
	
	public void RemoveSelected(){
		// Items are collected first and then removed by value, because removing by index would
		// shift the later selected indexes.
		List<T> removeItems = new List<T>();
		foreach(int i in mCurrSelectedIndexes){
			removeItems.Add(mDataList[i]);
		}
		foreach(T item in removeItems){
			mDataList.Remove(item);
		}
		mCurrSelectedIndexes.Clear();
		Update();
	}
	
	/// <summary>
	/// Unlike Init, a null sequence is not accepted here: AddRange throws.
	/// </summary>
	public virtual void ResetData(IEnumerable<T> data) {
		mDataList.Clear();
		mDataList.AddRange(data);
		mCurrSelectedIndexes.Clear();
		Update();
	}
	
	//选择
	public void Select(int dataIndex){
		if(dataIndex < 0 || dataIndex >= mDataList.Count){
			return;
		}
		// UpdateSelect works on node slots, so the data index is converted first.
		int visibleIndex = GlobalToVisible(dataIndex);
		UpdateSelect(visibleIndex);
	}
	
	public void UnSelect(int dataIndex){
		if(dataIndex < 0 || dataIndex >= mDataList.Count){
			return;
		}
		int visibleIndex = GlobalToVisible(dataIndex);
		// Drops the index and resets the node's look, but raises no OnItemUnSelect, unlike a
		// toggle click.
		mCurrSelectedIndexes.Remove(dataIndex);
		mAdapter.OnUnSelect(mChildrenNodes[visibleIndex], dataIndex);
	}
	
	/// <summary>
	/// UpdateSelectState raises OnItemSelect for every selected item that has a node, not only for
	/// this one.
	/// </summary>
	public virtual void Select(T data){
		if(!mDataList.Contains(data)){
			return;
		}
		int i = mDataList.IndexOf(data);
		UpdateSelectWithoutUpdate(i);
		UpdateSelectState(true);
	}
	
	/// <summary>
	/// Events are off by default. An item missing from the data ends the call at once, so
	/// UpdateSelectState is not reached for the items before it.
	/// </summary>
	public virtual void SelectMulti(List<T> lst, bool triggerEvent = false){
		foreach(T item in lst){
			if(!mDataList.Contains(item)){
				return;
			}
			int i = mDataList.IndexOf(item);
			UpdateSelectWithoutUpdate(i);
		}
		UpdateSelectState(triggerEvent);
	}
	
	public virtual void UnSelect(T data){
		if(!mDataList.Contains(data)){
			return;
		}
		int index = mDataList.IndexOf(data);
		UnSelect(index);
	}
	
	//获取选中的数据
	public virtual List<T> GetSelectedItems(){
		// Result follows selection order, which is the order the indexes were added.
		List<T> list = new List<T>();
		foreach(int index in mCurrSelectedIndexes){
			list.Add(mDataList[index]);
		}
		return list;
	}
	
	//获取数据
	public virtual T Get(int dataIndex){
		// An out-of-range index returns default(T), for example null for reference types, instead
		// of throwing.
		if(dataIndex < 0 || dataIndex >= mDataList.Count){
			return default(T);
		}
		return mDataList[dataIndex];
	}
	
	//释放
	public virtual void Dispose(bool dispose = true){
		// With dispose false, nodes are only detached and stay usable; the data and the selection
		// are kept.
		if(mChildrenNodes != null){
			foreach(DisplayNode node in mChildrenNodes){
				node.RemoveFromParent(dispose);
				if(dispose == true){
					node.Dispose();
				}
			}
			mChildrenNodes.Clear();
		}
	}
	
	//获取数据的下标
	public int GetIndex(T data){
		// Linear search using each stored element's Equals; returns -1 when nothing matches.
		for(int i = 0; i < mDataList.Count; i ++){
			if(mDataList[i].Equals(data)){
				return i;
			}
		}
		return -1;
	}
	
	//获取所有的数据
	public virtual List<T> GetAll(){
		// Returns the internal list itself, so changes made through it show only after an Update.
		return mDataList;
	}
	
	public List<DisplayNode> GetAllChildren(){
		return mChildrenNodes;
	}
	
	//获取下标
	public DisplayNode GetNodeAt(int index){
		// The index is a node slot, which equals the data index only in collections that do not
		// recycle nodes.
		if(index < 0 || index >= mChildrenNodes.Count){
			return null;
		}
		return mChildrenNodes[index];
	}
	
	//事件的派发
	public delegate void ItemClickEventHandler(DisplayNode item, T itemData, int index);
	public delegate void ItemTouchBeginEventHandler(DisplayNode item, T itemData, int index);
	public delegate void ItemTouchStopEventHandler(DisplayNode item, T itemData, int index);
	public delegate void ItemTouchOutEventHandler(DisplayNode item, T itemData, int index);
	public delegate void ItemTouchMoveEventHandler(DisplayNode item, T itemData, int index);
	public delegate void ItemLongTouchEventHandler(DisplayNode item, T itemData, int index);
	public delegate void ItemSelectEventHandler(DisplayNode item, T itemData, int index);
	public delegate void ItemUnSelectEventHandler(DisplayNode item, T itemData, int index);
}
