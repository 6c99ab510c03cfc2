/*
 * Draw batch sizes: Once valued 0 and Ten valued 1.
 */
namespace SLGGame
{
    using UnityEngine;

    public enum DrawTimesType
    {
        Once = 0,
        Ten = 1,
    }
}
