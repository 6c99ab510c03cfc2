/*
 * Server reply 24/1 with the player's task state: three task lists (main line, activity,
 * tutorial), a single activity int, a list of activity box entries and one chapter entry. The body
 * is a fixed sequence of count-prefixed lists and single values, and readPackage consumes it in
 * exactly the order writePackage produces it, handing each element to its own type. The fields
 * have getters only, so only readPackage fills them, and every list and the chapter entry are
 * replaced by new instances on each read.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p024_TaskOp
{
    /// <summary>
    /// GS -> GC 024_001 TaskListRes.
    /// </summary>
    public class GC2GS_024_001_TaskListRes : _IALProtocolStructure
    {
        private List<GC2GS_TaskInfo> _m_mainLineInfos;
        private List<GC2GS_TaskInfo> _m_activityInfos;
        private int _m_activity;
        private List<GC2GS_ActivityTaskBoxInfo> _m_activityBoxInfos;
        private GC2GS_ChapterTaskInfo _m_chapterTaskInfo;
        private List<GC2GS_TaskInfo> _m_tutorialInfos;

        public byte getMainOrder() { return 24; }
        public byte getSubOrder() { return 1; }

        public List<GC2GS_TaskInfo> getMainLineInfos() { return _m_mainLineInfos; }
        public List<GC2GS_TaskInfo> getActivityInfos() { return _m_activityInfos; }
        public int getActivity() { return _m_activity; }
        public List<GC2GS_ActivityTaskBoxInfo> getActivityBoxInfos() { return _m_activityBoxInfos; }
        public GC2GS_ChapterTaskInfo getChapterTaskInfo() { return _m_chapterTaskInfo; }
        public List<GC2GS_TaskInfo> getTutorialInfos() { return _m_tutorialInfos; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // Each list is a count followed by that many elements; a null list is sent as count 0
            // and reads back as an empty list.
            _buf.putInt(null == _m_mainLineInfos ? 0 : _m_mainLineInfos.Count);
            for (int i = 0; null != _m_mainLineInfos && i < _m_mainLineInfos.Count; i++)
            {
                _m_mainLineInfos[i].writePackage(_buf);
            }
            _buf.putInt(null == _m_activityInfos ? 0 : _m_activityInfos.Count);
            for (int i = 0; null != _m_activityInfos && i < _m_activityInfos.Count; i++)
            {
                _m_activityInfos[i].writePackage(_buf);
            }
            // The activity int sits between the activity task list and the box list, so it is read
            // only after every activity task element has been consumed.
            _buf.putInt(_m_activity);
            _buf.putInt(null == _m_activityBoxInfos ? 0 : _m_activityBoxInfos.Count);
            for (int i = 0; null != _m_activityBoxInfos && i < _m_activityBoxInfos.Count; i++)
            {
                _m_activityBoxInfos[i].writePackage(_buf);
            }
            (_m_chapterTaskInfo ?? new GC2GS_ChapterTaskInfo()).writePackage(_buf);
            // The chapter entry just above has no count or presence flag: a null field is written
            // as a default GC2GS_ChapterTaskInfo, so the reader always decodes one and never gets
            // null back.
            _buf.putInt(null == _m_tutorialInfos ? 0 : _m_tutorialInfos.Count);
            for (int i = 0; null != _m_tutorialInfos && i < _m_tutorialInfos.Count; i++)
            {
                _m_tutorialInfos[i].writePackage(_buf);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // Reading mirrors the write order (main line, activity tasks, activity int, boxes,
            // chapter entry, tutorial tasks), and moving any step shifts every later value.
            int mainLineInfosCount = _buf.getInt();
            // A count of 0 yields an empty list and skips the loop; a negative count makes the
            // List constructor throw ArgumentOutOfRangeException.
            _m_mainLineInfos = new List<GC2GS_TaskInfo>(mainLineInfosCount);
            for (int i = 0; i < mainLineInfosCount; i++)
            {
                GC2GS_TaskInfo item = new GC2GS_TaskInfo();
                item.readPackage(_buf);
                _m_mainLineInfos.Add(item);
            }
            int activityInfosCount = _buf.getInt();
            _m_activityInfos = new List<GC2GS_TaskInfo>(activityInfosCount);
            for (int i = 0; i < activityInfosCount; i++)
            {
                GC2GS_TaskInfo item = new GC2GS_TaskInfo();
                item.readPackage(_buf);
                _m_activityInfos.Add(item);
            }
            _m_activity = _buf.getInt();
            int activityBoxInfosCount = _buf.getInt();
            _m_activityBoxInfos = new List<GC2GS_ActivityTaskBoxInfo>(activityBoxInfosCount);
            for (int i = 0; i < activityBoxInfosCount; i++)
            {
                GC2GS_ActivityTaskBoxInfo item = new GC2GS_ActivityTaskBoxInfo();
                item.readPackage(_buf);
                _m_activityBoxInfos.Add(item);
            }
            // Always allocated and read, matching the writer, which always emits one chapter
            // entry.
            _m_chapterTaskInfo = new GC2GS_ChapterTaskInfo();
            _m_chapterTaskInfo.readPackage(_buf);
            // The tutorial list comes last, so its count is taken from the bytes right after the
            // chapter entry.
            int tutorialInfosCount = _buf.getInt();
            _m_tutorialInfos = new List<GC2GS_TaskInfo>(tutorialInfosCount);
            for (int i = 0; i < tutorialInfosCount; i++)
            {
                GC2GS_TaskInfo item = new GC2GS_TaskInfo();
                item.readPackage(_buf);
                _m_tutorialInfos.Add(item);
            }
        }
    }
}
