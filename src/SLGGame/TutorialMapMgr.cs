/*
 * Manages the tutorial's isometric map: it converts between tile indices and world positions,
 * points the camera at the map centre on entry, and plays a scripted set of marches with a battle
 * display. OnEnter runs Init once per enter/quit cycle, which finds the city info UI and refreshes
 * the battle display, then moves the camera and registers OnUpdate for UPDATE messages; OnQuit
 * clears the battle state and unregisters it. GetArrayToScreenCoordinates projects a tile to a
 * position, and GetArrayCoordinates maps a position back to the tile whose diamond holds it. Both
 * scale by width and height, which GetFourPoint sets to defaults when either is zero.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using SLGGame;

namespace SLGGame
{
    public partial class TutorialMapMgr : Singleton<TutorialMapMgr>
    {
        /// <summary>
        /// Taken from WCGCameraController at construction; GetArrayCoordinates uses it to turn
        /// screen positions into world positions.
        /// </summary>
        private Camera camera;

        /// <summary>
        /// Horizontal and vertical tile step used by both coordinate conversions; GetFourPoint
        /// fills in 1.28 and 0.64 when either is zero.
        /// </summary>
        private float width;  //宽
        private float height; //高
        private UnityEngine.Vector2 rightUpCoordinate; //地图右上角坐标
        private UnityEngine.Vector2 centerCoordinate;  //地图中心店坐标

        /// <summary>
        /// Cleared by OnQuit, so Init runs again on the next OnEnter.
        /// </summary>
        private bool isInit = false;

        private Vector2 cityVector; //城市在地图中的位置

        /// <summary>
        /// Outline node, shown only while isBattle is true.
        /// </summary>
        private Transform cityGrid; //显示城市描边节点
        public bool isMoving = false;

        public bool isBattle = false; //是否战斗
        /// <summary>
        /// Passed to RefreshTutorial and used as the delay after which ShowSimulateMarch clears
        /// isBattle.
        /// </summary>
        private int battleTime = 60; //战斗持续时间

        public TutorialMapMgr()
        {
            camera = WCGCameraController.instance.controlCamera;

            rightUpCoordinate = new UnityEngine.Vector2(DmConstant.TutorialMapWidth, DmConstant.TutorialMapHeight);
            // Half the map size, moved one tile down on x; for example a 20 by 20 map gives (9,
            // 10).
            centerCoordinate = rightUpCoordinate / 2 + new UnityEngine.Vector2(-1, 0); //地图中心坐标
        }

        private void Init()
        {
            cityVector = new UnityEngine.Vector2(7, 8);
            // If UICanvas or Go_WordlCityInfo is not found, the info window is not wrapped and the
            // battle refresh is skipped.
            GameObject uiCanvas = GameObject.Find("UICanvas");
            if (uiCanvas != null)//隐藏左上角头像信息
            {
                Transform tran = uiCanvas.transform.Find("Go_WordlCityInfo");
                if (tran != null)
                {
                    cityPointInfo = new GUIWndWorldCityPointInfo(tran.GetComponent<GUIMonoWorldCityPointInfo>());
                    cityGrid = tran.Find("Go_Grid");
                    RefreshBattle(); //刷新战斗信息
                }
            }
        }

        private void RefreshBattle()
        {
            // Without the info window nothing is refreshed, including the outline.
            if (cityPointInfo != null)
            {
                cityPointInfo.showWnd();
                cityPointInfo.RefreshTutorial(26, battleTime, isBattle);

                if (cityGrid != null)
                {
                    ALUGUICommon.setGameObjEnable(cityGrid.gameObject, isBattle);
                }
            }
        }

        private void OnUpdate(object _obj)
        {
            // Pressing M between OnEnter and OnQuit refreshes the display and replays the
            // simulated marches.
            if (Input.GetKeyDown(KeyCode.M))
            {
                RefreshBattle();
                TutorialMapMgr.instance.ShowSimulateMarch();
            }
        }

        //移动镜头到指定坐标
        private void GoToPos(UnityEngine.Vector2 _coordinate)
        {
            Vector2 pos = GetArrayToScreenCoordinates(_coordinate);
            // The camera target is the tile's projected position shifted 0.32 down in y, with z
            // fixed at 0.
            TutorialMapCameraControl.instance.setPos(new Vector3(pos.x, pos.y - 0.32f, 0));
        }

        /// <summary>
        /// 将坐标转换为屏幕坐标
        /// </summary>
        /// <param name="_vec"></param>
        /// <returns></returns>
        public Vector2 GetArrayToScreenCoordinates(Vector2 _vec)
        {
            // Each step in x moves right and down, each step in y right and up; with steps 1.28
            // and 0.64, tile (2, 3) maps to (6.4, 0.64).
            float x = (_vec.x + _vec.y) * width;
            float y = (_vec.y - _vec.x) * height;
            return new Vector2(x, y);
        }

        /// <summary>
        /// 取二维数组的元素坐标，传入世界坐标系或屏幕坐标系的坐标
        /// </summary>
        /// <returns></returns>
        public Vector2 GetArrayCoordinates(Vector2 _pos, bool _isWorldPoint = false)
        {
            // Screen positions go through the camera first; world points are used as given.
            Vector2 vec = Vector2.zero;

            if (_isWorldPoint)
            {
                vec = _pos;
            }
            else
            {
                vec = camera.ScreenToWorldPoint(_pos);
            }
                
            // Moves both values slightly away from zero so a value sitting on a multiple of the
            // step divides into the cell beyond it rather than just short of it.
            float err = 0.000001f;
            if (vec.x < 0)
            {
                vec.x = vec.x - err;
            }
            else
            {
                vec.x = vec.x + err;
            }

            if (vec.y < 0)
            {
                vec.y = vec.y - err;
            }
            else
            {
                vec.y = vec.y + err;
            }
            
            // The (int) cast truncates toward zero, so negative values step back one cell; the
            // result is the lower-left corner of the width-by-height rectangle holding the point.
            float x1 = (int)(vec.x / width) * width;
            if (vec.x < 0)
            {
                x1 -= width;
            }

            float y1 = (int)(vec.y / height) * height;
            if (vec.y < 0)
            {
                y1 -= height;
            }
            // Tile centres sit on rectangle corners whose column plus row count is even; this
            // parity picks which diagonal splits the rectangle between its two such corners.
            if ((Mathf.Round(Mathf.Abs(x1) / width) % 2f + Mathf.Round(Mathf.Abs(y1) / height) % 2f) % 2 == 0)
            {
                
                // Diagonal falling from top-left to bottom-right: points above it go to the
                // top-right corner, others to the bottom-left. Example with 1.28 by 0.64: (1.2,
                // 0.05) starts at corner (0, 0), x3 is about 0.08 and y3 about 0.04, which is
                // below 0.05, so the corner moves to (1.28, 0.64) and tile (0, 1) is returned.
                float x3 = x1 + width - vec.x;
                float y3 = x3 * height / width + y1;
                if (y3 < vec.y)
                {
                    x1 += width;
                    y1 += height;
                }
            }
            else
            {
                // Diagonal rising from bottom-left to top-right: points above it go to the
                // top-left corner, points below it to the bottom-right.
                float x2 = vec.x - x1;
                float y2 = x2 * height / width + y1;
                if (y2 < vec.y)
                {
                    y1 += height;
                }
                else
                {
                    x1 += width;
                }
            }
            // Inverts the projection from diamond-grid steps: x = (column - row) / 2 and y = row +
            // x.
            int x = (int)(Mathf.Round(x1 / width) - Mathf.Round(y1 / height)) / 2;
            int y = (int)(Mathf.Round(y1 / height) + x);
            return new Vector2(x, y);
        }

        public void ShowSimulateMarch()
        {
            if (cityPointInfo != null)//新派遣士兵到地图
            {
                cityPointInfo.BeginTutorial();
            }

            // Fixed extra delay added before each return march.
            float attackDelay = 1;
            //模拟行军
            for (int i = 0; i < RefData.AttackCityTable.Count; i++)
            {
                // info is declared inside the loop, so each scheduled delegate keeps its own row.
                RefData.AttackCity info = RefData.AttackCityTable.AttackCitys(i);
                // The outward march is scheduled with the row's AttackDelay; when it runs it
                // schedules the return march after 1 plus the distance divided by 0.35.
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(delegate()
                {
                    MarchInfo.ShowMarch(new Vector2(info.CastlePosition(0), info.CastlePosition(1)), new Vector2(info.SiegePosition(0), info.SiegePosition(1)), true);

                    float elepsedTime = Singleton<WorldMapResource>.instance.GetDistance(new Vector2(info.CastlePosition(0), info.CastlePosition(1)), new Vector2(info.SiegePosition(0), info.SiegePosition(1))) / 0.35f;
                    ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(delegate () //模拟返回
                    {
                        MarchInfo.ShowMarch(new Vector2(info.SiegePosition(0),info.SiegePosition(1)), new Vector2(info.CastlePosition(0), info.CastlePosition(1)), true);

                    }), attackDelay + elepsedTime);
                }), info.AttackDelay);
            }
            //延迟删除守方城池战斗效果
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(delegate ()
            {
                // After battleTime the defending city's battle flag is cleared and the display
                // refreshed.
                isBattle = false;
                RefreshBattle();

            }), battleTime);


        }



        public void OnEnter()
        {
            if (!isInit)
            {
                Init();
                isInit = true;
            }
            //移动镜头
            GoToPos(centerCoordinate);

            //调试模式
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, OnUpdate);
        }

        public void OnQuit()
        {
            isInit = false;

            isBattle = false;
            RefreshBattle();

            // Pairs with the registration in OnEnter, so the M key stops working after quitting.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, OnUpdate);
        }

        /// <summary>
        /// 获取地图四角坐标
        /// </summary>
        /// <returns></returns>
        public List<Vector2> GetFourPoint()
        {
            // Defaults the step sizes so the corner projections below are not all zero.
            if (width == 0f || height == 0f)
            {
                width = 1.28f;
                height = 0.64f;
            }
            Vector2 posLeftDown = GetArrayToScreenCoordinates(new Vector2(0, 0));
            // Corners use the last tile index, one less than the map size, and are listed
            // left-down, right-down, right-up, left-up so neighbours in the list share an edge.
            Vector2 posRightDown = GetArrayToScreenCoordinates(new Vector2(rightUpCoordinate.x - 1, 0));
            Vector2 posLeftUp = GetArrayToScreenCoordinates(new Vector2(0, rightUpCoordinate.y - 1));
            Vector2 posRightUp = GetArrayToScreenCoordinates(new Vector2(rightUpCoordinate.x - 1, rightUpCoordinate.y - 1));

            List<Vector2> list = new List<Vector2>();
            list.Add(posLeftDown);
            list.Add(posRightDown);
            list.Add(posRightUp);
            list.Add(posLeftUp);

            return list;
        }
       
    }
}
