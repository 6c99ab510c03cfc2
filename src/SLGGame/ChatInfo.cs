/*
 * Builds chat-message records for display from two kinds of server packets. Marquee broadcasts are
 * always system messages, carrying a fixed text key chosen by broadcast type. Player chat is a
 * system message only when the sender id is zero. Both constructors copy the arguments, default
 * them to an empty list, then call ExplainContent, which for system messages swaps id arguments
 * for localized city or hero names. The chat constructor also scans the text for a map coordinate
 * and resolves emoji ids, and the helpers at the end compare the sender to the local player and
 * build a guild-prefixed name.
 */
using GC2GS;
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace SLGGame
{
    public class ChatInfo
    {
        public bool isSystem;
        public bool isLanguage;
        public int serverId;
        public long senderId;
        public string senderName;
        public DateTime sendTime;
        public ChatPlayerBaseInfo playerInfo;
        public int senderIcon;
        public int senderLevel;
        public long senderGuildId;
        public string senderGuildCode;
        public string senderGuildName;
        public int senderVipLevel;
        // 是否包含坐标
        public bool hasCoordinate;
        /// <summary>
        /// Set only by GetTargetCoordinate from the first coordinate found in the text; it stays
        /// zero otherwise.
        /// </summary>
        public Vector2 targetCoordinate;

        // 坐标X
        public int posX;
        // 坐标Y
        public int posY;

        // 是否是表情
        public bool isEmoji;
        // 表情大图标
        public int emojiMainId;
        // 表情小图标
        public int emojiSubId;

        // 内容
        public string content;

        // 动态参数
        public List<string> args;

        // 聊天频道
        public ChatChannel chatChannel;
        public ChatType chatType;

        public bool hasTranslated;
        public string translateContent;

        /// <summary>
        /// Marquee broadcasts carry no sender, so the id is zero and the time is the client's
        /// current time.
        /// </summary>
        public ChatInfo(GC2GS_MarqueeInfo _info)
        {
            var type = (HorseRaceLampType)_info.getType();
            senderId = 0;
            isSystem = true;
            chatChannel = ChatChannel.System;
            hasCoordinate = false;
            sendTime = TimeUtil.GetCurrentTimeByClient();
            isEmoji = false;
            isLanguage = true;
            // ExplainContent reads and rewrites this list in place, so it is never left null.
            args = _info.getArgs();
            if (args == null)
            {
                args = new List<string>();
            }
            // Announcement keeps the server's own text and clears isLanguage, while the other
            // listed types store a fixed text key. Any other type leaves content unset, which
            // ExplainContent passes over.
            switch (type)
            {
                //公告内容
                case HorseRaceLampType.Announcement:
                    {
                        content = _info.getContent();
                        isLanguage = false;
                    }
                    break;
                //友情召唤
                case HorseRaceLampType.DrawCard:
                    {
                        content = "DrawCardSystemNotification";
                    }
                    break;
                //攻城略地
                case HorseRaceLampType.AttactCity:
                    {
                        content = "AnnouncementWorldCitySeized";
                    }
                    break;
                //武将升星
                case HorseRaceLampType.ActorStarUp:
                    {
                        content = "HeroRisingStarSystemNotification";
                    }
                    break;
                // 皇室公告 ==> 玩家快捷选项
                case HorseRaceLampType.KingAnnouncement_1:
                    {
                        content = "KingAnnouncement_1";
                    }
                    break;
                // 皇室公告 ==> 玩家快捷选项
                case HorseRaceLampType.KingAnnouncement_2:
                    {
                        content = "KingAnnouncement_2";
                    }
                    break;
                // 皇室公告 ==> 玩家快捷选项
                case HorseRaceLampType.KingAnnouncement_3:
                    {
                        content = "KingAnnouncement_3";
                    }
                    break;
                // 世界城池被攻击
                case HorseRaceLampType.WorldCityAttack:
                    {
                        content = "AnnouncementWorldCityAttack";
                    }
                    break;
            }
            // Runs after content is set because the switch in ExplainContent picks the argument to
            // replace by that key.
            ExplainContent();
        }

        public ChatInfo(GC2GS_ChatInfo _chatInfo) 
        {
            // Player info is built from the same user info record that the following fields copy.
            playerInfo = new ChatPlayerBaseInfo(_chatInfo.getUserInfo());
            var userInfo = _chatInfo.getUserInfo();
            senderId = userInfo.getPlayerUid();
            senderName = userInfo.getPlayerName();
            senderIcon = userInfo.getIcon();
            serverId = userInfo.getServer();
            senderVipLevel = userInfo.getVipLevel();
            posX = userInfo.getPosX();
            posY = userInfo.getPosY();
            senderGuildId = userInfo.getGuildId();
            senderGuildCode = userInfo.getGuildCode();
            senderGuildName = userInfo.getGuildName();
            // Chat messages keep the server's timestamp, converted by TimeUtil.GetDataTime.
            sendTime = TimeUtil.GetDataTime(userInfo.getTime());
            // A sender id of zero marks a system message, whose content is treated as a text key,
            // and the channel is forced to System below.
            isSystem = (senderId == 0) ? true : false;
            isLanguage = isSystem;
            args = _chatInfo.getArgs();
            if (args == null)
            {
                args = new List<string>();
            }
            content = _chatInfo.getContent();
            // Called before the channel is set; it needs only isSystem, args and content, all set
            // above.
            ExplainContent();
            chatChannel = (ChatChannel)_chatInfo.getChatType();
            if (isSystem)
            {
                chatChannel = ChatChannel.System;
            }

            hasCoordinate = false;
            targetCoordinate = Vector2.zero;
            // Scans the text after ExplainContent has run and before any emoji clears it.
            GetTargetCoordinate(content);

            int emojiId = _chatInfo.getExpressionId();
            // An id of -1 means no emoji; otherwise the main and sub icon ids come from the emoji
            // table and the text is dropped.
            isEmoji = (emojiId != -1) ? true : false;
            if (isEmoji)
            {
                emojiMainId = GeneralTable.Instance.EmojiIcon(emojiId).Value.MainId;
                emojiSubId = GeneralTable.Instance.EmojiIcon(emojiId).Value.SubId;
                content = string.Empty;
            }
            // Leaves content as an empty string rather than null.
            if(string.IsNullOrEmpty(content))
            {
                content = string.Empty;
            }
        }

        private void ExplainContent()
        {
            // With no arguments there is nothing to replace, and player messages are left as sent.
            if (args.Count == 0)
            {
                return;
            }

            if (isSystem)
            {
                // Each case parses one argument as a table id and replaces it with the localized
                // name. A seized city uses the last argument; a neutral city, a card draw or a
                // star-up uses index 1; an attacked city uses index 2. Card and star-up names are
                // wrapped by TransitionUtil.GetQualityString for the item's quality.
                try
                {
                    switch (content)
                    {
                        case "AnnouncementWorldCitySeized":
                            {
                                int worldCityId = int.Parse(args[args.Count - 1]);
                                GrandMapCity worldCitys = GrandMapCityTable.GrandMapCitysByKey(worldCityId);
                                args[args.Count - 1] = SLGLanguageSqlite.instance.GetLanguage(worldCitys.Name);
                            }
                            break;
                        case "AnnouncementWorldCityBeNeutral":
                            {
                                int worldCityId = int.Parse(args[1]);
                                GrandMapCity worldCitys = GrandMapCityTable.GrandMapCitysByKey(worldCityId);
                                args[1] = SLGLanguageSqlite.instance.GetLanguage(worldCitys.Name);
                            }
                            break;
                        // 友情召唤
                        case "DrawCardSystemNotification":
                            {
                                int itemId = int.Parse(args[1]);
                                Item item = ItemTable.ItemsByKey(itemId);
                                args[1] = TransitionUtil.GetQualityString(itemId, SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(itemId).Name));
                            }
                            break;
                        // 武将升星
                        case "HeroRisingStarSystemNotification":
                            {
                                int itemId = int.Parse(args[1]);
                                args[1] = TransitionUtil.GetQualityString(itemId, SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(itemId).Name));
                            }
                            break;
                        case "AnnouncementWorldCityAttack":
                            {
                                int worldCityId = int.Parse(args[2]);
                                GrandMapCity worldCitys = GrandMapCityTable.GrandMapCitysByKey(worldCityId);
                                args[2] = SLGLanguageSqlite.instance.GetLanguage(worldCitys.Name);
                            }
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception e)
                {
                    // A non-numeric argument, a missing index or a failed table lookup lands here;
                    // the error is logged, and the arguments keep whatever was replaced before the
                    // failure.
                    Debug.LogError(StringUtil.StringBuild("解析系统消息错误，当前语言Key为 ： ", content, " , 参数为 ", args, "  \n错误为", e.Message));
                }
            }
        }

        private void GetTargetCoordinate(string _content)
        {
            if(string.IsNullOrEmpty(_content))
            {
                return;
            }
            // Matches an optional X or x and colon, then a number from 0 to 999 with no leading
            // zero, then spaces around one separator (comma, full-width comma, pipe or space),
            // then the same for Y. For "X:120, Y:45" the whole text matches.
            string patten = @"(X|x)?:?([1-9][0-9]{0,2}|[0-9])\s*[,|，| ]\s*(Y|y)?:?([1-9][0-9]{0,2}|[0-9])";
            Match m = Regex.Match(_content, patten);
            if (m.Success)
            {
                string ss = m.Value;
                // Pulls the numbers out of the match; for "X:120, Y:45" these are 120 and 45,
                // giving (120, 45).
                MatchCollection mc = Regex.Matches(ss, @"([1-9][0-9]{0,2}|[0-9])");
                if (mc.Count >= 2)
                {
                    hasCoordinate = true;
                    targetCoordinate = new Vector2(int.Parse(mc[0].Value), int.Parse(mc[1].Value));
                }
            }
        }

        public bool isSelf()
        {
            // True when the sender id equals the local player's id.
            return senderId == CharacterMgr.instance.PlayerId;
        }

        public string GetName()
        {
            // The guild comes from ChatMgr by sender id, not from the guild fields on this
            // message; a non-zero guild id gives a name like "[ABC]Name".
            GuildSimpleInfo info = ChatMgr.instance.GetGuildSimpleInfo(senderId);
            return info.guildId != 0 ? StringUtil.StringBuild("[", info.guildCode, "]", senderName) : senderName;
        }
    }
}
