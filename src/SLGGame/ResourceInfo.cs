/*
 * Holds one resource tile on the world map. SetData fills it from a server message. It takes the
 * id and ref id, builds the position, looks up the GrandMapResource row for the ref id and copies
 * Speed from it. It also asks WorldMapMgr who owns the position and asks WorldMapResource for the
 * march occupying the tile. SetSimulateDate fills the same fields from the guide values in
 * GeneralTable instead.
 */
using UnityEngine;
using GC2GS;
using SLGGame.RefData;
namespace SLGGame{
       public class ResourceInfo
       {
            private long id;
            private int refId;
            private int state;
            private Vector2 pos;
            private float store;
            private int belong;
            private GrandMapResource sourceRef;
            private string userName;
            public bool beSpied;
            public  float speed;
            public MarchInfo marchInfo;
         
            /// <summary>
            /// state starts at 0, and every other field stays at its default until SetData or
            /// SetSimulateDate runs.
            /// </summary>
            public ResourceInfo()
            {
                state = 0;
            }

            /// <summary>
            /// ID and RefId have no setters, so they change only through SetData or
            /// SetSimulateDate.
            /// </summary>
            public long ID
            {
                get
                {
                    return id;
                }
            }

            public int RefId
            {
                get
                {
                    return refId;
                }
            }

            public int State
            {
                get
                {
                    return state;
                }
                set
                {
                    state = value;
                }
            }

            public Vector2 Pos
            {
                get
                {
                    return pos;
                }
                set
                {
                    pos = value;
                }
            }

            public float Store
            {
                get
                {
                    return store;
                }
                set
                {
                    store = value;
                }
            }

            public int Belong
            {
                get
                {
                    return belong;
                }
                set
                {
                    belong = value;
                }
            }

            public string UserName
            {
                get
                {
                    return userName;
                }
                set
                {
                    userName = value;
                }
            }

            public GrandMapResource SourceRef
            {
                get
                {
                    return sourceRef;
                }
                set
                {
                    sourceRef = value;
                }
            }
        
            public void SetData(GC2GS_WorldCityResourceInfo _info)
            {
                this.id = _info.getRid();
                this.refId = _info.getRItemId();
                this.pos = new Vector2(_info.getPosX(), _info.getPosY());
                this.store = _info.getRemainValue();
                // The lookup has to come after refId is assigned, and speed is then read from the
                // row, so a row must exist for every ref id the server sends.
                this.sourceRef = GrandMapResourceTable.GrandMapResourcesByKey(this.refId);
                belong = Singleton<WorldMapMgr>.instance.GetGroundMapBelong(pos);
                speed = sourceRef.Speed;
                // The coordinates are cast to int by truncation; pos was built from integer
                // positions, so the values are exact.
                marchInfo= Singleton<WorldMapResource>.instance.GetResPlayerID((int)(pos.x), (int)(pos.y));
                beSpied=_info.getBeSpied();
            }
            
            /// <summary>
            /// Uses a fixed id of 99999999 and position (-1,-1). belong, state and userName are
            /// left as they were.
            /// </summary>
            public void SetSimulateDate()
            {
               
                this.id = 99999999L;
                this.refId = GeneralTable.Instance.GuideGrandMapResourceId;
                this.pos = Vector2.one * -1;
                this.sourceRef = GrandMapResourceTable.GrandMapResourcesByKey(this.refId);
                speed = sourceRef.Speed;
                this.store = GeneralTable.Instance.GuideGrandMapResourceNum;
                marchInfo = null;
                beSpied = false;
            }

        }
}
