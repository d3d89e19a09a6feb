/*
 * Describes a back board screen layout. The constructor puts CenterX at the service zone's centre,
 * places an optional player label and stacks the dialogue lines below it. The interaction methods
 * attach buttons and back board text. XTB, YTB, ZTB and AUB are immutable holders of the resulting
 * positions and content.
 */
using System.Collections;
using System.Collections.Generic;
using CatlikeCoding.TextBox;
using Core;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class WTB
  {
    private readonly MSB activeScenario;
    
    public YTB NextButton { get; private set; }
    
    public YTB ThumbButton { get; private set; }
    
    public float CenterX { get; private set; }
    
    public bool HasPlayer => Player != null;
    
    public int BackBoardColor { get; private set; }
    
    public List<ZTB> Dialogue { get; private set; }
    
    public AUB Player { get; private set; }
    
    public int ServiceZone { get; private set; }
    
    public XTB BackBoard { get; private set; }
    
    public WTB(
      int serviceZone,
      int backBoardColor,
      MSB activeScenario,
      IEnumerable<string> dialogue,
      string player = null,
      QG? playerPosition = null,
      float? dialogueOffsetY = null,
      float? blankLineStep = null
    )
    {
      this.activeScenario = activeScenario;
      
      // Example: serviceZone 2 gives 35.294, and serviceZone 1 gives 17.647.
      CenterX = 35.294f * serviceZone / 2f;
      ServiceZone = serviceZone;
      BackBoardColor = backBoardColor;
      
      // The start Y and every spacing below go through WG.scale twice.
      float currentY = WG.scale(WG.scale(30f));
      
      if (!JK.isNullOrEmpty(player))
      {
        // With no position given, the player label sits at (CenterX, 26).
        var position = playerPosition ?? UG.toPoint(new UG(CenterX, 26f));
        Player = new AUB(player, position);
        // Dialogue starts under the player: the player's y plus a scaled 40 plus the offset, which
        // defaults to a scaled 20.
        currentY = Player.Position.y + WG.scale(WG.scale(40f)) + (dialogueOffsetY ?? WG.scale(WG.scale(20f)));
      }
      
      Dialogue = manageDialogue(dialogue, currentY, blankLineStep);
    }
    
    #region Interactions
    
    /// <summary>
    /// ThumbsUp and ThumbsDown write the same property, so the later call replaces the earlier
    /// button.
    /// </summary>
    public void ThumbsUp(QG position, System.Action onClick) =>
      ThumbButton = new YTB(position, onClick, activeScenario.thumbsUpIcon);
    
    public void ThumbsDown(QG position, System.Action onClick) =>
      ThumbButton = new YTB(position, onClick, activeScenario.thumbsDownIcon);
    
    public void Next(QG position, System.Action onClick) =>
      NextButton = new YTB(position, onClick, activeScenario.nextIcon);
    
    /// <summary>
    /// The back board is always built with width 1 and height 0.8.
    /// </summary>
    public void BackBoardText(UG position, Material color, YH animationType) =>
      BackBoard = new XTB(UG.toPoint(position), color, animationType, 1f, 0.8f);
    
    #endregion
    
    #region Private API
    
    /// <summary>
    /// A null or empty line adds no entry and moves Y down by stepY (a scaled 20 by default). Every
    /// other line adds an entry and moves down a scaled 34. Example: ["a", "", "b"] puts b at
    /// startY + s34 + s20.
    /// </summary>
    private List<ZTB> manageDialogue(IEnumerable<string> dialogue, float startY, float? stepY)
    {
      var result = new List<ZTB>();
      var currentY = startY;
      
      foreach (var dialog in dialogue)
      {
        if (JK.isNullOrEmpty(dialog))
        {
          currentY += stepY ?? WG.scale(WG.scale(20f));
          continue;
        }
        
        result.Add(new ZTB(
          dialog,
          new QG(VG.snap(VG.snap(CenterX)), currentY)
        ));
        
        currentY += WG.scale(WG.scale(34f));
      }
      
      return result;
    }
    
    #endregion
  }
  
  public sealed class XTB
  {
    public readonly QG Position;
    
    public readonly Material Material;
    
    public readonly YH AnimationType;
    
    public readonly float Width;
    
    public readonly float Height;
    
    public XTB(QG position, Material color, YH animationType, float width, float height)
    {
      Position = position;
      Material = color;
      AnimationType = animationType;
      Width = width;
      Height = height;
    }
  }
  
  public sealed class YTB
  {
    public readonly System.Action OnClick;
    
    public readonly QG Position;
    
    public readonly RND Icon;
    
    public YTB(QG position, System.Action onClick, RND icon)
    {
      Position = position;
      OnClick = onClick;
      Icon = icon;
    }
  }
  
  /// <summary>
  /// Style is a delegate, so XQ.Default.styleOfSize(30) is fetched on each call rather than stored.
  /// Width is fixed at 100.
  /// </summary>
  public sealed class ZTB
  {
    public readonly System.Func<XD> Style;
    
    public readonly float Width;
    
    public readonly QG Position;
    
    public readonly string Text;
    
    public ZTB(string text, QG position)
    {
      Text = text;
      Position = position;
      Style = () => XQ.Default.styleOfSize(30);
      Width = 100f;
    }
  }
  
  /// <summary>
  /// The player label text with its position, read through WTB.Player.
  /// </summary>
  public sealed class AUB
  {
    public readonly QG Position;
    
    public readonly string Text;
    
    public AUB(string text, QG position)
    {
      Text = text;
      Position = position;
    }
  }
}
