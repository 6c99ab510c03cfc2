/*
 * Reply to LoadWorldMap, sharing orders 5/1, that carries five lists: users, monsters, resources,
 * marches and cities. Each list is framed as an int count followed by that many elements, and each
 * element packs itself with its own writePackage and readPackage. The sections always come in the
 * same order, and readPackage rebuilds them in that order, so the two methods must change
 * together.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;
using GC2GS;

namespace GC2GS.p005_WorldCityOp
{
    /// <summary>
    /// GS -> GC 005_001 LoadWorldCityRes.
    /// </summary>
    public class GC2GS_005_001_LoadWorldCityRes : _IALProtocolStructure
    {
        /// <summary>
        /// A null list and an empty list serialize the same way, as a zero count. After
        /// readPackage, every list is a new non-null List, possibly empty.
        /// </summary>
        private List<GC2GS_WorldCityUserInfo> _m_userList;
        private List<GC2GS_WorldCityMonsterInfo> _m_monsterList;
        private List<GC2GS_WorldCityResourceInfo> _m_resourceList;
        private List<GC2GS_WorldCityMarchInfo> _m_marchList;
        private List<GC2GS_WorldCityBriefInfo> _m_cityList;

        public byte getMainOrder() { return 5; }
        public byte getSubOrder() { return 1; }

        public List<GC2GS_WorldCityUserInfo> getUserList() { return _m_userList; }
        public List<GC2GS_WorldCityMonsterInfo> getMonsterList() { return _m_monsterList; }
        public List<GC2GS_WorldCityResourceInfo> getResourceList() { return _m_resourceList; }
        public List<GC2GS_WorldCityMarchInfo> getMarchList() { return _m_marchList; }
        public List<GC2GS_WorldCityBriefInfo> getCityList() { return _m_cityList; }

        /// <summary>
        /// Example: with two users, a null monster list and empty resource, march and city lists,
        /// the output is count 2, two user records, then four zero counts.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            // The null check here and in the loop condition lets a missing list go out as count 0
            // with no elements. Each element that is present must be non-null, since its
            // writePackage is called directly.
            _buf.putInt(null == _m_userList ? 0 : _m_userList.Count);
            for (int i = 0; null != _m_userList && i < _m_userList.Count; i++)
            {
                _m_userList[i].writePackage(_buf);
            }
            _buf.putInt(null == _m_monsterList ? 0 : _m_monsterList.Count);
            for (int i = 0; null != _m_monsterList && i < _m_monsterList.Count; i++)
            {
                _m_monsterList[i].writePackage(_buf);
            }
            _buf.putInt(null == _m_resourceList ? 0 : _m_resourceList.Count);
            for (int i = 0; null != _m_resourceList && i < _m_resourceList.Count; i++)
            {
                _m_resourceList[i].writePackage(_buf);
            }
            _buf.putInt(null == _m_marchList ? 0 : _m_marchList.Count);
            for (int i = 0; null != _m_marchList && i < _m_marchList.Count; i++)
            {
                _m_marchList[i].writePackage(_buf);
            }
            _buf.putInt(null == _m_cityList ? 0 : _m_cityList.Count);
            for (int i = 0; null != _m_cityList && i < _m_cityList.Count; i++)
            {
                _m_cityList[i].writePackage(_buf);
            }
        }

        /// <summary>
        /// Each count is read just before its elements, and each list is created with that count as
        /// its capacity. A negative count makes the List constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void readPackage(ALProtocolBuffer _buf)
        {
            int userListCount = _buf.getInt();
            _m_userList = new List<GC2GS_WorldCityUserInfo>(userListCount);
            for (int i = 0; i < userListCount; i++)
            {
                // A fresh element is made for every entry and fills itself from the buffer, so the
                // element layout is defined by the element type, not here.
                GC2GS_WorldCityUserInfo item = new GC2GS_WorldCityUserInfo();
                item.readPackage(_buf);
                _m_userList.Add(item);
            }
            int monsterListCount = _buf.getInt();
            _m_monsterList = new List<GC2GS_WorldCityMonsterInfo>(monsterListCount);
            for (int i = 0; i < monsterListCount; i++)
            {
                GC2GS_WorldCityMonsterInfo item = new GC2GS_WorldCityMonsterInfo();
                item.readPackage(_buf);
                _m_monsterList.Add(item);
            }
            int resourceListCount = _buf.getInt();
            _m_resourceList = new List<GC2GS_WorldCityResourceInfo>(resourceListCount);
            for (int i = 0; i < resourceListCount; i++)
            {
                GC2GS_WorldCityResourceInfo item = new GC2GS_WorldCityResourceInfo();
                item.readPackage(_buf);
                _m_resourceList.Add(item);
            }
            int marchListCount = _buf.getInt();
            _m_marchList = new List<GC2GS_WorldCityMarchInfo>(marchListCount);
            for (int i = 0; i < marchListCount; i++)
            {
                GC2GS_WorldCityMarchInfo item = new GC2GS_WorldCityMarchInfo();
                item.readPackage(_buf);
                _m_marchList.Add(item);
            }
            int cityListCount = _buf.getInt();
            _m_cityList = new List<GC2GS_WorldCityBriefInfo>(cityListCount);
            for (int i = 0; i < cityListCount; i++)
            {
                GC2GS_WorldCityBriefInfo item = new GC2GS_WorldCityBriefInfo();
                item.readPackage(_buf);
                _m_cityList.Add(item);
            }
        }
    }
}
