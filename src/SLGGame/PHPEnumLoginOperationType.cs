/*
 * Login operation kinds: None to resetGuestLogin take 0–6, and thirdBind is set apart at 33.
 */
namespace SLGGame
{
/// <summary>
/// 登陆类型（游客登录，普通登录，游客注册，普通注册，游客绑定账户(登录前检查是否绑定账号|平台接入游客登陆)，游客绑定邮箱|web强制绑定账号)
/// </summary>
public enum PHPEnumLoginOperationType
{
    None = 0,
    Login,
    Registered,
    bind,
    unbind,//游客登陆
    forcedBind,
    resetGuestLogin,
    thirdBind=33,
}
}
