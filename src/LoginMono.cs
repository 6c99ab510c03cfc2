/*
 * Brings the login scene up: Awake stores the component in a static singleton, and Start freezes
 * the Spine actors before making sure each scene root (background canvases, UI layers, Lua host
 * and camera) is active. Because Unity runs Awake before Start, the FreezeSpineActor(true) call in
 * Start always finds the instance. FreezeSpineActor is static so other code can freeze or unfreeze
 * the actors later without holding a reference. Before Awake has run, that call does nothing.
 */
using UnityEngine;
using XLua;

#pragma warning disable 0168 // variable declared but not used.
#pragma warning disable 0219 // variable assigned but not used.
#pragma warning disable 0414 // private field assigned but not used.

[Hotfix]
public partial class LoginMono : MonoBehaviour
{
    #region 登录帧率控制

    /// <summary>
    /// 单例
    /// </summary>
    public static LoginMono Instance { get { return _instance; } }

    /// <summary>
    /// Stores this component as the singleton read by Instance and FreezeSpineActor.
    /// </summary>
    private void Awake()
    {
        _instance = this;
    }

    private void Start()
    {
        FreezeSpineActor(true);
        Init();
    }

    private void Init()
    {
        // Only inactive objects are switched on, and unassigned slots are skipped, so roots that
        // are already active are left as they are.
        ActiveInHierarchy(canvas_bk_noop);
        ActiveInHierarchy(canvas_bk);
        ActiveInHierarchy(normal_ui);
        ActiveInHierarchy(top_ui_noop);
        ActiveInHierarchy(top_ui);
        ActiveInHierarchy(luaMain);
        ActiveInHierarchy(mainCamera);
    }

    private void ActiveInHierarchy(GameObject _target)
    {
        if (_target != null && !_target.activeInHierarchy)
        {
            _target.SetActive(true);
        }
    }

    /// <summary>
    /// Applies the same freeze flag to up to six actor slots. Any empty slot is skipped.
    /// </summary>
    public void _freezeSpineActor(bool _freeze)
    {
        if (actor1 != null)
        {
            actor1.freeze = _freeze;
        }
        if (actor2 != null)
        {
            actor2.freeze = _freeze;
        }
        if (actor3 != null)
        {
            actor3.freeze = _freeze;
        }
        if (actor4 != null)
        {
            actor4.freeze = _freeze;
        }
        if (actor5 != null)
        {
            actor5.freeze = _freeze;
        }
        if (actor6 != null)
        {
            actor6.freeze = _freeze;
        }
    }

    /// <summary>
    /// Does nothing while no instance exists, for example before Awake or when the component is
    /// missing from the scene.
    /// </summary>
    static public void FreezeSpineActor(bool _freeze)
    {
        if (_instance != null)
        {
            _instance._freezeSpineActor(_freeze);
        }
    }

    #endregion
}
