/// <summary>
/// Static key strings: SignKey salts GuestLogin's MD5 signature, and RSAPublicKey feeds
/// CryptoUtils.RSA.
/// </summary>
public class KeyUtils
{
    public static readonly string SignKey = "SIGN_KEY_PLACEHOLDER";
    public static readonly string RSAPublicKey = "RSA_PUBLIC_KEY_PLACEHOLDER";
    public static readonly string RechargeOrderSignKey = "RECHARGE_ORDER_SIGN_KEY_PLACEHOLDER";
}
