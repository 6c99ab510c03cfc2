/*
 * Player and device fields that GuestLogin.GetPHPPostData serializes to JSON and sends as the
 * player_info form field; binuid is never assigned there.
 */
using System;

namespace SLGGame
{
    [Serializable]
    public class PHPLoginPostData
    {
        public int operation;
        public string carrier;
        public int platform;
        public string adfrom;
        public string adfrom2;
        public int gameid;
        public string adid;
        public string udid;
        public string os;
        public string device;
        public string mac;
        public string ip;
        public string sdkadfrom;
        public string binuid;
        public string email;
    }


}
