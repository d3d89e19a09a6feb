using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Busy indicator: rotates a node 30 degrees every 0.03 s, which is about 1000 degrees per second,
/// until Stop clears the flag.
/// </summary>
public sealed class WaitingSpinner : IDisposable
{
    private readonly ISceneNode _node;
    private bool _spinning;

    public WaitingSpinner(ISceneNode ccbInstance)
    {
        _node = ccbInstance;
    }

    public void Dispose()
    {
        // Disposing only stops the spin; the node itself is not released here.
        Stop();
    }

    public void Hide()
    {
        if (_node != null && _node.StillExists)
        {
            _node.Disable(0f);
        }
    }

    public void Start()
    {
        // The flag check stops a second Start from starting a second timer chain that would double
        // the speed.
        if (!_spinning && _node != null && _node.StillExists)
        {
            _spinning = true;
            _node.Enable(0f);
            Spin();
        }
    }

    public void Stop()
    {
        if (_spinning && _node != null && _node.StillExists)
        {
            // The flag only changes while the node is valid, so stopping a spin on an invalid node
            // leaves it set.
            _spinning = false;
        }
    }

    private void Spin()
    {
        // Each tick checks the flag again, so clearing it ends the chain on the next tick.
        if (!_spinning || _node == null || !_node.StillExists)
        {
            return;
        }
        float num = _node.LocalRotation.eulerAngles.z;
        // The angle wraps at 360, so 350 becomes 20.
        float num2 = (num + 30f) % 360f;
        SceneNodeTransforms.SetLocalRotationZ(_node, num2);
        Delay.For(0.03f).Then(Spin);
    }
}
