/*
 * Fills one grid cell with an item, reward, skill or bare texture, showing a background, a quality
 * frame, an icon, a name, a count and extras that depend on the item type. The init step wraps
 * each optional image in a sprite wrapper, and every later setter skips a wrapper that was not
 * created. The ItemInfo and ItemReward overloads of SetItemData keep their data so callers can
 * read it back through ItemData and ItemRewardData. Reset drops loaded textures but keeps the
 * wrappers for reuse, while discard releases the wrappers and the click delegate. A click on the
 * select button passes this cell to the stored delegate.
 */
using UnityEngine;
using UnityEngine.UI;
using GameFramework;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	public partial class GUIWndBackpackItem : _ATALUGUIBasicGridItemWnd<GUIMonoBackpackItem>
	{
		public GUIWndBackpackItem(GUIMonoBackpackItem _wnd) : base(_wnd)
		{

		}

		/// <summary>
		/// Each wrapper stays null when its image is missing on the mono, so every use checks for
		/// null first.
		/// </summary>
		private WCGGuiWndSprite _m_wIconBg;
		private WCGGuiWndSprite _m_wIconQuality;
		private WCGGuiWndSprite _m_wIcon;

		/// <summary>
		/// Not cleared on reset or discard, so it still holds the last item set even after the cell
		/// is reset.
		/// </summary>
		ItemInfo _itemData;
		public ItemInfo ItemData { get { return _itemData; } }

		/// <summary>
		/// Only the ItemReward overload and SetResItemData set this; the ItemInfo overload leaves
		/// any earlier reward in place.
		/// </summary>
		private ItemReward _itemRewardData;
		public ItemReward ItemRewardData { get { return _itemRewardData; } }

		/// <summary>
		/// With no mono, all wrappers stay null and the select button is never bound.
		/// </summary>
		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}

			if(null != wnd.imgBg)
			{
				_m_wIconBg = new WCGGuiWndSprite(wnd.imgBg);
			}
			if (null != wnd.imgQuality)
			{
				_m_wIconQuality = new WCGGuiWndSprite(wnd.imgQuality);
			}
			if (null != wnd.imgIcon)
			{
				_m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
			}

			ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
		}

		protected override void _onShowWnd()
		{

		}

		protected override void _onHideWnd()
		{
		}

		/// <summary>
		/// Only the textures are released; the wrappers survive so the next SetItemData can reuse
		/// the cell.
		/// </summary>
		protected override void _onReset()
		{
			if (_m_wIconBg != null)
			{
				_m_wIconBg.discardTexture();
			}
			if (_m_wIconQuality != null)
			{
				_m_wIconQuality.discardTexture();
			}
			if (_m_wIcon != null)
			{
				_m_wIcon.discardTexture();
			}
		}

		/// <summary>
		/// Nulling the wrappers makes any later setter skip the images, and clearing the delegate
		/// makes later clicks do nothing.
		/// </summary>
		protected override void _onDiscard()
		{
			if (_m_wIconBg != null)
			{
				_m_wIconBg.discard();
			}
			_m_wIconBg = null;
			if (_m_wIconQuality != null)
			{
				_m_wIconQuality.discard();
			}
			_m_wIconQuality = null;
			if (_m_wIcon != null)
			{
				_m_wIcon.discard();
			}
			_m_wIcon = null;

			_m_dClickItemDelegate = null;
		}

		/// <summary>
		/// A null item leaves the cell unchanged. Unlike the ItemReward overload this does not call
		/// Clear, so stars, shard marker, hero image and equip level from earlier contents stay as
		/// they were.
		/// </summary>
		public void SetItemData(ItemInfo _data, bool _showName, bool _showNumber = true)
		{
			if (_data == null)
			{
				return;
			}

			_itemData = _data;

			if (_m_wIconBg != null)
			{
				_m_wIconBg.showWnd();
				// Background and frame textures are both chosen by the item's quality through
				// ItemMgr.
				_m_wIconBg.setTexture(Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).SubId);
			}

			if (_m_wIconQuality != null)
			{
				_m_wIconQuality.showWnd();
				_m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).SubId);
			}

			if (_m_wIcon != null)
			{
				_m_wIcon.showWnd();
				// The icon always uses the first icon entry of the item row.
				_m_wIcon.setTexture(_data.itemRef.Icon(0).Value.MainId, _data.itemRef.Icon(0).Value.SubId);
			}

			EnumItemType itemType = _data.itemRef.ItemType;

			// The badge shows only for resource bundles and speed-ups; for other types its old
			// text stays but is hidden.
			ALUGUICommon.setGameObjEnable(wnd.goSpecial, itemType == EnumItemType.ResBundle || itemType == EnumItemType.SpeedUp);

			if (itemType == EnumItemType.ResBundle)
			{
				// Bundle and speed-up rows are looked up by the item's own Id.
				ResBundle rb = ResBundleTable.ResBundlesByKey(_data.itemRef.Id);
				ALUGUICommon.setLabelTxt(wnd.txtSpecial, StringUtil.UintConversionReal(rb.Quantity));
			}
			else if (itemType == EnumItemType.SpeedUp)
			{
				SpeedUp sp = SpeedUpTable.SpeedUpsByKey(_data.itemRef.Id);
				ALUGUICommon.setLabelTxt(wnd.txtSpecial, TimeUtil.GetFormatTime(sp.Time));
			}

			ALUGUICommon.setLabelTxt(wnd.number, _data.count);
			ALUGUICommon.setLabelTxt(wnd.name, TransitionUtil.GetQualityString(_data.itemRef.Quality, SLGLanguageSqlite.instance.GetLanguage(_data.itemRef.NameKey)));
			ALUGUICommon.setGameObjEnable(wnd.goHeroShard, _data.itemRef.ItemType == EnumItemType.HeroCardShard);
			ALUGUICommon.setGameObjEnable(wnd.goEquipShard, _data.itemRef.ItemType == EnumItemType.EquipChip);

			// Visibility is applied last, so the flags decide whether name and number show after
			// their text is set.
			ALUGUICommon.setGameObjEnable(wnd.name, _showName);
			ALUGUICommon.setGameObjEnable(wnd.number, _showNumber);
		}

		/// <summary>
		/// Clear runs first so markers left by a previous item in a reused cell are hidden. A
		/// matching ItemInfo is built from the reward so ItemData stays valid for this overload
		/// too.
		/// </summary>
		public void SetItemData(ItemReward _data, bool _showName = false, bool _showNumber = true, bool _showQuality = true)
		{
			if (_data == null)
			{
				return;
			}

			// Clear hides name and number; number is re-enabled below from _showNumber and name at
			// the end from _showName.
			Clear();

			_itemRewardData = _data;
			_itemData = new ItemInfo(_data.itemRef, _data.count);

			if (_m_wIconBg != null)
			{
				_m_wIconBg.showWnd();
				_m_wIconBg.setTexture(Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).SubId);
			}

			if (_m_wIconQuality != null)
			{
				_m_wIconQuality.showWnd();
				_m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).SubId);
			}

			if (_m_wIcon != null)
			{
				_m_wIcon.showWnd();
				_m_wIcon.setTexture(_data.itemRef.Icon(0).Value.MainId, _data.itemRef.Icon(0).Value.SubId);
			}

			EnumItemType itemType = _data.itemRef.ItemType;

			ALUGUICommon.setGameObjEnable(wnd.goSpecial, itemType == EnumItemType.ResBundle || itemType == EnumItemType.SpeedUp);

			if (itemType == EnumItemType.ResBundle)
			{
				ResBundle rb = ResBundleTable.ResBundlesByKey(_data.itemRef.Id);
				ALUGUICommon.setLabelTxt(wnd.txtSpecial, StringUtil.UintConversionReal(rb.Quantity));
			}
			else if (itemType == EnumItemType.SpeedUp)
			{
				SpeedUp sp = SpeedUpTable.SpeedUpsByKey(_data.itemRef.Id);
				ALUGUICommon.setLabelTxt(wnd.txtSpecial, TimeUtil.GetFormatTime(sp.Time));
			}

			// Stars are hidden here, so SetStar must be called after this overload to show them.
			ALUGUICommon.setGameObjEnable(wnd.goStarsParent, false);

			ALUGUICommon.setGameObjEnable(wnd.imgShard, false);
			ALUGUICommon.setGameObjEnable(wnd.number, _showNumber);

			ALUGUICommon.setLabelTxt(wnd.number, _data.count);
			string name = SLGLanguageSqlite.instance.GetLanguage(_data.itemRef.NameKey);
			// The switch uses the reward's own itemType, while the badge and shard checks around
			// it use itemRef.ItemType.
			switch(_data.itemType)
			{
				case EnumItemType.Hero:
					ALUGUICommon.setGameObjEnable(wnd.imgHero);
					// Heroes hide the count whatever _showNumber says, and take their name from
					// the actor row instead of the item name key.
					ALUGUICommon.setGameObjEnable(wnd.number, false);
					Actor actor = ActorTable.ActorsByKey(_data.itemRef.Id);
					name = SLGLanguageSqlite.instance.GetLanguage(actor.Name);
					break;

				case EnumItemType.HeroCardShard:
					// The shard marker shows only when ItemMgr reports that the reward can merge.
					ALUGUICommon.setGameObjEnable(wnd.imgShard, Singleton<ItemMgr>.instance.GetCanMerge(_data));
					break;

				case EnumItemType.Equip:
					// Shown only when level is above zero and counts are shown; level 3 gives
					// "+3", while level 0 still sets "+0" but keeps it hidden.
					ALUGUICommon.setGameObjEnable(wnd.txtEquipLevel, _data.level > 0 ? _showNumber : false);
					ALUGUICommon.setLabelTxt (wnd.txtEquipLevel, StringUtil.StringBuild ("+", _data.level));
					break;

				case EnumItemType.EquipChip:
					ALUGUICommon.setLabelTxt(wnd.number, _data.count);
					ALUGUICommon.setGameObjEnable(wnd.imgShard, Singleton<ItemMgr>.instance.GetCanMerge(_data)); 
					break;
				case EnumItemType.Artifact:
					ALUGUICommon.setLabelTxt(wnd.number, Singleton<ItemMgr>.instance.GetBasicStringItemCount(_data.count, 1));
					break;
			}

			// Quality colouring here uses the reward's itemQuality, not the item row's Quality.
			ALUGUICommon.setLabelTxt(wnd.name, _showQuality ? TransitionUtil.GetQualityString(_data.itemQuality, name) : name);
			ALUGUICommon.setGameObjEnable(wnd.goHeroShard, _data.itemRef.ItemType == EnumItemType.HeroCardShard);
			ALUGUICommon.setGameObjEnable(wnd.goEquipShard, _data.itemRef.ItemType == EnumItemType.EquipChip);

			ALUGUICommon.setGameObjEnable(wnd.name, _showName);
		}

		/// <summary>
		/// Shows only the skill icon with a white name; the background and frame are hidden, the
		/// count is hidden and no data is stored.
		/// </summary>
		public void SetItemData(SkillLevel _skillLevel)
		{
			if (_m_wIconBg != null)
			{
				_m_wIconBg.hideWnd();
			}
			if (_m_wIconQuality != null)
			{
				_m_wIconQuality.hideWnd();
			}

			if (_m_wIcon != null)
			{
				_m_wIcon.showWnd();
				_m_wIcon.setTexture(_skillLevel.Icon(0).Value.MainId, _skillLevel.Icon(0).Value.SubId);
			}

			ALUGUICommon.setLabelTxt(wnd.name, StringUtil.StringBuild(DmConstant.DmColorStringWhite, SLGLanguageSqlite.instance.GetLanguage(_skillLevel.Name), DmConstant.DmColorEnd));
			ALUGUICommon.setGameObjEnable(wnd.name, true);
			ALUGUICommon.setGameObjEnable(wnd.number, false);
		}

		/// <summary>
		/// Only the background wrapper gets the texture pair, and _name is a language key that is
		/// localized before display; icon and frame are left as they were.
		/// </summary>
		public void SetItemData(int _mainId, int _subId, string _name)
		{
			if (_m_wIconBg != null)
			{
				_m_wIconBg.showWnd();
				_m_wIconBg.setTexture(_mainId, _subId);
			}
			ALUGUICommon.setLabelTxt(wnd.name, SLGLanguageSqlite.instance.GetLanguage(_name));
		}

        /// <summary>
        /// Fills the images, count and name like the ItemInfo overload, and also builds an
        /// ItemReward. It leaves the badge, shard markers and name and number visibility untouched.
        /// </summary>
        public void SetResItemData(ItemInfo _data)
        {
            if (_data == null)
            {
                return;
            }

            _itemData = _data;

			_itemRewardData = new ItemReward(_data);

            if (_m_wIconBg != null)
            {
                _m_wIconBg.showWnd();
                _m_wIconBg.setTexture(Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).SubId);
            }

            if (_m_wIconQuality != null)
            {
                _m_wIconQuality.showWnd();
                _m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).SubId);
            }

            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                _m_wIcon.setTexture(_data.itemRef.Icon(0).Value.MainId, _data.itemRef.Icon(0).Value.SubId);
            }

            ALUGUICommon.setLabelTxt(wnd.number, _data.count);
            ALUGUICommon.setLabelTxt(wnd.name, TransitionUtil.GetQualityString(_data.itemRef.Quality, SLGLanguageSqlite.instance.GetLanguage(_data.itemRef.NameKey)));
        }

		/// <summary>
		/// Shows the first _level star objects and hides the rest; with five stars, level 3 shows
		/// indices 0 to 2. Level 0 or below hides every star but still shows the parent.
		/// </summary>
		public void SetStar(int _level)
		{
			if (wnd.goStars != null)
			{
                ALUGUICommon.setGameObjEnable(wnd.goStarsParent, true);

				for (int i=0; i<wnd.goStars.Count; i++)
				{
					ALUGUICommon.setGameObjEnable(wnd.goStars[i], i < _level);
				}
			}
		}

        public void SetCount(string _count)
        {
            ALUGUICommon.setGameObjEnable(wnd.number);
            ALUGUICommon.setLabelTxt(wnd.number, _count);
        }

        public void ShowNum(bool _isShow)
        {
            ALUGUICommon.setGameObjEnable(wnd.number, _isShow);
        }

        public void SetName(string _name)
        {
            ALUGUICommon.setLabelTxt(wnd.name, _name);
        }

        /// <summary>
        /// With no delegate set, a click does nothing.
        /// </summary>
        private void _onClickSelectButton(GameObject _go)
        {
            if (_m_dClickItemDelegate != null)
            {
                _m_dClickItemDelegate(this);
            }
        }

        /// <summary>
        /// Hides per-item extras and empties the equip level text; the images and badge are not
        /// touched.
        /// </summary>
        private void Clear()
        {
            ALUGUICommon.setGameObjDisable(wnd.goStarsParent);
            ALUGUICommon.setGameObjDisable(wnd.imgShard);
            ALUGUICommon.setGameObjDisable(wnd.number);
            ALUGUICommon.setGameObjDisable(wnd.name);
            ALUGUICommon.setGameObjDisable(wnd.goFirstDrop);
            ALUGUICommon.setGameObjDisable(wnd.imgHero);
            ALUGUICommon.setLabelTxt(wnd.txtEquipLevel, string.Empty);
        }

        public void SetSpecialShow(bool _isShow)
        {
            ALUGUICommon.setGameObjEnable(wnd.goSpecial, _isShow);
        }
        
        public void SetSpecialTxt(string _content)
        {
            ALUGUICommon.setLabelTxt(wnd.txtSpecial, _content);
        }

        /// <summary>
        /// The background image is left out, so only the hero image, icon, frame, shard and stars
        /// change between gray and normal.
        /// </summary>
        public void ImageGrayItem(bool _gray)
        {
            if (_gray)
            {
                SLGGameCommonInfo.grayImage(wnd.imgHero);
                SLGGameCommonInfo.grayImage(wnd.imgIcon);
                SLGGameCommonInfo.grayImage(wnd.imgQuality);
                SLGGameCommonInfo.grayImage(wnd.imgShard);
                for (int i = 0; i < wnd.goStars.Count; i++)
                {
                    SLGGameCommonInfo.grayImage(wnd.goStars[i].GetComponent<Image>());
                }
            }
            else
            {
                SLGGameCommonInfo.disgrayImage(wnd.imgHero);
                SLGGameCommonInfo.disgrayImage(wnd.imgIcon);
                SLGGameCommonInfo.disgrayImage(wnd.imgQuality);
                SLGGameCommonInfo.disgrayImage(wnd.imgShard);
                for (int i = 0; i < wnd.goStars.Count; i++)
                {
                    SLGGameCommonInfo.disgrayImage(wnd.goStars[i].GetComponent<Image>());
                }
            }
        }

		/// <summary>
		/// For 2 and 5 the label reads "2-5"; the string is built inside a zstring block and
		/// interned before the block ends.
		/// </summary>
		public void SetNumberRange(int _min, int _max)
		{
			if (wnd.numberRangeTxt != null)
			{
				wnd.numberRangeTxt.gameObject.SetActive (true);
				using (zstring.Block())
				{
					zstring temp = zstring.Concat(_min, "-", _max);
					ALUGUICommon.setLabelTxt(wnd.numberRangeTxt, temp.Intern());
				}
			}
		}
	}
}
