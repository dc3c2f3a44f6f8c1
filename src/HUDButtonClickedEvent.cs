using UnityEngine;
using UnityEngine.UI;
using SydeNia.Device.Entity;
using WESS = BriveVia.Engine.Constant.WESS;
using UH = BriveVia.Device.Constant.UH;
using ESS = SydeNia.Device.Entity.ESS;
using SydeNia.Engine.Constant;
using DWESS = SydeNia.Engine.Constant.DWESS;


public class HUDButtonClickedEvent : MonoBehaviour
{
  public string Name;
  public bool RevertToWhite = true;
  public bool MakeRed;
  public bool NoColorChange;
  public DWESS.CanCast Castable;
  public string CastableReason;

  /// <summary>
  /// Color takes channels from 0 to 1, so 255 gets clamped to full brightness where colours are
  /// applied; Pink uses the 0-1 range.
  /// </summary>
  public static readonly Color White = new Color(255, 255, 255);
  public static readonly Color Green = new Color(0, 255, 0);
  public static readonly Color Red = new Color(255, 0, 0);
  public static readonly Color Yellow = new Color(255, 255, 0);
  private static readonly Color Pink = new Color(0.8666667f, 0.6156863f, 0.6f);

  public void ResetBack()
  {
    BackColor(White);
    TextColor(White);
  }

  public void BackColor(Color color)
  {
    // Once locked by SetCastable No or AuraOn, the background keeps its red or yellow until
    // SetCastable Yes; TextColor ignores this lock.
    if (NoColorChange) return;

    if (gameObject.GetComponent<GUITexture>() != null) gameObject.GetComponent<GUITexture>().color = color;
    if (gameObject.GetComponent<Image>() != null) gameObject.GetComponent<Image>().color = color;
    // Text can also be set by TextColor, so whichever of the two runs last sets its colour.
    if (gameObject.GetComponent<Text>() != null) gameObject.GetComponent<Text>().color = color;
  }

  public void TextColor(Color color)
  {
    if (gameObject.GetComponent<GUIText>() != null) gameObject.GetComponent<GUIText>().material.color = color;
    if (gameObject.GetComponent<Text>() != null) gameObject.GetComponent<Text>().color = color;
  }

  public void TurnPink()
  {
    BackColor(Pink);
  }

  public void JustClick()
  {
    UH.ButtonClickDown(Name);
  }

  /// <summary>
  /// Flashes back to white first, unless RevertToWhite is off, then fires the click by Name.
  /// </summary>
  public void ZOnMouseUp()
  {
    Lo.g("ZOnMouseUp");
    if (RevertToWhite)
    {
      TextColor(White);
      BackColor(White);
    }

    UH.ButtonClickDown(Name);
  }

  /// <summary>
  /// Press feedback: red if MakeRed is set, green otherwise.
  /// </summary>
  public void ZOnMouseDown()
  {
    Lo.g("ZOnMouseDown");
    if (MakeRed == false)
    {
      TextColor(Green);
      BackColor(Green);
    }
    else
    {
      TextColor(Red);
      BackColor(Red);
    }
  }

  public void SetCastable(DWESS.CanCast canCast, string reason)
  {
    Castable = canCast;
    CastableReason = reason;
    // Colour is set before the lock because BackColor does nothing while NoColorChange is true;
    // for Yes, the lock and the red press feedback are cleared first, so the background is reset too.
    switch (canCast)
    {
      case DWESS.CanCast.Yes:
        NoColorChange = false;
        MakeRed = false;
        ResetBack();
        break;
      case DWESS.CanCast.No:
        BackColor(Red);
        MakeRed = true;
        NoColorChange = true;
        break;
      case DWESS.CanCast.AuraOn:
        BackColor(Yellow);
        MakeRed = true;
        NoColorChange = true;
        break;
    }
  }
}
