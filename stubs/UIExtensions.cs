// Stand-in for the UI Extensions add-on (UnityEngine.UI.Extensions): RadialLayout lays its active
// children on a circle; UILineRenderer keeps the points of its line and draws nothing.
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
        public Vector2[] Points;

        public void GraphicUpdateComplete()
        {
        }
    }
}
