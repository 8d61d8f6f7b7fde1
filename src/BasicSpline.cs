using System.Collections.Generic;
using UnityEngine;

namespace MelsaVex.VRSystem
{
    public class BasicSpline
    {
        List<Vector3> points = new List<Vector3>();

        public void AddPoint(Vector3 point, bool lastPoint)
        {
            points.Add(point);
        }
    }
}
