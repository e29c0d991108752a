/*
 * Extension methods that find a point above the center of a target's collider bounds, raised by a
 * fraction of the bounds diagonal, either in world space or as a canvas-relative screen position.
 */
using UnityEngine;

namespace Invector
{
    public static class LockOnHelper
    {
        public static Vector2 GetScreenPointOffBoundsCenter(this Transform target, Canvas canvas, Camera cam, float _heightOffset)
        {
            Bounds targetBounds = target.GetComponent<Collider>().bounds;
            Vector3 targetCenter = targetBounds.center;
            // Bounds diagonal length; _heightOffset scales it, e.g. a 2-unit diagonal with offset
            // 0.5 lifts the point 1 unit.
            float dist = Vector3.Distance(targetBounds.min, targetBounds.max);
            Vector3 pointPosition = targetCenter + new Vector3(0, dist * _heightOffset, 0);
            RectTransform CanvasRect = canvas.transform as RectTransform;
            Vector2 ViewportPosition = cam.WorldToViewportPoint(pointPosition);
            // Maps viewport 0..1 to coordinates centered on the canvas: with width 800, viewport x
            // 0.75 gives 600 - 400 = 200.
            Vector2 canvasPosition = new Vector2(
            ((ViewportPosition.x * CanvasRect.sizeDelta.x) - (CanvasRect.sizeDelta.x * 0.5f)),
            ((ViewportPosition.y * CanvasRect.sizeDelta.y) - (CanvasRect.sizeDelta.y * 0.5f)));
            return canvasPosition;
        }

        public static Vector3 GetPointOffBoundsCenter(this Transform target, float _heightOffset)
        {
            Bounds targetBounds = target.GetComponent<Collider>().bounds;
            Vector3 targetCenter = targetBounds.center;
            float dist = Vector3.Distance(targetBounds.min, targetBounds.max);
            Vector3 pointPosition = targetCenter + new Vector3(0, dist * _heightOffset, 0);
            return pointPosition;
        }
    }
}
