/*
 * Builds a directed graph of UI locations from the tutorial edge table and uses it to steer the
 * player toward the screen where the current out-of-combat tutorial plays. init turns the edge
 * records into nodes and outgoing edges. findPath then runs a breadth-first search, storing its
 * working state in fields on each node. Handlers registered in the constructor drive the flow:
 * triggering either retries or picks the current tutorial and shows it in place or shows the first
 * step toward it; marking tutorials done clears it and triggers again; quit, complete-all and
 * reset clear state and close the overlay scenes.
 */
using System;

namespace SLGGame
{
	public class WCGOutCombatTutorialMgr : Singleton<WCGOutCombatTutorialMgr>
	{
		/// <summary>
		/// Pairs an edge record with its target node object, which init resolves so the search can
		/// step along edges without looking up ids.
		/// </summary>
		public class TutoriaEdge
		{
			private WCGTutoriaEdgeRef _m_erEdgeRef;

			private WCGOutCombatTutorialMgr.TutoriaNode _m_tTargetNode;

			public TutoriaEdge(WCGTutoriaEdgeRef _edgeRef, WCGOutCombatTutorialMgr.TutoriaNode _targetNode)
			{
				_m_erEdgeRef = _edgeRef;
				_m_tTargetNode = _targetNode;
			}

			public WCGTutoriaEdgeRef EdgeRef
			{
				get { return _m_erEdgeRef; }
			}

			public WCGOutCombatTutorialMgr.TutoriaNode targetNode
			{
				get { return _m_tTargetNode; }
			}
		}

		public class TutoriaNode
		{
			private WCGTutorialNodeID nodeId;

			private System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaEdge> edgeList;

			/// <summary>
			/// Together with _m_iCurLen, this holds per-search state: the predecessor on the
			/// shortest path found so far and the hop count from the start. Every findPath call
			/// overwrites both, so they are only meaningful during a single search.
			/// </summary>
			private WCGOutCombatTutorialMgr.TutoriaNode _m_tnTmpSrcNode;

			private int _m_iCurLen;

			public TutoriaNode(WCGTutorialNodeID _nodeId)
			{
				nodeId = _nodeId;
				edgeList = new System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaEdge>();
				_m_tnTmpSrcNode = null;
				_m_iCurLen = 0;
			}

			public void setLen(WCGOutCombatTutorialMgr.TutoriaNode _srcNode, int _len)
			{
				_m_tnTmpSrcNode = _srcNode;
				_m_iCurLen = _len;
			}

			public void resetCalInfo()
			{
				_m_tnTmpSrcNode = null;
				// -1 marks the node as not yet reached. findPath skips any target whose curLen is
				// 0 or more.
				_m_iCurLen = -1;
			}

			public WCGTutorialNodeID NodeId
			{
				get { return nodeId; }
			}

			public System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaEdge> EdgeList
			{
				get { return edgeList; }
			}

			public WCGOutCombatTutorialMgr.TutoriaNode tmpSrcNode
			{
				get { return _m_tnTmpSrcNode; }
			}

			public int curLen
			{
				get { return _m_iCurLen; }
			}

			public WCGOutCombatTutorialMgr.TutoriaEdge findEdge(WCGTutorialNodeID _targetId)
			{
				// Returns the first edge added toward that id, so if there are duplicate edges
				// between the same pair, the earliest record wins.
				return edgeList.Find(item => item.EdgeRef.end_node_id == _targetId);
			}

			public override string ToString()
			{
				return string.Format("nodeId:  {0},  edgeList.Count:  {1}", nodeId, edgeList.Count);
			}
		}

		private System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaNode> _m_lNodeList;

		private bool _m_bIsInit;

		private WCGOutCombatTutorialRef _m_trCurTutorial;

		public WCGOutCombatTutorialMgr()
		{
			_m_lNodeList = new System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaNode>();
			_m_bIsInit = false;
			_m_trCurTutorial = null;
			// The handlers are wired here, so this instance must exist before any of these
			// messages are sent, or they go unhandled.
			SlgMsgSend.RegisterMsg(SlgMsgType.TRIGGER_TUTORIAL, new MsgCallBack(_onTriggerTutorial));
			SlgMsgSend.RegisterMsg(SlgMsgType.SET_TUTORIAL_DONE, new MsgCallBack(_onSetTutorialDone));
			SlgMsgSend.RegisterMsg(SlgMsgType.COMPLETE_ALL_TUTORIAL, new MsgCallBack(_onCompleteAllTutorial));
			SlgMsgSend.RegisterMsg(SlgMsgType.RESET_ALL_TUTORIAL, new MsgCallBack(_onResetAllTutorial));
			SlgMsgSend.RegisterMsg(SlgMsgType.QUIT_CURRENT_TUTORIAL, new MsgCallBack(_onQuitCurrentTutorial));
		}

		public WCGOutCombatTutorialRef curTutorial
		{
			get { return _m_trCurTutorial; }
		}

		public WCGOutCombatTutorialMgr.TutoriaNode findNode(WCGTutorialNodeID _nodeId)
		{
			// Linear scan by id that returns null when the id is missing; init calls it several
			// times per edge record.
			for (int i = 0; i < _m_lNodeList.Count; i++)
			{
				WCGOutCombatTutorialMgr.TutoriaNode node = _m_lNodeList[i];
				if (node.NodeId == _nodeId)
				{
					return node;
				}
			}
			return null;
		}

		public void init()
		{
			try
			{
				if (_m_bIsInit)
				{
					return;
				}
				// The flag is set before building, so any later call returns immediately, even if
				// this build threw partway through.
				_m_bIsInit = true;
				_m_lNodeList.Clear();

				if (!SLGGame.RefData.CLRefDataModule.Inited)
				{
					// Only logs; the build still goes on with whatever edge list TutorialMgr
					// currently holds.
					UnityEngine.Debug.LogErrorFormat("异常情况：WCGOutCombatTutorialMgr初始化时,CLRefDataModule没有完成初始化!");
				}

				System.Collections.Generic.List<WCGTutoriaEdgeRef> edgeRefList = Singleton<TutorialMgr>.instance.tutorialEdgeList;

				// First pass: creates one node for every distinct start or end id, so every edge
				// target exists before any edges are linked.
				for (int i = 0; i < edgeRefList.Count; i++)
				{
					WCGTutoriaEdgeRef edgeRef = edgeRefList[i];
					WCGOutCombatTutorialMgr.TutoriaNode node = findNode(edgeRef.start_node_id);
					if (node == null)
					{
						node = new WCGOutCombatTutorialMgr.TutoriaNode(edgeRef.start_node_id);
						_m_lNodeList.Add(node);
					}
					node = findNode(edgeRef.end_node_id);
					if (node == null)
					{
						node = new WCGOutCombatTutorialMgr.TutoriaNode(edgeRef.end_node_id);
						_m_lNodeList.Add(node);
					}
				}

				for (int i = 0; i < edgeRefList.Count; i++)
				{
					WCGTutoriaEdgeRef edgeRef = edgeRefList[i];
					WCGOutCombatTutorialMgr.TutoriaNode startNode = findNode(edgeRef.start_node_id);
					if (startNode == null)
					{
						startNode = new WCGOutCombatTutorialMgr.TutoriaNode(edgeRef.start_node_id);
						_m_lNodeList.Add(startNode);
					}
					// Because of the first pass, findNode(end_node_id) here always finds a node,
					// so each edge's targetNode is non-null.
					startNode.EdgeList.Add(new WCGOutCombatTutorialMgr.TutoriaEdge(edgeRef, findNode(edgeRef.end_node_id)));
				}
			}
			catch (Exception ex)
			{
				UnityEngine.Debug.LogErrorFormat("WCGOutCombatTutorialMgr init exception message:{0}", ex.Message);
			}
		}

		public void clear()
		{
			// Resets both the current tutorial and WCGGame's in-tutorial flag, and leaves
			// whichever of the two overlay scenes is open.
			_m_trCurTutorial = null;
			Singleton<WCGGame>.instance.closeIsInTutorial();
			if (_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.isEntered)
			{
				_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.quitScene();
			}
			if (_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.isEntered)
			{
				_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.quitScene();
			}
		}

		public System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaEdge> findPath(WCGTutorialNodeID _start, WCGTutorialNodeID _end)
		{
			for (int i = 0; i < _m_lNodeList.Count; i++)
			{
				// Marks every node unreached so no state from an earlier search leaks into this
				// one.
				_m_lNodeList[i].resetCalInfo();
			}

			System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaNode> openList = new System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaNode>();
			WCGOutCombatTutorialMgr.TutoriaNode node = findNode(_start);
			if (node == null)
			{
				return null;
			}
			// The start node gets length 0, which also marks it reached, so an edge looping back
			// to it is skipped.
			node.setLen(null, 0);
			openList.Add(node);

			int index = 0;
			WCGOutCombatTutorialMgr.TutoriaNode lastNode = null;
			// openList acts as a queue: index moves forward while newly reached nodes are
			// appended, so nodes are expanded in order of hop count.
			while (index < openList.Count)
			{
				node = openList[index];
				if (node != null)
				{
					for (int i = 0; i < node.EdgeList.Count; i++)
					{
						WCGOutCombatTutorialMgr.TutoriaEdge edge = node.EdgeList[i];
						if (edge == null)
						{
							continue;
						}
						if (edge.targetNode.curLen >= 0)
						{
							continue;
						}
						edge.targetNode.setLen(node, node.curLen + 1);
						// The search stops at the first edge into _end. lastNode is the node that
						// edge leaves from, and _end itself is never added to the queue.
						if (edge.EdgeRef.end_node_id == _end)
						{
							lastNode = node;
							break;
						}
						openList.Add(edge.targetNode);
					}
					if (lastNode != null)
					{
						break;
					}
					index++;
				}
			}

			if (lastNode == null)
			{
				return null;
			}

			System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaEdge> path = new System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaEdge>();
			WCGTutorialNodeID targetId = _end;
			// Walks predecessors back from lastNode, inserting at the front the edge that leads on
			// toward the step already placed. For edges A→B and B→C searched from A to C, lastNode
			// is B. B contributes B→C, then A contributes A→B, and A's null predecessor ends the
			// walk, giving [A→B, B→C].
			for (node = lastNode; node != null && (node.curLen >= 0 || node.tmpSrcNode == null); node = node.tmpSrcNode)
			{
				path.Insert(0, node.findEdge(targetId));
				targetId = node.NodeId;
			}
			return path;
		}

		public bool GetHavePath(WCGTutorialNodeID _start, WCGTutorialNodeID _end)
		{
			// If the target's eStageType is 0 and the view types match, the method returns true
			// without running a search.
			if (_end.eStageType == 0 && _start.eViewType == _end.eViewType)
			{
				return true;
			}
			System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaEdge> path = findPath(_start, _end);
			if (path == null || path.Count == 0)
			{
				return false;
			}
			return true;
		}

		private bool _doTutorial(WCGOutCombatTutorialRef _tutorialRef)
		{
			if (_tutorialRef == null)
			{
				return false;
			}

			// The player's current location is read from the static stage, scene and view types
			// and compared with the tutorial's end nodes.
			WCGTutorialNodeID curNode = new WCGTutorialNodeID(_NORRADORBasicGameStage.curWCGGameStageType, _AWCGBasicUIScene.curWCGUISceneType, _AWCGBasicUIScene.curWCGUIViewType);
			// This uses the same view-only test as GetHavePath, applied to the first end node.
			// Failing that, an exact match with any end node also counts as arrived. end_node_id
			// must not be empty.
			bool isArrived = _tutorialRef.end_node_id[0].eStageType == 0 && _tutorialRef.end_node_id[0].eViewType == curNode.eViewType;
			if (!isArrived)
			{
				for (int i = 0; i < _tutorialRef.end_node_id.Count; i++)
				{
					if (_tutorialRef.end_node_id[i] == curNode)
					{
						isArrived = true;
						break;
					}
				}
			}

			// Declines while the main window is marked shown but its GameObject is inactive.
			if (SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.isShow
				&& SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.wnd != null
				&& !SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.wnd.gameObject.activeSelf)
			{
				return false;
			}

			if (curNode.eViewType == SLGUIViewType.MAINCITY || curNode.eViewType == SLGUIViewType.WORLDMAP)
			{
				// On the main city and world map views, the tutorial waits until the main window
				// is on top of the UI context stack.
				if (!SlgUIMgr.instance.UiContext.Peek().Equals(SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.UIName))
				{
					return false;
				}
			}

			// The index is recorded before the branch, so it is set even when no path is found and
			// false is returned.
			Singleton<TutorialMgr>.instance.curTutorialIndex = _tutorialRef.id;
			if (isArrived)
			{
				Singleton<TutorialMgr>.instance.curTutorialType = EWCGMechanistPHPEventIndex.TUTORIAL;
				_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.showTutorial(_tutorialRef.tutorial_info);
				return true;
			}

			// The route always targets the first end node, and only the first edge's guide is
			// shown; reaching its next location and triggering again advances one more step.
			System.Collections.Generic.List<WCGOutCombatTutorialMgr.TutoriaEdge> path = findPath(curNode, _tutorialRef.end_node_id[0]);
			if (path == null || path.Count == 0)
			{
				return false;
			}
			_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.showTutorial(path[0].EdgeRef.tutorial_info);
			return true;
		}

		private void _onTriggerTutorial(object _objs)
		{
			if (!Singleton<TutorialMgr>.instance.tutorialToggle)
			{
				// Each early exit closes the blank mask, since no tutorial will take over the
				// screen.
				SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(false);
				return;
			}
			if (Singleton<WCGGame>.instance.isInTutorial)
			{
				SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(false);
				return;
			}
			// A tutorial already in progress is retried rather than replaced by whichever one is
			// ready now.
			if (_m_trCurTutorial != null)
			{
				if (!_doTutorial(_m_trCurTutorial))
				{
					SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(false);
				}
				return;
			}

			OutCombatTutorialInfo tutorialInfo = Singleton<WCGRemarkSysMgr>.instance.getTutorialInfo();
			if (tutorialInfo == null)
			{
				SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(false);
				return;
			}

			_m_trCurTutorial = tutorialInfo.getReadyTutorial();
			if (_m_trCurTutorial == null || !_doTutorial(_m_trCurTutorial))
			{
				_m_trCurTutorial = null;
				// If no out-of-combat tutorial can be shown, a dialogue tutorial is tried next,
				// and failing that an option tutorial, with the mask closed first.
				if (!Singleton<TutorialMgr>.instance.TriggerDialogueTutorial())
				{
					SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(false);
					Singleton<TutorialMgr>.instance.TriggerOptionTutorial();
				}
			}
		}

		private void _onSetTutorialDone(object _objs)
		{
			// _objs must be an SlgMsgListLong, otherwise the cast throws.
			SlgMsgListLong msg = (SlgMsgListLong)_objs;
			System.Collections.Generic.List<long> idList = msg.value;
			if (idList == null)
			{
				return;
			}

			OutCombatTutorialInfo tutorialInfo = Singleton<WCGRemarkSysMgr>.instance.getTutorialInfo();
			// If there is no tutorial info, nothing is recorded at all, not even the ids in the
			// message.
			if (tutorialInfo == null)
			{
				return;
			}

			for (int i = 0; i < idList.Count; i++)
			{
				// Ids of 0 are skipped rather than recorded as done.
				if (idList[i] == 0L)
				{
					continue;
				}
				Singleton<TutorialMgr>.instance.AddTutorialInfo(idList[i], true);
			}
			_m_trCurTutorial = null;

			// The next trigger runs as a queued task that first reopens the blank mask, which each
			// failed trigger path closes again.
			GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new GarvaFen.ALCommonActionMonoTask(() =>
			{
				SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(false);
				_onTriggerTutorial(null);
			}));
		}

		public void forceTutorialStartWith(long _tutorialId)
		{
			Singleton<TutorialMgr>.instance.RestartTutorial(_tutorialId);
			int index = Singleton<TutorialMgr>.instance.outCombatTutorialList.FindIndex(tutorial => tutorial.id == _tutorialId);
			// An id not found in the out-combat list is handled as a dialogue tutorial or, failing
			// that, an option tutorial, without touching the current tutorial.
			if (index < 0)
			{
				SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(false);
				if (!Singleton<TutorialMgr>.instance.TriggerDialogueTutorial(_tutorialId))
				{
					SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(false);
					Singleton<TutorialMgr>.instance.TriggerOptionTutorial(_tutorialId);
				}
				return;
			}

			OutCombatTutorialInfo tutorialInfo = Singleton<WCGRemarkSysMgr>.instance.getTutorialInfo();
			if (tutorialInfo == null)
			{
				return;
			}
			// Quitting first clears _m_trCurTutorial, so the trigger below picks from the ready
			// tutorials after the restart instead of retrying the old one.
			_onQuitCurrentTutorial(null);
			SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(false);
			_onTriggerTutorial(null);
		}

		private void _onCompleteAllTutorial(object _objs)
		{
			System.Collections.Generic.List<long> idList = new System.Collections.Generic.List<long>();
			for (int i = 0; i < Singleton<TutorialMgr>.instance.outCombatTutorialList.Count; i++)
			{
				idList.Add(Singleton<TutorialMgr>.instance.outCombatTutorialList[i].id);
			}

			OutCombatTutorialInfo tutorialInfo = Singleton<WCGRemarkSysMgr>.instance.getTutorialInfo();
			if (tutorialInfo == null)
			{
				return;
			}
			// Every out-combat tutorial id is marked ended in one call, whether or not it had
			// already been done.
			tutorialInfo.setTutorialEnd(idList);
			_m_trCurTutorial = null;

			if (_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.isEntered)
			{
				_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.quitScene();
			}
			if (_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.isEntered)
			{
				_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.quitScene();
			}
		}

		private void _onResetAllTutorial(object _objs)
		{
			OutCombatTutorialInfo tutorialInfo = Singleton<WCGRemarkSysMgr>.instance.getTutorialInfo();
			if (tutorialInfo == null)
			{
				return;
			}
			tutorialInfo.resetAllTutorial();
		}

		private void _onQuitCurrentTutorial(object _objs)
		{
			if (_m_trCurTutorial == null)
			{
				return;
			}
			_m_trCurTutorial = null;
			// Runs whenever a current tutorial existed, even if WCGGame is no longer flagged as in
			// a tutorial.
			SLGBasicUIWnd<CityBuildGuiWndBuildingCreate, CityBuildGuiMonoBuildingCreate>.instance.isTutorial = false;

			// Overlay scenes and the guide dialogue are closed only while WCGGame still reports
			// being in a tutorial.
			if (!Singleton<WCGGame>.instance.isInTutorial)
			{
				return;
			}
			if (_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.isEntered)
			{
				_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance.quitScene();
			}
			if (_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.isEntered)
			{
				_NORRADORBasicAdditionUIScene<WCGGGUIAddSceneMovementMask>.instance.quitScene();
			}
			if (SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.isShow)
			{
				SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance.hideWnd(null);
			}
		}

		public bool isTutorialDone(long _id)
		{
			OutCombatTutorialInfo tutorialInfo = Singleton<WCGRemarkSysMgr>.instance.getTutorialInfo();
			if (tutorialInfo == null)
			{
				// With no tutorial info available, every id reads as not done.
				return false;
			}
			return tutorialInfo.isTutorialDone(_id);
		}
	}
}
