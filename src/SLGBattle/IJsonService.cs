/*
 * JSON conversion contract: any object to a string, and a string to T.
 */
namespace SLGBattle
{
    /// <summary>
    /// Json序列化服务
    /// </summary>
    public interface IJsonService
    {
        string ToJson( object obj );

        T FromJson<T>( string json );
    }
}
