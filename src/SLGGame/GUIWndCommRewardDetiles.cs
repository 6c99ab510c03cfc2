/*
 * Shows a reward's items as backpack item views that are created on demand and reused on later
 * openings. ShowWnd passes showWnd a callback that fills one view per reward item. When the views
 * run short, the callback clones the template under the item root. It then hides any views left
 * over.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>Lists the items of a reward.</summary>
    public class GUIWndCommRewardDetiles : SLGBasicUIWnd<GUIWndCommRewardDetiles, GUIMonoCommRewardDetiles>
    {
        private List<GUIWndBackpackItem> _m_lItems = new List<GUIWndBackpackItem>();

        protected override string _monoAssetPath
        {
            get { return GUIMonoCommRewardDetiles.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoCommRewardDetiles.objName; }
        }

        public GUIWndCommRewardDetiles() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, _go => hideWnd());
        }

        protected override void _onDiscard()
        {
            _m_lItems.Clear();
        }

        public void ShowWnd(CommonAwardInfo _info)
        {
            showWnd(delegate
            {
                // A null info counts as no rewards, so every existing view is hidden.
                List<ItemReward> rewards = null == _info ? new List<ItemReward>() : _info.rewardList;
                for (int i = 0; i < rewards.Count; i++)
                {
                    // Views are made only when needed: with 3 views and 5 rewards, indices 3 and 4
                    // clone the template; with 5 views and 3 rewards, the loop below hides views 3
                    // and 4.
                    if (i >= _m_lItems.Count)
                    {
                        if (null == wnd.itemTemplate)
                        {
                            // With no template the fill stops, so rewards beyond the existing
                            // views are not shown.
                            break;
                        }
                        GUIMonoBackpackItem mono = Object.Instantiate(wnd.itemTemplate);
                        // Uses the window's own transform when no item root is set; false keeps
                        // the clone's local position and scale under the new parent.
                        mono.transform.SetParent(null != wnd.itemRoot ? wnd.itemRoot : wnd.transform, false);
                        _m_lItems.Add(new GUIWndBackpackItem(mono));
                    }
                    _m_lItems[i].SetItemData(rewards[i]);
                    _m_lItems[i].showWnd();
                }
                for (int i = rewards.Count; i < _m_lItems.Count; i++)
                {
                    _m_lItems[i].hideWnd();
                }
            });
        }
    }
}
