/*
 * Plain data holders for one effect's performance measurements: load, instantiate and render
 * timings, renderer, particle-system, particle and material counts, and texture memory, with
 * per-texture details in TexInfo records.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SLGGame
{
    public class EffectPerformaceReport
    {
        public int id;
        public string path;
        public float loadTime;
        public float instTime;
        public float minRenderTime;
        public float maxRenderTime;
        public float topNFramesAvgRenderTime;
        public float maxRenderOccurTime;
        public int activeRendererCount;
        public int totalPsCount;

        //材质个数，指的是每个ps的材质个数（忽略ps共享一个相同的材质的情况）
        public int materialCount;

        public int maxParticleCount;

        public double texMemBytes;
        public int texMemCount;
        /// <summary>
        /// Keyed by texture name, and created empty so callers can add entries without a null
        /// check.
        /// </summary>
        public Dictionary<string, TexInfo> texNameList = new Dictionary<string, TexInfo>();
    }

    public class TexInfo
    {
        public string name;
        public int width;
        public int height;
        public double Bytes;
    }
}
