/*
 * Carries one computed shot: velocity, landing target, displacement magnitude, and an optional bat
 * height, topspinner and ball bounciness. Only velocity and topspinner can be replaced after
 * construction, and a null topspinner becomes a NullTopSpinner.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots
{
  public class HumanShotData
  {
    public HumanShotData(Vector3 velocityVector, Vector3 targetPosition, float dispMag,
      float? batYPosition = null, ITopSpinner topSpinner = null, float? ballBounciness = null)
    {
      DisplacementMagnitude = dispMag;
      BatYPosition = batYPosition;
      BallBounciness = ballBounciness;
      VelocityVector = velocityVector;
      TargetPosition = targetPosition;
      TopSpinner = topSpinner ?? new NullTopSpinner();
    }

    public float? BallBounciness { get; private set; }
    public float? BatYPosition { get; private set; }
    public float DisplacementMagnitude { get; private set; }
    public Vector3 TargetPosition { get; private set; }
    public ITopSpinner TopSpinner { get; set; }
    public Vector3 VelocityVector { get; set; }
  }
}
