/*
 * Turns world-map actions into request objects of group 005: loading an area, moving the player's
 * city, and sending a team to collect, fight monsters, hit or garrison a castle, scout, attack or
 * garrison city grids, or visit a city. Every method news up one message, copies its arguments
 * through setters and returns it unsent. No fields are kept, so calls are independent. Positions
 * come in two forms: a DLMapPos, whose x and y are passed on as they are, or a UnityEngine
 * Vector2, whose float components are cast to int.
 */
using GC2GS.p005_WorldCityOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Builds the game server requests of group 005: loading the world map, moving the city, marches and world cities.
    /// </summary>
    public class Writer_005_WorldMap
    {
        /// <summary>
        /// The centre and the radius are copied unchanged. Nothing checks that the radius is
        /// positive.
        /// </summary>
        public static GC2GS_005_001_LoadWorldMap make_001_LoadWorldMap(DLMapPos _pos, int _radius)
        {
            GC2GS_005_001_LoadWorldMap mes = new GC2GS_005_001_LoadWorldMap();
            mes.setPosX(_pos.x);
            mes.setPosY(_pos.y);
            mes.setRadius(_radius);
            return mes;
        }

        public static GC2GS_005_002_MoveMyCity make_002_MoveMyCity(DLMapPos _pos)
        {
            GC2GS_005_002_MoveMyCity mes = new GC2GS_005_002_MoveMyCity();
            mes.setPosX(_pos.x);
            mes.setPosY(_pos.y);
            return mes;
        }

        /// <summary>
        /// The resource id is a long, unlike the int team and monster ids used elsewhere in this
        /// class.
        /// </summary>
        public static GC2GS_005_003_MarchCollection make_003_MarchCollection(DLMapPos _pos, int _teamId, long _resId)
        {
            GC2GS_005_003_MarchCollection mes = new GC2GS_005_003_MarchCollection();
            mes.setPosX(_pos.x);
            mes.setPosY(_pos.y);
            mes.setTeamId(_teamId);
            mes.setResId(_resId);
            return mes;
        }

        public static GC2GS_005_008_MarchCancle make_008_MarchCancle(int _teamId)
        {
            GC2GS_005_008_MarchCancle mes = new GC2GS_005_008_MarchCancle();
            mes.setTeamId(_teamId);
            return mes;
        }

        /// <summary>
        /// Built from the team id alone; the message carries no position or target.
        /// </summary>
        public static GC2GS_005_009_MarchAccelerate make_009_MarchAccelerateRes(int _teamId)
        {
            GC2GS_005_009_MarchAccelerate mes = new GC2GS_005_009_MarchAccelerate();
            mes.setTeamId(_teamId);
            return mes;
        }

        public static GC2GS_005_011_MarchMonster make_011_MarchMonster(DLMapPos _pos, int _teamId, int _monsterId)
        {
            GC2GS_005_011_MarchMonster mes = new GC2GS_005_011_MarchMonster();
            mes.setPosX(_pos.x);
            mes.setPosY(_pos.y);
            mes.setTeamId(_teamId);
            mes.setMonsterId(_monsterId);
            return mes;
        }

        /// <summary>
        /// The cast to int truncates toward zero, so (12.7, 3.2) becomes (12, 3), and (-0.5, 4.9)
        /// becomes (0, 4). Points just left of or below the origin therefore land on column or row
        /// 0.
        /// </summary>
        public static GC2GS_005_017_MarchHitCastle make_017_MarchHitCastle(long _targetUid, Vector2 _pos, int _teamId)
        {
            GC2GS_005_017_MarchHitCastle mes = new GC2GS_005_017_MarchHitCastle();
            mes.setTargetUid(_targetUid);
            mes.setPosX((int)_pos.x);
            mes.setPosY((int)_pos.y);
            mes.setTeamId(_teamId);
            return mes;
        }

        /// <summary>
        /// Takes the same arguments, in the same order, as the castle-hit builder, with the same
        /// truncating cast; only the message type differs.
        /// </summary>
        public static GC2GS_005_018_MarchGarrison make_018_MarchGarrison(long _targetUid, Vector2 _pos, int _teamId)
        {
            GC2GS_005_018_MarchGarrison mes = new GC2GS_005_018_MarchGarrison();
            mes.setTargetUid(_targetUid);
            mes.setPosX((int)_pos.x);
            mes.setPosY((int)_pos.y);
            mes.setTeamId(_teamId);
            return mes;
        }

        public static GC2GS_005_019_MarchDetection make_019_MarchDetection(long _targetUid)
        {
            GC2GS_005_019_MarchDetection mes = new GC2GS_005_019_MarchDetection();
            mes.setTargetUid(_targetUid);
            return mes;
        }

        /// <summary>
        /// Grid attack and grid garrison take identical arguments in the order team, city, grid.
        /// Only the message type tells the two requests apart.
        /// </summary>
        public static GC2GS_005_024_CityGridAttack make_024_CityGridAttack(int _teamId, int _cityId, int _gridId)
        {
            GC2GS_005_024_CityGridAttack mes = new GC2GS_005_024_CityGridAttack();
            mes.setTeamId(_teamId);
            mes.setCityId(_cityId);
            mes.setGridId(_gridId);
            return mes;
        }

        public static GC2GS_005_025_CityGridGarrison make_025_CityGridGarrison(int _teamId, int _cityId, int _gridId)
        {
            GC2GS_005_025_CityGridGarrison mes = new GC2GS_005_025_CityGridGarrison();
            mes.setTeamId(_teamId);
            mes.setCityId(_cityId);
            mes.setGridId(_gridId);
            return mes;
        }

        /// <summary>
        /// Asks about one grid of one city; no team is involved.
        /// </summary>
        public static GC2GS_005_026_GetCityGridInfo make_005_026_GetCityGridInfo(int _cityId, int _gridId)
        {
            GC2GS_005_026_GetCityGridInfo mes = new GC2GS_005_026_GetCityGridInfo();
            mes.setCityId(_cityId);
            mes.setGridId(_gridId);
            return mes;
        }

        /// <summary>
        /// The message has no fields to set, so a bare instance is returned.
        /// </summary>
        public static GC2GS_005_039_GetCityInfoList make_005_039_GetCityInfoList()
        {
            return new GC2GS_005_039_GetCityInfoList();
        }

        /// <summary>
        /// The argument order is city then team, whereas the grid builders put the team first.
        /// </summary>
        public static GC2GS_005_046_MarchCityVisit make_005_046_MarchCityVisit(int _cityId, int _teamId)
        {
            GC2GS_005_046_MarchCityVisit mes = new GC2GS_005_046_MarchCityVisit();
            mes.setCityId(_cityId);
            mes.setTeamId(_teamId);
            return mes;
        }

        /// <summary>
        /// Here the Vector2 comes last, not second as in the castle builders. Its components are
        /// truncated to int the same way.
        /// </summary>
        public static GC2GS_005_047_SimulationHitMonster make_005_047_SimulationHitMonster(int _refId, int _teamId, Vector2 _pos)
        {
            GC2GS_005_047_SimulationHitMonster mes = new GC2GS_005_047_SimulationHitMonster();
            mes.setRefId(_refId);
            mes.setTeamId(_teamId);
            mes.setPosX((int)_pos.x);
            mes.setPosY((int)_pos.y);
            return mes;
        }

        public static GC2GS_005_048_SimulationCollection make_005_048_SimulationCollection(int _refId, int _teamId, Vector2 _pos)
        {
            GC2GS_005_048_SimulationCollection mes = new GC2GS_005_048_SimulationCollection();
            mes.setRefId(_refId);
            mes.setTeamId(_teamId);
            mes.setPosX((int)_pos.x);
            mes.setPosY((int)_pos.y);
            return mes;
        }

        /// <summary>
        /// Unlike the other builders, this method carries the message type's own name rather than a
        /// make_ prefix. Both the return type and the constructor are fully qualified.
        /// </summary>
        public static GC2GS.p005_WorldCityOp.GC2GS_005_049_TaskCheckMonster GC2GS_005_049_TaskCheckMonster(int _taskId)
        {
            GC2GS.p005_WorldCityOp.GC2GS_005_049_TaskCheckMonster mes = new GC2GS.p005_WorldCityOp.GC2GS_005_049_TaskCheckMonster();
            mes.setTaskId(_taskId);
            return mes;
        }
    }
}
