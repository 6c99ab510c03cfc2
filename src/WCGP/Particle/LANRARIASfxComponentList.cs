/*
 * Collects the TrailRenderers among this object and its active children once in Awake. It clears
 * all of them each time the object is enabled, so trail points from an earlier activation are not
 * drawn again.
 */
using UnityEngine;

namespace WCGP.Particle
{
    public class LANRARIASfxComponentList : MonoBehaviour
    {
        private class SfxObject
        {
        }

        private class TrailObject
        {
        }

        private TrailRenderer[] trails;

        private void Awake()
        {
            trails = base.gameObject.GetComponentsInChildren<TrailRenderer>();
        }

        private void OnEnable()
        {
            for (int i = 0; i < trails.Length; i++)
            {
                trails[i].Clear();
            }
        }
    }
}
