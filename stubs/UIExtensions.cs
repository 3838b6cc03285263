// Stand-in for the UI Extensions add-on (UnityEngine.UI.Extensions): RadialLayout lays its active
// children on a circle; UILineRenderer keeps the points of its line and draws nothing, but redraws
// them, as the real one rebuilds its mesh, only when a new array is set or it is marked dirty.
using UnityEngine;

namespace UnityEngine.UI.Extensions
{
    public class RadialLayout : MonoBehaviour
    {
        private const float Radius = 200f;

        public float MinAngle;
        public float StartAngle;

        public void CalculateLayoutInputHorizontal()
        {
            var angle = StartAngle;
            foreach (Transform child in transform)
            {
                if (child.gameObject.activeSelf)
                {
                    ((RectTransform)child).anchoredPosition = new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad)) * Radius;
                    angle += MinAngle;
                }
            }
        }
    }

    public class UILineRenderer : Graphic
    {
        private Vector2[] _points;
        private Vector2[] _drawnPoints;

        public Vector2[] Points
        {
            get { return _points; }
            set
            {
                if (_points != value)
                {
                    _points = value;
                    SetVerticesDirty();
                }
            }
        }

        /// <summary>
        /// The points that the line was last drawn with; a line marked dirty is drawn anew.
        /// </summary>
        public Vector2[] DrawnPoints
        {
            get { return _drawnPoints = _drawnPoints ?? (Vector2[])_points.Clone(); }
        }

        public void SetVerticesDirty()
        {
            _drawnPoints = null;
        }
    }
}
