/*
 * Makes every raycast hit on this object's canvas report invalid.
 */
using UnityEngine;

namespace Assets.Scripts.SydeNia.Device.Scene
{
  public class CanvasClickAvoid : MonoBehaviour, ICanvasRaycastFilter
  {
    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
      return false;
    }
  }
}
