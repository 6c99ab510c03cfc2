/*
 * UI window contract extending the basic show, hide and reset window interface with manager-driven
 * show and hide, discard, and read-only layer, name, name id, scene type, load and open flags and
 * last close time.
 */
namespace SLGGame
{
    using GarvaFen;
	using System;

	public interface IUIController : _IALBasicUIWndInterface
	{
        void UIMgrShow(System.Action _delegate);
        void UIMgrHide(System.Action _delegate);
        void discard();

        //获取窗口层级
        EALUIWndLayer wndLayer
        {
            get;
        }

        //窗口名称
        string UIName
        {
            get;
        }

        //窗口名称ID
        int UINameId
        {
            get;
        }

        //窗口类型
        GUISceneType SceneType
        {
            get;
        }

        //是否已加载
        bool isLoaded
        {
            get;
        }

        //窗口最后关闭时间
        System.DateTime LastCloseTime
        {
            get;
        }

        //获取状态：当前是否已经开启的窗口
        bool isOpened
        {
            get;
        }
    }


}
