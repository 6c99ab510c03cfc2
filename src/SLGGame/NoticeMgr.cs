/*
 * Turns the pre-game notice JSON held by WCGGameBeforeNoticeMgr into a NoticeInfo → NoticeContent
 * → NoticeSubContent tree. Parsing happens lazily, on the first read of beforeNotice or
 * getAfterNoticeByIndex. After that, a flag stops it from running again until clear() resets it.
 * hasBeforeNotice adds a time-window check on top of the parsed result. The after-notice list is
 * cleared and counted here.
 */
using System;
using System.Collections.Generic;
using LitJson;
using GarvaFen;
using UnityEngine;
using System.Globalization;
/*
 * 游戏内公告
 */
namespace SLGGame
{
public class NoticeMgr : WCGSingleton<NoticeMgr>
{
    public NoticeMgr()
    {
        _m_niBeforeNotice = null;
        _m_niAfterNotice = new List<NoticeInfo>();
        _m_bInitBeforeNotice = false;
        _m_bInitAfterNotice = false;
    }
    /// <summary>
    /// 清除 游戏内公告（游戏前公告/游戏后公告）信息
    /// </summary>
    public void clear()
    {
        // Clearing the flags makes the next beforeNotice read parse the source string again.
        if(_m_niAfterNotice != null)
        {
            _m_niAfterNotice.Clear();
        }
        _m_niBeforeNotice = null;
        _m_bInitBeforeNotice = false;
        _m_bInitAfterNotice = false;
    }
    /// <summary>
    /// 游戏前公告
    /// </summary>
    /// <value>The before notice.</value>
    public NoticeInfo beforeNotice
    {
        get
        {
            if (!_m_bInitBeforeNotice)
            {
                analysisGameBeforeNotice();
            }
            return _m_niBeforeNotice;
        }
    }
    /// <summary>
    /// 是否有游戏前公告
    /// </summary>
    /// <value><c>true</c> if has before notice; otherwise, <c>false</c>.</value>
    public bool hasBeforeNotice
    {
        get
        {
            // Returns false if there is no notice, no content, or the local time is outside
            // [beginTime, endTime). With a window of 10:00 to 12:00, 12:00 itself is already
            // false. A notice with no endTime keeps DateTime.MinValue, so it is never shown.
            if (beforeNotice == null)
                return false;

            if (beforeNotice.content == null)
                return false;

            if (System.DateTime.Now < beforeNotice.beginTime || System.DateTime.Now >= beforeNotice.endTime)
                return false;

            return true;
        }
    }

    /// <summary>
    /// 获取游戏后（首页公告）公告数量
    /// </summary>
    /// <value>The after notice count.</value>
    public int afterNoticeCount
    {
        get
        {
            return _m_niAfterNotice.Count;
        }
    }

    public bool isInitAfterNotice
    {
        get
        {
            return _m_bInitAfterNotice;
        }
    }

    /// <summary>
    /// 获取指定下标的公告信息
    /// </summary>
    /// <returns>The after notice by index.</returns>
    /// <param name="_index">Index.</param>
    public NoticeInfo getAfterNoticeByIndex(int _index)
    {
        // This checks the pre-game flag, not the after-notice flag. An index outside [0, Count)
        // returns null.
        if (!_m_bInitBeforeNotice)
        {
            analysisGameBeforeNotice();
        }
        if (_index < 0 || _index >= _m_niAfterNotice.Count)
            return null;

        return _m_niAfterNotice[_index];
    }

    /// <summary>
    /// 解析游戏前的公告
    /// </summary>
    private void analysisGameBeforeNotice()
    {
        // The flag is set before parsing, so an empty source, an empty array or a JsonMapper
        // exception all leave the notice null without a retry until clear().
        _m_bInitBeforeNotice = true;
        string _json = WCGGameBeforeNoticeMgr.instance.gameBeforeNoticeMsg;
        if (string.IsNullOrEmpty(_json))
            return;

        // Malformed JSON makes JsonMapper throw here. The text is read as an array, and only its
        // first element is used.
        JsonData _jsonData = JsonMapper.ToObject(_json);  //字段公告数组列表

        JsonData _data = null;
        if (_jsonData.Count > 0)
        {
            _data = _jsonData[0];   //有游戏前公告时  默认_data  不为空
        }
        if (_data == null)
        {
            Debug.Log("暂时没有游戏前公告数据");
            return;
        }
        _m_niBeforeNotice = new NoticeInfo();
        _m_niBeforeNotice.SetData(_data);
    }

    /// <summary>
    ///　解析游戏（首页公告）后公告
    /// </summary>
    private void analysisGameAfterNotice()
    {
        _m_bInitAfterNotice = true;
    }

    private NoticeInfo _m_niBeforeNotice;
    private bool _m_bInitBeforeNotice;
    private List<NoticeInfo> _m_niAfterNotice;
    private bool _m_bInitAfterNotice;
}

/// <summary>
/// 公告　有效期内公告信息
/// </summary>
public class NoticeInfo
{
    public NoticeInfo()
    {
    }
    /// <summary>
    /// 开始时间
    /// </summary>
    public System.DateTime beginTime;
    /// <summary>
    /// 结束时间
    /// </summary>
    public System.DateTime endTime;
    /// <summary>
    /// 公告标题
    /// </summary>
    public string title;
    /// <summary>
    /// 公告标 公告列表
    /// </summary>
    public NoticeContent content;
    /// <summary>
    /// 解析数据
    /// </summary>
    /// <param name="_data">Data.</param>
    public void SetData(JsonData _data)
    {
        // Each key is optional, and a missing key leaves the field at its default. Times must
        // match "yyyy-MM-dd HH:mm:ss" exactly, or ParseExact throws FormatException.
        if (_data.Keys.Contains("beginTime") && _data["beginTime"] != null)
            beginTime = DateTime.ParseExact(_data["beginTime"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        if (_data.Keys.Contains("endTime") && _data["endTime"] != null)
            endTime = DateTime.ParseExact(_data["endTime"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        if (_data.Keys.Contains("title") && _data["title"] != null)
            title = _data["title"].ToString();

        JsonData _jsonData = null;
        // Only the first entry of noticeList becomes content. An empty list leaves content null,
        // which makes hasBeforeNotice return false.
        if (_data.Keys.Contains("noticeList") && _data["noticeList"] != null)
        {
            _jsonData = _data["noticeList"];
            if (_jsonData == null || _jsonData.Count == 0)
                return;

            _jsonData = _jsonData[0];
            if (_jsonData == null)
                return;

            content = new NoticeContent(_jsonData);
        }

    }
}
/// <summary>
/// 内容体　公告标题　＋　公告细节内容（文字　图片）
/// </summary>
public class NoticeContent
{
    public string subject;

    /// <summary>
    /// 公告细节列表　包括文字　图片
    /// </summary>
    public List<NoticeSubContent> subContentList;
    

    public NoticeContent(JsonData _data)
    {
        subContentList = new List<NoticeSubContent>();
        if (_data.Keys.Contains("subject") && _data["subject"] != null)
            subject = _data["subject"].ToString();

        JsonData _jsonData = null;
        JsonData _subData = null;
        // Entries of the content array become subContentList items in their original order, and
        // null entries are skipped.
        if (_data.Keys.Contains("content") && _data["content"] != null)
        {
            _jsonData = _data["content"];
            _subData = null;
            for (int i = 0; i < _jsonData.Count; ++i)
            {
                _subData = _jsonData[i];
                if (_subData == null)
                    continue;

                subContentList.Add(new NoticeSubContent(_subData));
            }

        }
    }

    public NoticeSubContent getSubContent(int _index)
    {
        // An index outside [0, Count) returns null instead of throwing.
        if (_index < 0 || _index >= subContentList.Count)
            return null;

        return subContentList[_index];
    }
}
/// <summary>
/// 公告细节　包括文字或是图片
/// </summary>
public class NoticeSubContent
{

    /// <summary>
    /// 公告细节类型（文字 ｜　图片）
    /// content 的值类型收到 contentType 影响　
    /// </summary>
    public EWCGNoticeContentType contentType;

    /// <summary>
    /// 公告Content 的值类型收到 contentType 影响　
    /// </summary>
    public string content;

    public NoticeSubContent(JsonData _data)
    {
        // The type name is parsed ignoring case. An unknown name throws ArgumentException, and an
        // absent or empty type leaves the enum at its default value.
        if (_data.Keys.Contains("type") && (!string.IsNullOrEmpty(_data["type"].ToString())))
            contentType = (EWCGNoticeContentType)Enum.Parse(typeof(EWCGNoticeContentType), _data["type"].ToString(), true);

        if (_data.Keys.Contains("content") && (!string.IsNullOrEmpty(_data["content"].ToString())))
            content = _data["content"].ToString();

    }

    public override string ToString()
    {
        return string.Format("contentType： " + contentType + "\t\tcontent：  " + content);
    }
}
}
