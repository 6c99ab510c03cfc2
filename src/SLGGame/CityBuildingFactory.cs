/*
 * Creates one empty GameObject per building model under the given root, at the model's PosX and
 * PosY. Each view is recorded under its object's instance id, so a tapped object leads back to its
 * building. Clear releases all created objects and empties the map before a rebuild.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>Makes the building objects of the main city and finds a building by its object.</summary>
    public class CityBuildingFactory
    {
        /// <summary>
        /// Keys are GameObject instance ids from CreateBuildingView.
        /// </summary>
        private Dictionary<int, CityBuildingView> _m_dViews = new Dictionary<int, CityBuildingView>();

        public CityBuildingView CreateBuildingView(BaseBuildingModel _model, Transform _root)
        {
            GameObject go = new GameObject("Building_" + _model.BuildingUid);
            // With false, the object keeps local coordinates, so the model position is relative to
            // the root.
            go.transform.SetParent(_root, false);
            go.transform.localPosition = new Vector3(_model.PosX, _model.PosY, 0f);
            CityBuildingView view = new CityBuildingView(go, _model);
            // Calling twice for one model makes two objects, and both stay registered.
            _m_dViews[go.GetInstanceID()] = view;
            return view;
        }

        public CityBuildingView GetBuildingViewById(int _instanceId)
        {
            CityBuildingView view;
            return _m_dViews.TryGetValue(_instanceId, out view) ? view : null;
        }

        public void Clear()
        {
            foreach (CityBuildingView view in _m_dViews.Values)
            {
                ALCommon.releaseGameObj(view.go);
            }
            _m_dViews.Clear();
        }
    }
}
