/*
 * Plain data for one tutorial step: its text, optional canvas and grid highlight positions held as
 * nullable vectors, a target block or button, and which prompts show.
 */
using System;
using UnityEngine;

namespace SydeNia.Device.Entity
{
  public class TutorialStep
  {
    public string Text;
    public Vector3? CircleLoc;
    public Vector3? CircleSize;
    public Vector3? GridCircleLoc;
    public Vector3? GridCircleSize;
    public Vector3 TextBoxLoc;
    public int TargetBlockID;
    public String TargetButton;
    public bool ShowNo;
    public bool ShowYes;
    public bool ShowNext;
    public bool ShowCanvasCircle;

    public override string ToString()
    {
      return Lo.String(TextBoxLoc, TargetBlockID, CircleLoc, Text);
    }
  }
}
