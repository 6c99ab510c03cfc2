/*
 * Declares fields for the partial LoginMono class: a private static LoginMono slot and public
 * references to Unity GameObjects and six Spine SkeletonGraphic actors.
 */
using Spine.Unity;
using UnityEngine;

public partial class LoginMono
{
    private static LoginMono _instance;

    public GameObject canvas_bk_noop;
    public GameObject canvas_bk;
    public GameObject normal_ui;
    public GameObject top_ui_noop;
    public GameObject top_ui;
    public GameObject luaMain;
    public GameObject mainCamera;

    /// <summary>
    /// Spine skeleton animations drawn as UI graphics.
    /// </summary>
    public SkeletonGraphic actor1;
    public SkeletonGraphic actor2;
    public SkeletonGraphic actor3;
    public SkeletonGraphic actor4;
    public SkeletonGraphic actor5;
    public SkeletonGraphic actor6;
}
