/*
 * Shape of the server's JSON reply; state 1000 means successful login.
 */
namespace SLGGame
{
    public class GuestLoginPHPResultData
    {
        public int state;
        public string msg;
    }
}
