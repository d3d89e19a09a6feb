/*
 * Base for CPU bat scripts: it gates update, post-update and collision callbacks on an enabled
 * flag and keeps a paused flag that subclasses check themselves. Enable with no delay calls
 * OnEnable at once; with a delay it disables the script and has a reusable timer call OnEnable
 * later. Overrides of OnEnable must call the base, since that is what sets enabled.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
	using Dalvitro.Unity.Extensions;
    using Widgets;

    public abstract class CpuScript : ICpuScript
    {
	    private readonly ReusableTimer timer;
	    
	    protected bool paused { get; private set; }
	    /// <summary>
	    /// Starts false, so no callbacks run before the first Enable.
	    /// </summary>
	    protected bool enabled;

	    protected CpuScript()
	    {
		    timer = new ReusableTimer();
	    }

	    public virtual void CollidedWithBall(ICpuBat bat)
	    {
			if (!enabled)
				return;

			OnCollidedWithBall(bat);
	    }

	    public virtual void Disable()
	    {
		    enabled = false;
		    timer.Stop();
	    }

	    public virtual void Enable(float delay = 0)
	    {
		    // Exact comparison: only a delay of exactly 0 enables immediately.
		    if (delay == 0)
		    {
				OnEnable();
			    return;
		    }

		    Disable();

		    timer.Start(delay, OnEnable);
	    }

	    public void Pause()
	    {
		    // The timer is paused as well, so a pending delayed enable waits out the pause.
		    timer.Pause();
		    OnPause();
	    }

	    public virtual void PostUpdate(ICpuBat bat)
	    {
		    if (!enabled)
				return;

		    OnPostUpdate(bat);
	    }

	    public void Resume()
	    {
		    timer.Resume();
		    OnResume();
	    }

	    public virtual void Update(ICpuBat bat)
	    {
		    if (!enabled)
				return;

		    OnUpdate(bat);
	    }

	    protected virtual void OnCollidedWithBall(ICpuBat bat)
	    {
	    }

	    protected virtual void OnEnable()
	    {
		    enabled = true;
	    }

	    protected virtual void OnPause()
	    {
			paused = true;
	    }

	    protected virtual void OnPostUpdate(ICpuBat bat)
	    {
	    }

	    protected virtual void OnResume()
	    {
		    paused = false;
	    }

	    protected virtual void OnUpdate(ICpuBat bat)
	    {
	    }
    }
}
